using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// Base of the containers; RocketHeight is the height the container needs for its data control.
    /// </summary>
    public class RocketContainer : BaseControl, IRocketContainer
    {
        public int RocketHeight { get; set; }
    }
}
