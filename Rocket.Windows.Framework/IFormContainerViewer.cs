using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A viewer container over a BindingSource.
    /// </summary>
    public interface IFormContainerViewer<V> : IContainerViewer<BindingSource, Core.IHandler<V>, V>, IRocketViewer<BindingSource>, IRocketContainer
        where V : Core.BaseObject
    {
    }
}
