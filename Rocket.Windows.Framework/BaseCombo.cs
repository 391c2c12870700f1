/*
 * Base for combo boxes that fill themselves from data: subclasses implement LoadData, or use the
 * generic overload to bind DataSource to the handler's GetAll result.
 */
using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    public abstract class BaseCombo : ComboBox, ICombo, Core.ICombo
    {
        #region Abstract Members
        public abstract void LoadData();
        #endregion

        #region Virtual Methods
        public virtual void LoadData<H, V>(Core.IHandler<V> handler)
           where H : Core.IHandler<V>
           where V:Core.BaseObject{
            DataSource = handler.GetAll();
        }
        #endregion
    }
}
