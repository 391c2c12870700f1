using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// An editor container over a BindingSource, as the record managers hold it.
    /// </summary>
    public interface IFormContainerEditor<V> : IContainerEditor<BindingSource, Core.IHandler<V>, V>, IRocketEditor<BindingSource>, IRocketContainer
        where V : Core.BaseObject
    {
    }
}
