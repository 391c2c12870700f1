/*
 * Base entity with an integer Id, an attached source object and extra data, plus a text search
 * over its own public properties.
 */
using System;
using System.ComponentModel;
using System.Reflection;

using Rocket.Windows.Framework.Common;

namespace Rocket.Windows.Framework
{
    [Serializable]
    public abstract class BaseObject : IObject
    {
        private AdditionalData _data;
        private Int32 _id;

        private object _sourcePoco;
        
         [ShowInGrid(false)]
        public object SourcePoco
        {
            get { return _sourcePoco; }
            set { _sourcePoco = value; }
        }
        
         [ShowInGrid(false)]
        public AdditionalData Data
        {
            get { return _data; }
            set { _data = value; }
        }

         [ShowInGrid(false)]
         [ReadOnly(true)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Matches when the ToString of any property not hidden by ShowInGrid(false) contains the
        /// trimmed query, ignoring case; for example " smith " matches "John SMITH". A query that
        /// is empty after trimming matches any non-null property.
        /// </summary>
        public virtual bool FoundIt(string query)
        {
            foreach (PropertyInfo x in GetType().GetProperties())
            {
                // SourcePoco, Data and Id are kept out of the grid, and out of the search.
                var show = (ShowInGridAttribute)Attribute.GetCustomAttribute(x, typeof(ShowInGridAttribute));
                if (show != null && !show.ColumnVisible) continue;
                var val = x.GetValue(this, null);

                // A null query throws here once the first visible non-null property is reached.
                if (val != null)
                    if (val.ToString().ToLower().IndexOf(query.Trim().ToLower()) != -1)
                        return true;

            }
            return false;
        }
    }
}
