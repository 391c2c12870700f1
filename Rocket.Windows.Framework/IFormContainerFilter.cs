using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A filter container over a BindingSource; OnDataFiltered carries the filter expression, or
    /// null to load everything.
    /// </summary>
    public interface IFormContainerFilter<V, DTO> : IRocketFilter<BindingSource, DTO>, IRocketContainer
        where V : Core.BaseObject
        where DTO : class
    {
        event DataFiltered<DTO> OnDataFiltered;
    }
}
