using System;
using System.Windows.Forms;
using Rocket.Core;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// Base panel for data-entry screens that holds a record id and a binding source for its
    /// fields.
    /// </summary>
    public class RocketBaseData : UserControl
    {
        #region Members

        private int _id;
        private BindingSource _rocketBindingSource;

        #endregion
        
        #region Methods

        public virtual void RocketRefresh()
        {
            // Only direct children are cleared; controls nested inside panels or group boxes keep
            // their values.
            foreach (Control control in Controls)
            { 
                // Exact type match, so subclasses of ComboBox, TextBox or CheckBox are skipped and
                // left unchanged.
                if(control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
                    control.Text = "";
                else if(control.GetType() == typeof(CheckBox))
                    ((CheckBox)control).Checked = false;
            }
        }
        
        #endregion

        #region Properties

        public int ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public BindingSource RocketBindingSource
        {
            get
            {
                return _rocketBindingSource;
            }
            set
            {
                _rocketBindingSource = value;
                // Fires only when a non-null source is assigned; setting null stores it silently.
                // Handlers run on every assignment, even of the same instance.
                if (_rocketBindingSource != null && OnRocketBindingSourceSetted != null)
                    OnRocketBindingSourceSetted();
            }
        }

        #endregion

        #region Virtual methods

        /// <summary>
        /// Virtual set binding source.
        /// This method is not required.
        /// If you need a binding source to use with GridRocket,
        /// you should make a method to ads/set the binding source and override from here.
        /// </summary>
        /// <param name="bindingSource">Reference of the RocketBindingSource variable</param>
        public virtual void SetRocketBindingSource(ref BindingSource bindingSource)
        {
            
        }

        #endregion
        #region Events

        public event RocketBindingSourceSetted OnRocketBindingSourceSetted;
        public event EventHandler OnRocketTaskCompleted;

        #endregion
        
        #region Virtual methods

        public virtual void RocketBindingSourceChanged(object sender, EventArgs e)
        {
            
        }

        #endregion
    }
}
