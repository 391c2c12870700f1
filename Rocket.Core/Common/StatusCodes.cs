/*
 * Outcome values for RocketResponse; an unassigned value is Failed, since Failed holds 0.
 */
namespace Rocket.Core.Common
{
    public enum StatusCodes
    {
        Failed = 0,
        Successful = 1,
        None = 2,
    }
}
