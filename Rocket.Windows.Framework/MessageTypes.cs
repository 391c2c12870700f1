/*
 * Two message display kinds: error with value 0 and information with value 1.
 */
namespace Rocket.Windows.Framework
{
    public enum MessageTypes
    {
        ErrorDisplay = 0,
        InfomationDisplay = 1
    }
}
