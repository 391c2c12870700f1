using System;
using System.Collections.Generic;

namespace Rocket.Core
{
     public class EnumHelper
    {
         /// <summary>
         /// T must be an enum type, otherwise ArgumentException is thrown. Values come back in
         /// Enum.GetValues order, sorted by underlying value.
         /// </summary>
         public static List<T> EnumToList<T>()
         {
             Type enumType = typeof(T);
 
             // Can't use type constraints on value types, so have to do check like this
             if (enumType.BaseType != typeof(Enum))
                 throw new ArgumentException("T must be of type System.Enum");
 
             return new List<T>(Enum.GetValues(enumType) as IEnumerable<T>);
         }

         public static List<KeyValuePair<int,string>> EnumToKeyValueList<T>()
         {
             Type enumType = typeof(T);
 
             // Can't use type constraints on value types, so have to do check like this
             if (enumType.BaseType != typeof(Enum))
                 throw new ArgumentException("T must be of type System.Enum");
 
             var enums = new List<T>(Enum.GetValues(enumType) as IEnumerable<T>);
             var keyValue = new List<KeyValuePair<int, string>>();
             foreach (var item in enums)
             {
                 // Convert.ToInt32 throws OverflowException for a value of a long-based enum
                 // outside the int range.
                 keyValue.Add(new KeyValuePair<int,string>(Convert.ToInt32(item),item.ToString()));
             }
             return keyValue;

         }


    }
}
