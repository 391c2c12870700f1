using System;
using System.Collections.Generic;

namespace Rocket.Windows.Framework
{
    /// <summary>
    /// This class contains methods related to the handlig of the custom enums.
    /// </summary>
    public class EnumHelper
    {
        #region Method To Enum To Specific List

        /// <summary>
        /// This method handles the creation of a <see cref="List"/>
        /// with respect to an <see cref="Enum"/> 
        /// </summary>
        /// <typeparam name="T">Enum Type of Generic Declaration</typeparam>
        /// <returns>Enum List</returns>
        public static List<T> EnumToList<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(System.Enum))
                throw new ArgumentException("T must be of type System.Enum");

            return new List<T>(Enum.GetValues(enumType) as IEnumerable<T>);
        }

        /// <summary>
        /// This method handles the creation of an KeyValue <see cref="List"/>
        /// with respect to an <see cref="Enum"/> 
        /// </summary>
        /// <typeparam name="T">Enum Type of Generic Declaration</typeparam>
        /// <returns>Enum List</returns>
        public static List<KeyValuePair<int, string>> EnumToKeyValueList<T>()
        {
            Type enumType = typeof(T);

            // Can't use type constraints on value types, so have to do check like this
            if (enumType.BaseType != typeof(Enum))
                throw new ArgumentException("T must be of type System.Enum");

            List<T> enumValList = new List<T>(Enum.GetValues(enumType) as IEnumerable<T>);
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            foreach (T item in enumValList)
            {
                list.Add(new KeyValuePair<int, string>(Convert.ToInt32(item), item.ToString()));
            }
            return list;
        }

        #endregion
    }
}
