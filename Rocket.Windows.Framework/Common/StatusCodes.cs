/*
 * Result states carried by RaptorResponse: Failed 0, Successful 1, None 2.
 */
namespace Rocket.Windows.Framework.Common
{
    public enum StatusCodes
    {
        Failed = 0,
        Successful = 1,
        None = 2
    }
}
