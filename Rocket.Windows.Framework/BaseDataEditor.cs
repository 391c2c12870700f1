using Rocket.Core;

namespace Rocket.Windows.Framework
{
    public class BaseDataEditor: RocketBaseData, IFormDataEditor
    {
        /// <summary>
        /// This base class adds nothing beyond RocketBaseData and IFormDataEditor.
        /// </summary>
        public BaseDataEditor()
        {

        }

        /// <summary>
        /// Just for backup do not use 
        /// </summary>
        public virtual V MapIt<V>(int Id, V bindedView)
            where V : Core.BaseObject
        {
            return default(V);
        }
    }
}
