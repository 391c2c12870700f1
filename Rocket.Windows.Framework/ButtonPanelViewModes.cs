namespace Rocket.Windows.Framework
{
    /// <summary>
    /// Which buttons an AdminController shows.
    /// </summary>
    public enum ButtonPanelViewModes
    {
        View,
        Filter,
        Edit
    }
}
