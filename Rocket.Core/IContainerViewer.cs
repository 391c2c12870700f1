using System;
using Rocket.Core.Common;

namespace Rocket.Core
{
    /// <summary>
    /// Interface for rocket Containers which provides load-ability to RocketEditor
    /// </summary>
    /// <typeparam name="B">Type of Binding source</typeparam>
    public interface IContainerViewer<B, H, V> where H : IHandler<V> where V : BaseObject
    {
        ///<summary>
        ///Handler of the Container
        ///</summary>
        H IHandler { get; }

        ///<summary>
        ///Child rocketviewer of the Container
        ///</summary>
        IRocketViewer<B> IRocketViewer { get; }

        ///<summary>
        ///Binded view of BindingSource
        ///</summary>
        V BindedView { get; }

        ///<summary>
        ///Set BindingSource of the EditorControl
        ///</summary>
        ///<param name="dataSource">BindingSource value to be set</param>
        void SetRocketBindingSourceView(V dataSource);

        /// <summary>
        /// Method to refresh to form
        /// </summary>
        bool RocketRefresh();

        /// <summary>
        /// Method to load the form
        /// </summary>
        bool RocketLoad();
    }
}
