using System;
using Rocket.Core.Common;

namespace Rocket.Core
{
    ///<summary>
    ///Rocket Viewer interface, providing all required interface
    ///</summary>
    public interface IRocketViewer<B>
    {
        /// <summary>
        /// Raised when a rocket task is completed
        /// </summary>
        event EventHandler OnRocketTaskCompleted;

        #region Event & Delegate

        /// <summary>
        /// Raised after RocketBindingSource has been assigned.
        /// </summary>
        event RocketBindingSourceSetted OnRocketBindingSourceSetted;

        #endregion

        ///<summary>
        ///BingdignSource getter and setter, setter will fire an event
        ///</summary>
        B RocketBindingSource { get; set; }

        /// <summary>
        /// Refresh the RocketRocketViewer, refresh data of binding and gui
        /// </summary>
        void Refresh();

        /// <summary>
        /// BindingSource Setter
        /// </summary>
        /// <param name="bindingSource"></param>
        void SetRocketBindingSource(ref B bindingSource);

        /// <summary>
        /// BindingSource Changed handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void RocketBindingSourceChanged(object sender, EventArgs e);
    }
}
