using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A data viewer control over a BindingSource.
    /// </summary>
    public interface IFormDataViewer : IRocketViewer<BindingSource>
    {
    }
}
