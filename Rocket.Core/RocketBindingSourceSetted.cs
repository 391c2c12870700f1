namespace Rocket.Core
{
    /// <summary>
    /// Raised when the binding source has been set
    /// </summary>
    public delegate void RocketBindingSourceSetted();
}
