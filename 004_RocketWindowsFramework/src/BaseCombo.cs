using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    public abstract class BaseCombo : ComboBox
    {
        #region Abstract Members
        public abstract void LoadData();
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Replaces DataSource with whatever the handler's GetAll returns, so previously bound
        /// items are dropped.
        /// </summary>
        public virtual void LoadData<H, V>(IHandler<V> _hadler)
           where H : IHandler<V>
           where V:BaseObject{
            DataSource = _hadler.GetAll();
        }
        #endregion
    }
}
