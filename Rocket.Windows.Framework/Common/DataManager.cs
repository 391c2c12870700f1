using System;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Rocket.Windows.Framework.Common
{
    public class DataManager
    {
        #region Constants for Validation
        /*************************************
        * Start of Validation methods
        * ***********************************
        */

        // REGX Constants, will be used further
        public const string REGX_ZIP_USA = @"^\d{5}$";
        public const string REGX_PHONE_USA = @"^\(?\s*\d{3}\s*[\)\.\-]?\s*\d{3}\s*[\-\.]?\s*\d{4}$";
        public const string REGX_SSN_USA = @"^\d{3}-\d{2}-\d{4}$";
        public const string REGX_CREDIT_CARD = @"^\d{4}-\d{4}-\d{4}-\d{4}$";
        public const string REGX_IP_ADDRESS = @"^(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})$";
        public const string REGX_EMAIL = @"^\w+([\.-]?\w+)*@\w+([\.-]?\w+)*\.(\w{2}|(com|net|org|edu|int|mil|gov|arpa|biz|aero|name|coop|info|pro|museum))$";
        public const string REGX_URL = @"http://(www\.)?([^\.]+)\.(\w{2}|(com|net|org|edu|int|mil|gov|arpa|biz|aero|name|coop|info|pro|museum))$";
        public const string REGX_ALPHABET_FROMAT_1 = @"^[a-zA-Z]+$";
        public const string REGX_ALPHABET_FROMAT_2 = @"^[A-Za-z]+$";
        public const string REGX_NUMBERS = @"^[0-9]+$";
        public const string REGX_ALPHANUMERIC = @"^\w+$";
        public const string REGX_DATE_DDMMYYYY_TIME = @"^((0[1-9]|[12][0-9]|3[01])[- /.](0[1-9]|1[012])[- /.](?:19|20)\d\d)$"; //DD/MM/YYYY
        public const string REGX_DATE_MMDDYYYY_TIME = @"^((0[1-9]|1[012])[- /.](0[1-9]|[12][0-9]|3[01])[- /.](?:19|20)\d\d)$"; //MM/DD/YYYY
        public const string REGX_DATE_MMDDYYYY = @"^([1-9]|0[1-9]|1[012])[- /.]([1-9]|0[1-9]|[12][0-9]|3[01])[- /.][0-9]{4}$"; //MM/DD/YYYY """
        public const string REGX_DATE_DDMMYYYY = @"^([1-9]|0[1-9]|[12][0-9]|3[01])[- /.]([1-9]|0[1-9]|1[012])[- /.][0-9]{4}$"; //DD/MM/YYYY """
        public const string REGX_DATE_MMDDYY = @"^([1-9]|0[1-9]|1[012])[- /.]([1-9]|0[1-9]|[12][0-9]|3[01])[- /.][0-9]{2}$"; //MM/DD/YY """
        public const string REGX_DATE_DDMMYY = @"^([1-9]|0[1-9]|[12][0-9]|3[01])[- /.]([1-9]|0[1-9]|1[012])[- /.][0-9]{2}$"; //DD/MM/YY """

        #endregion REGX Constants

        #region Handling DBNulls

        /// <summary>
        /// Pads a number with leading zeros.
        /// </summary>
        /// <param name="number">an integer value.</param>
        /// <param name="noOfDigits">number of digits of the result.</param>
        /// <returns>The last <paramref name="noOfDigits"/> digits of the number, padded with leading zeros.</returns>
        public static String LeadingZero(Int32 number, Int32 noOfDigits)
        {
            double fraction = number / Math.Pow(10, noOfDigits);
            String zeroBuffer = fraction.ToString("F" + noOfDigits, System.Globalization.CultureInfo.InvariantCulture);

            if (zeroBuffer == "0.1")
                zeroBuffer = "0.10";

            return zeroBuffer.Substring(zeroBuffer.IndexOf('.') + 1, noOfDigits);
        }

        /// <summary>
        /// Returns minimum date in the given format
        /// </summary>
        /// <returns>Minimum date</returns>
        public static DateTime SetMinimumdate()
        {
            DateTime minimumDate = new DateTime(1900, 1, 1, 0, 0, 0);
            return minimumDate;

        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not.  Passing String value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(String Value)
        {
            if (Value == "" || Value == null)
                return System.DBNull.Value;
            return Value.TrimEnd();
        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not.  Passing Bool value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(Boolean Value)
        {
            if (Value.Equals(null))
                return false;
            return Value;
        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not.  Passing int value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(Int32 Value)
        {
            if (Value.Equals(null))
                return System.DBNull.Value;
            return Value;
        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing int? value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(Int32? Value)
        {
            if (Value.Equals(null))
                return System.DBNull.Value;
            return Value;
        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing double value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(Double Value)
        {
            if (Value.Equals(null))
                return System.DBNull.Value;
            return Value;
        }

        /// <summary>
        /// Returns nonnullable object.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing DateTime? value</param>
        /// <returns>Returns nonnullable object</returns>
        public static Object ValueOF(DateTime? Value)
        {
            if (Value.Equals(null))
                return System.DBNull.Value;
            return Value;
        }
        /// <summary>
        /// Avoids null.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null</returns>
        public static Object AvoidNull(Object Value)
        {
            if (Value == System.DBNull.Value)
                return null;
            return Value;
        }

        /// <summary>
        /// Avoids null string.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null string</returns>
        public static string AvoidNullStr(Object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return string.Empty;
            return ((string)Value).Trim();
        }

        /// <summary>
        /// Avoids null char.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null char</returns>
        public static char AvoidNullChar(Object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return '\0';
            return (char)Value;
        }

        /// <summary>
        /// Avoids null byte array.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null byte array</returns>
        public static Object AvoidNullByteArray(Object Value)
        {
            if (Value == System.DBNull.Value)
                return new byte[0];
            return Value;
        }

        /// <summary>
        /// Avoids null bool.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null bool value</returns>
        public static bool AvoidNullBool(Object Value)
        {
            if (Value == System.DBNull.Value)
                return false;
            return (bool)Value;
        }

        /// <summary>
        /// Avoids null int.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null int value</returns>
        public static int AvoidNullint(Object Value)
        {
            if (Value == System.DBNull.Value)
                return (0);
            return int.Parse(Value.ToString());
        }

        /// <summary>
        /// Avoids null int nullable.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null int nullable type</returns>
        public static int? AvoidNullIntNullable(Object Value)
        {
            if (Value == System.DBNull.Value)
                return null;
            return ConvertToIntNullable(Value.ToString());
        }

        /// <summary>
        /// Avoids null byte.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null byte value</returns>
        public static byte AvoidNullByte(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return ConvertToByte(Value.ToString());
        }

        /// <summary>
        /// Avoids null byte nullable.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null byte nullable value type</returns>
        public static byte? AvoidNullByteNullable(Object Value)
        {
            if (Value == System.DBNull.Value)
                return null;
            return ConvertToByteNullable(Value.ToString());
        }

        /// <summary>
        /// Avoids null short.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null short value</returns>
        public static short AvoidNullShort(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return ConvertToShort(Value.ToString());
        }

        /// <summary>
        /// Avoids null short nullable.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null short nullable type</returns>
        public static short? AvoidNullShortNullable(Object Value)
        {
            if (Value == System.DBNull.Value)
                return null;
            return ConvertToShortNullable(Value.ToString());
        }

        /// <summary>
        /// Avoids null decimal.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null decimal value</returns>
        public static decimal AvoidNullDecimal(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return decimal.Parse(Value.ToString());
        }

        /// <summary>
        /// Avoids null decimal nullable.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null decimal nullable type</returns>
        public static decimal? AvoidNullDecimalNullable(Object Value)
        {
            if (Value == System.DBNull.Value)
                return null;
            return ConvertToDecimalNullable(Value.ToString());
        }

        /// <summary>
        /// Avoids null single.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null float value </returns>
        public static Single AvoidNullSingle(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return float.Parse(Value.ToString());
        }

        /// <summary>
        /// Avoids null single currency.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null single currency</returns>
        public static Single AvoidNullSingleCurrency(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return float.Parse(float.Parse(Value.ToString()).ToString("#,###.00"));
        }

        /// <summary>
        /// Avoids null double.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null double value</returns>
        public static double AvoidNulldouble(Object Value)
        {
            if (Value == System.DBNull.Value)
                return 0;
            return double.Parse(Value.ToString());
        }

        /// <summary>
        /// Avoids null date time.
        /// </summary>
        /// <param name="objValue">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null date time</returns>
        public static DateTime AvoidNullDateTime(Object objValue)
        {
            if (objValue == System.DBNull.Value)
            {
                return DateTime.MinValue;
            }

            return (DateTime)objValue;
        }

        /// <summary>
        /// Avoids null date time nullable.
        /// </summary>
        /// <param name="objValue">Checks whether the value is null or not. Passing Object value</param>
        /// <returns>Returns null DateTime nullable</returns>
        public static DateTime? AvoidNullDateTimeNullable(Object objValue)
        {
            if (objValue == System.DBNull.Value)
            {

                return null;
            }

            return (DateTime)objValue;
        }

        /// <summary>
        /// Returns text of.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Bool value</param>
        /// <returns>Returns Yes or No</returns>
        public static String TextOf(Boolean Value)
        {
            if (Value)
                return "Yes";
            else
                return "No";
        }

        /// <summary>
        /// Gets the BD null.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing DateTime value</param>
        /// <returns>Returns DateTime value</returns>
        public static Object GetDBNull(DateTime Value)
        {
            if (Value == SetMinimumdate())
                return System.DBNull.Value;
            return Value;
        }

        /// <summary>
        /// Gets the BD null.
        /// </summary>
        /// <param name="Value">Checks whether the value is null or not. Passing Nullable DateTime value</param>
        /// <returns>Returns Nullable DateTime value</returns>
        public static Object GetDBNull(DateTime? Value)
        {
            if (!Value.HasValue)
                return System.DBNull.Value;
            return Value;
        }

        #endregion

        #region Converting to Nullables

        /// <summary>
        /// Converts to integer.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted int value</returns>
        public static int ConvertToInt(string value)
        {
            int result = 0;
            Int32.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Converts to int nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted int nullable type value</returns>
        public static int? ConvertToIntNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return ConvertToInt(value);
        }

        /// <summary>
        /// Converts to int nullable zero null.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted int nullable value</returns>
        public static int? ConvertToIntNullableZeroNull(string value)
        {
            if (value == null || value == "" || value == "0")
                return null;
            return ConvertToInt(value);
        }

        /// <summary>
        /// Converts to long.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted long value type</returns>
        public static long ConvertToLong(string value)
        {
            long result = 0;
            Int64.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Converts to long nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted long nullable type value</returns>
        public static long? ConvertToLongNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return ConvertToLong(value);
        }

        /// <summary>
        /// Converts to long nullable zero null.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted long nullable type value</returns>
        public static long? ConvertToLongNullableZeroNull(string value)
        {
            if (value == null || value == "" || value == "0")
                return null;
            return ConvertToLong(value);
        }

        /// <summary>
        /// Converts to byte.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted byte value</returns>
        public static byte ConvertToByte(string value)
        {
            byte result = 0;
            Byte.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Converts to byte nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted byte nullable type value</returns>
        public static byte? ConvertToByteNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return ConvertToByte(value);
        }

        /// <summary>
        /// Converts to byte nullable zero null.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted byte nullable type value</returns>
        public static byte? ConvertToByteNullableZeroNull(string value)
        {
            if (value == null || value == "" || value == "0")
                return null;
            return ConvertToByte(value);
        }

        /// <summary>
        /// Converts to short.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted short value</returns>
        public static short ConvertToShort(string value)
        {
            short result = 0;
            short.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Converts to decimal.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted decimal value</returns>
        public static decimal ConvertToDecimal(string value)
        {
            decimal result = 0;
            decimal.TryParse(value, out result);
            return result;
        }

        /// <summary>
        /// Converts to short nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted short nullable type value</returns>
        public static short? ConvertToShortNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return ConvertToShort(value);
        }

        /// <summary>
        /// Converts to decimal nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted Decimal nullable type value</returns>
        public static decimal? ConvertToDecimalNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return ConvertToDecimal(value);
        }

        /// <summary>
        /// Converts to short nullable zero null.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns converted short nullable type value</returns>
        public static short? ConvertToShortNullableZeroNull(string value)
        {
            if (value == null || value == "" || value == "0")
                return null;
            return ConvertToShort(value);
        }

        /// <summary>
        /// Avoids null date time nullable.
        /// </summary>
        /// <param name="value">Checks whether the value is null or not. Passing string value</param>
        /// <returns>Returns Date time nullable</returns>
        public static DateTime? AvoidNullDateTimeNullable(string value)
        {
            if (value == null || value == "")
                return null;
            return DateTime.Parse(value);
        }
        #endregion
        #region Method - To handle validation
        /// <summary>
        /// This method handles the Regular expression matching with a given parameter
        /// with respect to a pattern.
        /// </summary>
        /// <param name="param">A message to validate</param>
        /// <param name="pattern">Only validation that are provided in the <see cref="RegXPatterns"/> are supported.</param>
        /// <returns>boolean, so the caller can decide what to do if valid or invlaid</returns>
        public static bool ValidatePattern(string param, RegXPatterns pattern)
        {
            if (string.IsNullOrEmpty(param) == false)
            {
                bool result = false;
                switch (pattern)
                {
                    case RegXPatterns.IsIPAddress:
                        result = validatePattern(param, REGX_IP_ADDRESS);
                        break;
                    case RegXPatterns.IsEmailAddress:
                        result = validatePattern(param, REGX_EMAIL);
                        break;
                    case RegXPatterns.IsURL:
                        result = validatePattern(param, REGX_URL);
                        break;
                    case RegXPatterns.IsNumbers:
                        result = validatePattern(param, REGX_NUMBERS);
                        break;
                    case RegXPatterns.IsAlphaNumberic:
                        result = validatePattern(param, REGX_ALPHANUMERIC);
                        break;
                    case RegXPatterns.IsUSAZip:
                        result = validatePattern(param, REGX_ZIP_USA);
                        break;
                    case RegXPatterns.IsUSAPhoneNumber:
                        result = validatePattern(param, REGX_PHONE_USA);
                        break;
                    case RegXPatterns.IsUSASSNumber:
                        result = validatePattern(param, REGX_SSN_USA);
                        break;
                    case RegXPatterns.IsUSACreditCardNumber:
                        result = validatePattern(param, REGX_CREDIT_CARD);
                        break;
                    case RegXPatterns.IsAlphabet_azAZ:
                        result = validatePattern(param, REGX_ALPHABET_FROMAT_1);
                        break;
                    case RegXPatterns.IsAlphabet_AZaz:
                        result = validatePattern(param, REGX_ALPHABET_FROMAT_2);
                        break;
                    case RegXPatterns.IsDateTime_DDMMYY:
                        result = validatePattern(param, REGX_DATE_DDMMYY);
                        break;
                    case RegXPatterns.IsDateTime_DDMMYYYMH:
                        result = validatePattern(param, REGX_DATE_DDMMYYYY_TIME);
                        break;
                    case RegXPatterns.IsDateTime_DDMMYYYY:
                        result = validatePattern(param, REGX_DATE_DDMMYYYY);
                        break;
                    case RegXPatterns.IsDateTime_MMDDYY:
                        result = validatePattern(param, REGX_DATE_MMDDYY);
                        break;
                    case RegXPatterns.IsDateTime_MMDDYYYMH:
                        result = validatePattern(param, REGX_DATE_MMDDYYYY_TIME);
                        break;
                    case RegXPatterns.IsDateTime_MMDDYYYY:
                        result = validatePattern(param, REGX_DATE_MMDDYYYY);
                        break;
                }
                return result;
            }
            return false;
        }
        #endregion
        #region Methods - To help UI
        /// <summary>
        /// This method helps to convert a string into a enum. This is useful when the string is converted from
        /// controls like combobox, and needs to be converted into enum.
        /// </summary>
        /// <typeparam name="T">Enum type</typeparam>
        /// <param name="value">Value to compare from</param>
        /// <param name="ignoreCase">boolean, whether to Ignorecase or not for comparison</param>
        /// <returns>enum type</returns>
        public static T ConvertEnum<T>(string value, bool ignoreCase)
        {
            try
            {
                return (T)Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch
            {
            }
            return default(T);
        }
        /// <summary>
        /// This method helps to change type into specific type. This method handles nullable types
        /// so an actual value is converted based on the nullable conversion.
        /// </summary>
        /// <typeparam name="T">Type <see cref="T"/></typeparam>
        /// <param name="param">Parameter <see cref="T:param"/></param>
        /// <returns>True or False</returns>
        public static T ConvertAny<T>(object param)
        {
            var retVal = default(T);
            Type returnType = typeof(T);
            try
            {

                if (returnType.IsGenericType &&
           returnType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                {
                    var converter = new NullableConverter(returnType);
                    returnType = converter.UnderlyingType;
                    if (param != null)
                        retVal = (T)Convert.ChangeType(param, returnType);
                    return retVal;
                }

                if (param != null)
                {
                    // Only a numeric target needs number text; a string, DateTime or bool target
                    // takes the value as it is.
                    TypeCode typeCode = Type.GetTypeCode(typeof(T));
                    if (IsNumber(param.ToString()) || typeCode < TypeCode.SByte || typeCode > TypeCode.Decimal)
                        retVal = (T)Convert.ChangeType(param, typeof(T));
                }

            }
            catch
            {
                //exceptions can arise if a conversion between tyep are not possible.
                // so gnore those exceptions
            }
            return retVal;
        }
        /// <summary>
        /// This method helps to change type based on the nullable types. If the conversion type is generic
        /// then we will work on the underlying type if the value is not null
        /// </summary>
        /// <param name="value"><see cref="System.Object"/> value</param>
        /// <param name="conversionType">Type to convert <see cref="System.Type"/></param>
        /// <returns><see cref="System.Object "/></returns>
        private object ChangeType(object value, Type conversionType)
        {
            if (conversionType == null)
                throw new ArgumentNullException("conversionType");

            if (conversionType.IsGenericType &&
                conversionType.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
            {

                if (value == null)
                {
                    return null;
                }

                var converter = new NullableConverter(conversionType);
                conversionType = converter.UnderlyingType;
            }

            return Convert.ChangeType(value, conversionType);
        }
        /// <summary>
        /// This method handles the check of a string to be a number or not
        /// </summary>
        /// <param name="param">parameter <see cref="System.String"/></param>
        /// <returns>True or False</returns>
        private static bool IsNumber(string param)
        {
            double converted = 0;

            return double.TryParse(param,
                  System.Globalization.NumberStyles.Float,
                  System.Globalization.NumberFormatInfo.CurrentInfo,
                  out converted);
        }
        #endregion
        #region Private method to handle validation
        /// <summary>
        /// This method helps in checking whether the incoming value is matching with the given patter or not
        /// </summary>
        /// <param name="value">A message to validate</param>
        /// <param name="pattern">only entities which are provided in the <see cref="RegXPatterns"/> are supported.</param>
        /// <returns>boolean, whether the value is matching for the RegEx, so that action can be taken based
        /// on a valid/invalid response
        /// </returns>
        private static bool validatePattern(string value, string pattern)
        {
            return Regex.IsMatch(value, pattern);
        }
        #endregion
    }
}
