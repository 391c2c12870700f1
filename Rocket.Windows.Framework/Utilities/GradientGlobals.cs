/*
 * Holds the constant string "A1" as A1Category for shared use.
 */
namespace Rocket.Windows.Framework.Utilities
{
    public class GradientGlobals
    {
        public const string A1Category = "A1"; 
    }
}
