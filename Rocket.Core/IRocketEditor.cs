using Rocket.Core.Common;

namespace Rocket.Core
{
    ///<summary>
    ///Rocket Editor interface, providing all editor functionalities
    ///</summary>
    public interface IRocketEditor<B> : IRocketViewer<B>
    {
        /// <summary>
        /// Assign Id to Editor
        /// </summary>
        int ID { get; set; }

        /// <summary>
        /// Fills bindedView for the given Id and returns it.
        /// </summary>
        V MapIt<V>(int Id, V bindedView) where V : BaseObject;
    }
}
