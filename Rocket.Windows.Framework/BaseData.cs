using System;
using System.Linq;
using System.Windows.Forms;
using Rocket.Windows.Framework.Common;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// All user controls should have their valid <see cref="BindingSource"/> inside of it.
    /// This is useful for the loosely coupling, and also strong-type programming. Therefore;
    /// this class is advocating that "all user controls should inherit from this class"
    /// <para>We have already created few user controls for the same kind of situation they are:</para>
    /// -> <see cref="BaseControl"/> not data control, but contains all forms of controls such
    /// as databinding, serialization etc.
    /// -> <see cref="BaseMasterDetailForm"/>
    /// -> <see cref="BaseSearchAdvancedForm"/>
    /// -> <see cref="BaseForm"/>
    /// -> <see cref="BaseMapData"/>
    /// -> <see cref="BaseJsonData"/>
    /// -> <see cref="BaseDataSerialized"/>
    /// </summary>
    /// <typeparam name="V"></typeparam>
    [Serializable()]
    public abstract class BaseData<V> : BaseControl, IDataContainer<V>
        where V : IObject
    {
        /// <summary>
        /// Maintain a <see cref="BindingSource"/> so all controls can be
        /// binded on it. This is useful for the loosely coupling, and also
        /// strongly typed programming.
        /// </summary>
        private BindingSource _raptorBindingSource;

        /// <summary>
        /// Holds the last DataSource seen by _raptorBindingSourceChanged. It stays at its default
        /// until the first DataSourceChanged after load.
        /// </summary>
        private V _bindedView;

        /// <summary>
        /// Abstract class, so all controls should handle.
        /// The BindingSource should be linked to 
        /// the specific generic type so all databindings
        /// can be achieved with specific entity.
        /// 
        /// <para>Example:<para>
        /// In below example BindableList instance will be assigned
        /// to our 
        /// <c>raptorBindingSource</c>
        /// <code>
        ///  private empListBindingSource = new BindingSource();
        /// public override void SetBindingSource()
        /// {
        ///     raptorBindingSource = raptorBindingSource;
        /// }
        /// </code>
        /// This is also the only method, where constructors and objects can 
        /// be created. Because we are avoiding the constructors most of time.
        /// This is useful, makes programs as loosely coupled as possible.
        /// 
        /// </summary>
        public abstract void SetBindingSource(ref BindingSource raptorBindingSource);
        /// <summary>
        /// Abstract method, so all controls should handle.
        /// This method is raised after the <see cref="_raptorBindingSource"/> is 
        /// successfully assigned. So it will be assured, all binding to DataSource
        /// event, will be successfull.
        /// </summary>
        /// <param name="sender"><see cref="System.Object"/> <c>sender</c></param>
        /// <param name="e"><see cref="System.EventArgs"/> <c>e</c></param>
        protected abstract void _raptorBindingSource_DataSourceChanged(object sender, EventArgs e);
        /// <summary>
        /// Constructor
        /// </summary>
        public BaseData()
            :base()
        {
          
        }
        /// <summary>
        /// Over-riden method of <see cref="UserControl"/>.
        /// Upon load event, <see cref="UserControl"/> 
        /// will call two important methods which are
        /// declared abstract on above code regions.
        /// 
        /// first: <see cref="SetBindingSource"/>
        /// second: <see cref="raptorBindingSource_DataSourceChanged"/>
        /// final event: <see cref="raptorBindingSourceChanged"/>
        /// </summary>
        /// <param name="e">event args</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, so controls are set up before the source is requested.
            base.OnLoad(e);
            // The override receives the field by ref and must leave it non-null, because the next
            // lines subscribe to it. A value assigned through RaptorBindingSource before load is
            // what it receives.
            SetBindingSource(ref _raptorBindingSource);
            // Handlers run in subscription order, so _bindedView is refreshed before the derived
            // handler below reads BindedView. Changes to DataSource before load are not observed.
            _raptorBindingSource.DataSourceChanged += new EventHandler(_raptorBindingSourceChanged);
            _raptorBindingSource.DataSourceChanged += new EventHandler(_raptorBindingSource_DataSourceChanged);
        }
        /// <summary>
        /// Get or Set <see cref="RaptorBindingSource"/>. This is the scalar binding source for the control.
        /// So scalar controls like <see cref="TextBox"/> will be used the data from <see cref="RaptorBindingSource"/>
        /// </summary>
        public virtual BindingSource RaptorBindingSource
        {
            // This returns whatever SetBindingSource left in the field, which may be a different
            // instance from one assigned before load.
            get { return _raptorBindingSource; }
            set {
                // A source assigned after load does not get the DataSourceChanged handlers
                // attached in OnLoad.
                _raptorBindingSource = value;
            }
        }
        /// <summary>
        /// Get <see cref="V"/> from the <see cref="BindingSource.DataSource"/>
        /// <para>If it is null, create a instance of <see cref="V"/> with 
        /// <see cref="Activator"/>. This is the best way, because 
        /// we can circomvent compiler constraint of not to assign <c>null</c>
        /// to <see cref="V"/></para>
        /// </summary>
        public virtual V BindedView
        {
            get
            {
                // For a value-type V the boxed compare is never null, so only a reference-type V
                // can reach Activator.
                if(_bindedView != null)
                {
                    return _bindedView;
                }
                else
                {
                    // Nothing is stored here, so each call while unbound yields a new instance and
                    // edits to it are lost. V needs a public parameterless constructor, or this
                    // throws.
                    return (V)Activator.CreateInstance(typeof(V));
                }
            }
        }
        /// <summary>
        /// This method helps user to reset their form controls.
        /// User can use def;ault of this method, or they can override, if their controls
        /// are not just 
        /// <see cref="ComboBox"/> and
        /// <see cref="TextBox"/>
        /// </summary>
        public virtual void Reset()
        {
            // Only direct children are visited; controls inside panels or group boxes are left as
            // they are.
            foreach (Control control in Controls)
            {
                // The exact type must match, so subclasses of ComboBox or TextBox are skipped.
                if (control.GetType() == typeof(ComboBox) || control.GetType() == typeof(TextBox))
                {
                    //We can also use s control of ComboBox or TextBox
                    // because ultimately they are designed with similar
                    // property name
                    control.Text = "";
                }
                else if (control.GetType() == typeof(CheckBox))
                {
                    ((CheckBox)control).Checked = false;
                }
            }
        }
        /// <summary>
        /// Over-Ride this method so all controls will be binded to
        /// this method after this control has successfully loaded.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected virtual void _raptorBindingSourceChanged(object sender, EventArgs e)
        {
            // This throws InvalidCastException if DataSource is not a V, such as a list. A null
            // DataSource gives null for a reference-type V.
            _bindedView = (V)_raptorBindingSource.DataSource;
        }
        /// <summary>
        /// This method is useful incase if we process data in a different thred,
        /// and we need to send the control that piece of information, so it can be appropriately 
        /// changed on the same tread.
        /// </summary>
        /// <param name="Id">pass the ID, so this method can return updated instance of the object</param>
        /// <returns><see cref="V:"/></returns>
        public virtual V MapIt(int Id)
        {
            // Id is not used; the current bound value is returned, which may be null or default.
            return _bindedView;
        }
    }
}
