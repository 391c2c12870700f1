using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A data editor control over a BindingSource.
    /// </summary>
    public interface IFormDataEditor : IRocketEditor<BindingSource>
    {
    }
}
