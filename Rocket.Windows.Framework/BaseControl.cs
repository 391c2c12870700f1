using System.Windows.Forms;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// Base of the framework's user controls; messages go to the BaseForm that hosts the control.
    /// </summary>
    public class BaseControl : UserControl
    {
        /// <summary>
        /// Does nothing while the control is on no BaseForm.
        /// </summary>
        public void SetMessage(string message, Core.MessageTypes type)
        {
            BaseForm form = FindForm() as BaseForm;
            if (form != null)
                form.SetMessage(message, type);
        }
    }
}
