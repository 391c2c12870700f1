/*
 * Contract for a Windows Forms container control bound to a view object V through a BindingSource.
 * The source is exposed as a property and can also be set by ref. It also provides BindedView,
 * Reset, and MapIt, which produces a V for an integer id.
 */
using System;


namespace Rocket.Windows.Framework
{
    public interface IDataContainer<V> : System.Windows.Forms.IDropTarget, System.ComponentModel.ISynchronizeInvoke, System.Windows.Forms.IWin32Window, System.Windows.Forms.IBindableComponent, System.ComponentModel.IComponent, System.IDisposable, System.Windows.Forms.IContainerControl
    {
        System.Windows.Forms.BindingSource RaptorBindingSource { get; set; }
        V BindedView { get; }
        void SetBindingSource(ref System.Windows.Forms.BindingSource raptorBindingSource);
        void Reset();
        V MapIt(int Id);
    }
  
}
