using Rocket.Core.Common;

namespace Rocket.Core
{
    ///<summary>
    ///Rocket container that supplies editor functionality
    ///</summary>
    public interface IContainerEditor<B, H, V> : IContainerViewer<B, H, V>
        where H : IHandler<V>
        where V : BaseObject
    {
        ///<summary>
        ///RocketEditor which this container wraps
        ///</summary>
        IRocketEditor<B> IRocketEditor { get; }

        ///<summary>
        ///Method handle for Add functionality
        ///</summary>
        ///<return>Status of type bool, true if success</return>
        bool RocketAdd();

        ///<summary>
        ///Method handle for Update functionality
        ///</summary>
        ///<return>Status of type bool, true if success</return>
        bool RocketUpdate();

        ///<summary>
        ///Method handle for Delete functionality
        ///</summary>
        ///<return>Status of type bool, true if success</return>
        bool RocketDelete();
    }
}
