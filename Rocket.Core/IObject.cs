using System;

namespace Rocket.Core
{
    /// <summary>
    /// Object element which is used to be rebuilt as BaseObject,to cover the CoverType
    /// </summary>
    public interface IObject
    {
        /// <summary>
        /// Stores the poco property for field
        /// </summary>
        object SourcePoco { get; set; }

        /// <summary>
        /// Ntity file property
        /// </summary>
        AdditionalData Data { get; set; }

        /// <summary>
        /// An unique id owned by a row
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Whether this is newly created
        /// </summary>
        bool IsNew { get; set; }
        
        /// <summary>
        /// return true if the object(field values) contains the query string
        /// </summary>
        /// <param name="query"></param>
        /// <returns></returns>
        bool FoundIt(string query);
    }
}
