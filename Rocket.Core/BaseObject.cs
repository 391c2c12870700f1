/*
 * Base for the view objects that BaseHandler maps: it holds an integer Id, an IsNew flag, the
 * persistence object in SourcePoco and extra values in Data. All four are hidden from property
 * grids by Browsable(false), and a text search runs over the remaining properties.
 */
using System;
using System.ComponentModel;

namespace Rocket.Core
{
    [Serializable]
    public abstract class BaseObject : IObject
    {
        #region Member Variables

        private AdditionalData _data;
        private int _id;
        private object _sourcePoco;
        private bool _isnew;

        #endregion
        #region Interface Methods
        [Browsable(false)]
        public object SourcePoco
        {
            get { return _sourcePoco; }
            set { _sourcePoco = value; }
        }

        [Browsable(false)]
        public AdditionalData Data
        {
            get { return _data; }
            set { _data = value; }
        }


        [Browsable(false)]
        public bool IsNew
        {
            get { return _isnew; }
            set { _isnew = value; }
        }

        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
                // Assigning 0 sets IsNew, but any other value leaves it unchanged, so an object
                // given Id 0 and then 5 still counts as new until IsNew is cleared.
                if (_id == 0) IsNew = true;
            }
        }

        #endregion
        /// <summary>
        /// Case-insensitive substring search over the public properties, leaving out those marked
        /// Browsable(false) such as Id, IsNew and SourcePoco. A null query throws.
        /// </summary>
        public virtual bool FoundIt(string query)
        {
            var entityProps = GetType().GetProperties();
            foreach (var prop in entityProps)
            {
                var browsable = (BrowsableAttribute)Attribute.GetCustomAttribute(prop, typeof(BrowsableAttribute));
                if (browsable != null && !browsable.Browsable) continue;
                var value = prop.GetValue(this, null);
                if (value == null) continue;

                var strValue = value.ToString().ToLower();
                // Both sides are lowercased, so a property value "Smith" matches the query " MI ".
                var strQuery = query.Trim().ToLower();
                if (strValue.IndexOf(strQuery) != -1) return true;
            }
            return false;
        }

    }
}
