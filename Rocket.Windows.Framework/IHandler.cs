/*
 * Create, read and delete contract over view objects V, implemented by BaseHandler. Write
 * operations report their outcome through RaptorResponse.
 */
using System.Collections.Generic;
using Rocket.Windows.Framework.Common;

namespace Rocket.Windows.Framework
{
    public interface IHandler<V> where V:BaseObject
    {
        RaptorResponse Update(V entity);
        List<V> GetAll();
        RaptorResponse Remove(long id);
        RaptorResponse Remove(V entity);
        RaptorResponse RemoveAll();
    }
}
