using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// A data filter control over a BindingSource, building filters over D.
    /// </summary>
    public interface IFormDataFilter<D> : IRocketFilter<BindingSource, D> where D : class
    {
    }
}
