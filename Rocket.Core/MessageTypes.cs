/*
 * Message kinds in which Error and Success are aliases sharing the two display values.
 */
namespace Rocket.Core
{
    public enum MessageTypes
    {
        ErrorDisplay = 0,
        InfomationDisplay = 1,
        Error = ErrorDisplay,
        Success = InfomationDisplay,
    }
}
