/*
 * Static helpers for moving values between database fields, form text and typed values. ValueOF
 * and GetDBNull turn an empty string, a missing nullable value or the 1900 sentinel date into
 * DBNull.Value before writing. The AvoidNull family turns DBNull.Value back into null or a type
 * default after reading, and the ConvertTo family parses text without throwing, giving 0 on
 * failure. ValidatePattern checks text against the expressions declared at the top, chosen by a
 * RegXPatterns value. ConvertEnum and ConvertAny fall back to default(T) on error.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Rocket.Core.Common
{
    public class DataManager
    {
        #region REGULAR EXPRESSIONS
        public const string REGX_ZIP_USA = @"^\d{5}$";
        /// <summary>
        /// Allows optional brackets round the area code, optional spaces, and a dot or dash between
        /// groups; "(555) 123-4567", "555.123.4567" and "5551234567" all match.
        /// </summary>
        public const string REGX_PHONE_USA = @"^\(?\s*\d{3}\s*[\)\.\-]?\s*\d{3}\s*[\-\.]?\s*\d{4}$";
        public const string REGX_SSN_USA = @"^\d{3}-\d{2}-\d{4}$";
        public const string REGX_CREDIT_CARD = @"^\d{4}-\d{4}-\d{4}-\d{4}$";
        public const string REGX_IP_ADDRESS = @"^(\d{1,3})\.(\d{1,3})\.(\d{1,3})\.(\d{1,3})$";
        public const string REGX_EMAIL = "^\\w+([\\.-]?\\w+)*@\\w+([\\.-]?\\w+)*\\.(\\w{2}|(com|net|org|edu|int|mil|gov|arpa|biz|aero|name|coop|info|pro|museum))$";
        public const string REGX_URL = "http://(www\\.)?([^\\.]+)\\.(\\w{2}|(com|net|org|edu|int|mil|gov|arpa|biz|aero|name|coop|info|pro|museum))$";
        public const string REGX_ALPHABET_FROMAT_1 = "^[a-zA-Z]+$";
        public const string REGX_ALPHABET_FROMAT_2 = "^[A-Za-z]+$";
        public const string REGX_NUMBERS = "^[0-9]+$";
        public const string REGX_ALPHANUMERIC = @"^\w+$";
        /// <summary>
        /// Despite the _TIME suffix this matches a date only: two-digit day and month separated by
        /// a space, dash, slash or dot, and a four-digit year starting 19 or 20.
        /// </summary>
        public const string REGX_DATE_DDMMYYYY_TIME = @"^((0[1-9]|[12][0-9]|3[01])[- /.](0[1-9]|1[012])[- /.](?:19|20)\d\d)$";
        /// <summary>
        /// The same form as the pattern above, with month before day.
        /// </summary>
        public const string REGX_DATE_MMDDYYYY_TIME = @"^((0[1-9]|1[012])[- /.](0[1-9]|[12][0-9]|3[01])[- /.](?:19|20)\d\d)$";
        /// <summary>
        /// Day and month take one or two digits and the year any four digits; the MMDDYY and DDMMYY
        /// patterns below are the same with a two-digit year.
        /// </summary>
        public const string REGX_DATE_MMDDYYYY = @"^([1-9]|0[1-9]|1[012])[- /.]([1-9]|0[1-9]|[12][0-9]|3[01])[- /.][0-9]{4}$";
        public const string REGX_DATE_DDMMYYYY = @"^([1-9]|0[1-9]|[12][0-9]|3[01])[- /.]([1-9]|0[1-9]|1[012])[- /.][0-9]{4}$";
        public const string REGX_DATE_MMDDYY = @"^([1-9]|0[1-9]|1[012])[- /.]([1-9]|0[1-9]|[12][0-9]|3[01])[- /.][0-9]{2}$";
        public const string REGX_DATE_DDMMYY = @"^([1-9]|0[1-9]|[12][0-9]|3[01])[- /.]([1-9]|0[1-9]|1[012])[- /.][0-9]{2}$";
        #endregion

        #region String Formats
        /// <summary>
        /// Works by dividing and taking the digits after the point, written with noOfDigits
        /// decimals in the invariant culture. Example: LeadingZero(1, 2) gives "0.01", so the
        /// result is "01"; LeadingZero(10, 2) gives "0.10" and the result is "10".
        /// </summary>
        public static string LeadingZero(int number, int noOfDigits)
        {
            double fraction = (number / Math.Pow(10, noOfDigits));
            // The invariant culture fixes '.' as the decimal separator, which the IndexOf('.')
            // below depends on in cultures that use a comma.
            string result = fraction.ToString("F" + noOfDigits, CultureInfo.InvariantCulture);
            if (result == "0.1")
                result = "0.10";
            // Only the first noOfDigits digits after the point are kept, so a number with more
            // digits loses its leading ones: LeadingZero(123, 2) formats 1.23 and returns "23".
            return result.Substring(result.IndexOf('.') + 1, noOfDigits);

        }
        #endregion

        public static DateTime SetMinimumdate()
        {
            // The sentinel that GetDBNull(DateTime) maps to DBNull.Value; it differs from the
            // DateTime.MinValue that AvoidNullDateTime returns.
            return new DateTime(1900, 01, 01, 0, 0, 0);
        }

        public static object ValueOF(string Value)
        {
            // Only null and the exact empty string become DBNull.Value; other text loses trailing
            // whitespace, so "abc  " gives "abc" and "   " gives an empty string rather than
            // DBNull.Value.
            if (Value == "" || Value == null)
            {
                return DBNull.Value;
            }
            else
            {
                return Value.TrimEnd();
            }
        }

        public static object ValueOF(bool Value)
        {
            if (Value.Equals(null))
            {
                return false;
            }
            else
            {
                return Value;
            }
        }

        public static object ValueOF(int Value)
        {
            if (Value.Equals(null))
            {
                return DBNull.Value;
            }
            else
            {
                return Value;
            }
        }

        public static object ValueOF(int? Value)
        {
            // Nullable.Equals(null) is true when there is no value, so an empty int? becomes
            // DBNull.Value and any other value is returned boxed as int.
            if (Value.Equals(null))
            {
                return DBNull.Value;
            }
            else
            {
                return Value;
            }
        }

        public static object ValueOF(double Value)
        {
            if (Value.Equals(null))
            {
                return DBNull.Value;
            }
            else
            {
                return Value;
            }
        }

        public static object ValueOF(DateTime? Value)
        {
            // As with int?, a DateTime? without a value gives DBNull.Value.
            if (Value.Equals(null))
            {
                return DBNull.Value;
            }
            else
            {
                return Value;
            }
        }

        

        /// <summary>
        /// The AvoidNull methods are the read-side counterpart of ValueOF: each maps DBNull.Value
        /// to null or a type default and otherwise casts, parses or passes the value through,
        /// throwing where a cast or Parse fails.
        /// </summary>
        public static object AvoidNull(object Value)
        {

            if (Value == DBNull.Value)
                return null;
            else
                return Value;
        }

        public static string AvoidNullStr(object Value)
        {
            // Any other value must be a string, since it is cast before both ends are trimmed; a
            // boxed number throws InvalidCastException.
            if (Value == null || Value == DBNull.Value)
                return string.Empty;
            else
                return ((string)Value).Trim();
        }

        public static char AvoidNullChar(object Value)
        {
            if (Value == null || Value == DBNull.Value)
                return '\0';
            else
                return (char)Value;

        }

        public static object AvoidNullByteArray(object Value)
        {
            if (Value == DBNull.Value)
                return new byte[] { };
            else
                return Value;
        }

        /// <summary>
        /// Only DBNull.Value is mapped; a C# null or a non-bool value fails when unboxed.
        /// </summary>
        public static bool AvoidNullBool(object Value)
        {
            if (Value == DBNull.Value)
                return false;
            else
                return (bool)Value;
        }

        /// <summary>
        /// Parses the value's text, so a boxed long or the string "42" both work, but text that is
        /// not an integer or is out of range throws, where ConvertToInt would give 0.
        /// </summary>
        public static int AvoidNullint(object Value)
        {
            if (Value == DBNull.Value)
                return 0;
            else
                return Int32.Parse(Value.ToString());
        }

        /// <summary>
        /// Goes through ConvertToIntNullable, so an empty string gives null but text that fails to
        /// parse gives 0, not null.
        /// </summary>
        public static int? AvoidNullIntNullable(object Value)
        {
            if (Value == DBNull.Value)
                return null;
            else
                return ConvertToIntNullable(Value.ToString());
        }

        /// <summary>
        /// Through ConvertToByte, out-of-range or non-numeric text gives 0, so "300" becomes 0.
        /// </summary>
        public static byte AvoidNullByte(object Value)
        {
            if (Value == DBNull.Value)
                return 0;
            else
                return ConvertToByte(Value.ToString());
        }

        public static byte? AvoidNullByteNullable(object Value)
        {
            if (Value == DBNull.Value)
                return null;
            else
                return ConvertToByteNullable(Value.ToString());
        }

        public static short AvoidNullShort(object Value)
        {
            if (Value == DBNull.Value)
                return 0;
            else
                return ConvertToShort(Value.ToString());
        }

        public static short? AvoidNullShortNullable(object Value)
        {
            if (Value == DBNull.Value)
                return null;
            else
                return ConvertToShortNullable(Value.ToString());
        }

        /// <summary>
        /// Decimal.Parse uses the current culture, so the decimal separator in the stored text must
        /// match it.
        /// </summary>
        public static decimal AvoidNullDecimal(object Value)
        {
            if (Value == DBNull.Value)
                return new decimal(0);
            else
                return Decimal.Parse(Value.ToString());
        }

        public static decimal? AvoidNullDecimalNullable(object Value)
        {
            if (Value == DBNull.Value)
                return null;
            else
                return ConvertToDecimalNullable(Value.ToString());
        }

        public static float AvoidNullSingle(object Value)
        {
            if (Value == DBNull.Value)
                return 0F;
            else
                return Single.Parse(Value.ToString());
        }

        /// <summary>
        /// Rounds to two decimals by formatting and parsing again: 1234.567 becomes "1,234.57" and
        /// then 1234.57, and 0.5 becomes ".50" and then 0.5, with the current culture's separators
        /// on both steps.
        /// </summary>
        public static Single AvoidNullSingleCurrency(object Value)
        {
            if (Value == DBNull.Value)
                return 0F;
            else
            {
                string temp = Value.ToString();
                return Single.Parse(Single.Parse(temp).ToString("#,###.00"));
            }
        }

        public static double AvoidNulldouble(object Value)
        {
            if (Value == DBNull.Value)
                return 0.000;
            else
                return double.Parse(Value.ToString());
        }

        /// <summary>
        /// DBNull.Value gives DateTime.MinValue, not the value from SetMinimumdate, so passing the
        /// result to GetDBNull(DateTime) returns the date itself rather than DBNull.Value.
        /// </summary>
        public static DateTime AvoidNullDateTime(object objValue)
        {
            if (objValue == DBNull.Value)
            {
                return DateTime.MinValue;
            }
            else
                return (DateTime)objValue;
        }

        public static DateTime? AvoidNullDateTimeNullable(object objValue)
        {
            if (objValue == DBNull.Value)
            {
                return null;
            }
            else
                return (DateTime)objValue;
        }

        public static string TextOf(bool Value)
        {
            if (Value)
                return "Yes";
            else
                return "No";
        }

        public static object GetDBNull(DateTime Value)
        {
            // DateTime equality compares ticks only, so the match must be exactly the sentinel's
            // midnight, and DateTimeKind is ignored.
            if (Value == SetMinimumdate())
                return DBNull.Value;
            else
                return Value;
        }
        public static object GetDBNull(DateTime? Value)
        {
            if (Value == null)
                return DBNull.Value;
            else
                return Value;
        }


        /// <summary>
        /// TryParse leaves 0 in i on failure, so null, "12a" and out-of-range text all give 0,
        /// while surrounding whitespace is allowed: " 7 " gives 7.
        /// </summary>
        public static int ConvertToInt(string value)
        {
            int i = 0;
            Int32.TryParse(value, out i);
            return i;
        }

        public static int? ConvertToIntNullable(string value)
        {
            // Only null and "" give null; whitespace or bad text falls through to ConvertToInt and
            // gives 0.
            if (value == null || value == "")
            {
                return null;
            }
            else
            {
                return ConvertToInt(value);
            }
        }

        /// <summary>
        /// Only the exact text "0" counts as zero here, so "00" or " 0" parse to 0 instead of null.
        /// </summary>
        public static int? ConvertToIntNullableZeroNull(string value)
        {
            //For display -- show null if zero
            if (value == null || value == "" || value == "0")
            {
                return null;
            }
            else
            {
                return ConvertToInt(value);
            }
        }

        /// <summary>
        /// Same rules as ConvertToInt over the 64-bit range; the nullable and ZeroNull versions
        /// below follow the int ones.
        /// </summary>
        public static long ConvertToLong(string value)
        {
            long l = 0;
            Int64.TryParse(value, out l);
            return l;
        }

        public static long? ConvertToLongNullable(string value)
        {
            if (value == null || value == "")
            {
                return null;
            }
            else
            {
                return ConvertToLong(value);
            }
        }

        public static long? ConvertToLongNullableZeroNull(string value)
        {
            //For display -- show null if zero
            if (value == null || value == "" || value == "0")
            {
                return null;
            }
            else
            {
                return ConvertToLong(value);
            }
        }



        /// <summary>
        /// Byte.TryParse accepts 0 to 255 only, so "-1" and "256" give 0.
        /// </summary>
        public static byte ConvertToByte(string value)
        {
            byte b = 0;
            Byte.TryParse(value, out b);
            return b;
        }

        public static byte? ConvertToByteNullable(string value)
        {
            if (value == null || value == "")
            {
                return null;
            }
            else
            {
                return ConvertToByte(value);
            }
        }

        public static byte? ConvertToByteNullableZeroNull(string value)
        {
            //For display -- show null if zero
            if (value == null || value == "" || value == "0")
            {
                return null;
            }
            else
            {
                return ConvertToByte(value);
            }
        }

        public static short ConvertToShort(string value)
        {
            short s = 0;
            Int16.TryParse(value, out s);
            return s;
        }

        /// <summary>
        /// Parses with the current culture, and a failure gives 0.
        /// </summary>
        public static decimal ConvertToDecimal(string value)
        {
            decimal d = new decimal(0);
            Decimal.TryParse(value, out d);
            return d;
        }

        public static short? ConvertToShortNullable(string value)
        {
            if (value == null || value == "")
            {
                return null;
            }
            else
            {
                return ConvertToShort(value);
            }
        }

        public static decimal? ConvertToDecimalNullable(string value)
        {
            if (value == null || value == "")
            {
                return null;
            }
            else
            {
                return ConvertToDecimal(value);
            }
        }

        public static short? ConvertToShortNullableZeroNull(string value)
        {
            //For display -- show null if zero
            if (value == null || value == "" || value == "0")
            {
                return null;
            }
            else
            {
                return ConvertToShort(value);
            }
        }


        /// <summary>
        /// This string overload is chosen for string arguments, while object arguments reach the
        /// DBNull version above; DateTime.Parse uses the current culture and throws on text it
        /// cannot read.
        /// </summary>
        public static DateTime? AvoidNullDateTimeNullable(string value)
        {
            if (value == null || value == "")
            {
                return null;
            }
            else
                return DateTime.Parse(value);
        }


        /// <summary>
        /// Null or empty input is false for every pattern, and an enum value with no case below
        /// also gives false.
        /// </summary>
        public static bool ValidatePattern(string param, RegXPatterns pattern)
        {
            if (!string.IsNullOrEmpty(param))
            {

                bool isValid = false;
                switch (pattern)
                {
                    case RegXPatterns.IsIPAddress:
                        isValid = validatePattern(param, REGX_IP_ADDRESS);
                        break;
                    case RegXPatterns.IsEmailAddress:
                        isValid = validatePattern(param, REGX_EMAIL);
                        break;
                    case RegXPatterns.IsURL:
                        isValid = validatePattern(param, REGX_URL);
                        break;

                    case RegXPatterns.IsNumbers:
                        isValid = validatePattern(param, REGX_NUMBERS);
                        break;

                    case RegXPatterns.IsAlphaNumberic:
                        isValid = validatePattern(param, REGX_ALPHANUMERIC);
                        break;

                    case RegXPatterns.IsUSAZip:
                        isValid = validatePattern(param, REGX_ZIP_USA);
                        break;
                    case RegXPatterns.IsUSAPhoneNumber:
                        isValid = validatePattern(param, REGX_PHONE_USA);
                        break;

                    case RegXPatterns.IsUSASSNumber:
                        isValid = validatePattern(param, REGX_SSN_USA);
                        break;

                    case RegXPatterns.IsUSACreditCardNumber:
                        isValid = validatePattern(param, REGX_CREDIT_CARD);
                        break;

                    case RegXPatterns.IsAlphabet_azAZ:
                        isValid = validatePattern(param, REGX_ALPHABET_FROMAT_1);
                        break;

                    case RegXPatterns.IsAlphabet_AZaz:
                        isValid = validatePattern(param, REGX_ALPHABET_FROMAT_2);
                        break;

                    case RegXPatterns.IsDateTime_DDMMYY:
                        isValid = validatePattern(param, REGX_DATE_DDMMYY);
                        break;

                    // The DDMMYYYMH and MMDDYYYMH cases use the _TIME patterns.
                    case RegXPatterns.IsDateTime_DDMMYYYMH:
                        isValid = validatePattern(param, REGX_DATE_DDMMYYYY_TIME);
                        break;

                    case RegXPatterns.IsDateTime_DDMMYYYY:
                        isValid = validatePattern(param, REGX_DATE_DDMMYYYY);
                        break;

                    case RegXPatterns.IsDateTime_MMDDYY:
                        isValid = validatePattern(param, REGX_DATE_MMDDYY);
                        break;

                    case RegXPatterns.IsDateTime_MMDDYYYMH:
                        isValid = validatePattern(param, REGX_DATE_MMDDYYYY_TIME);
                        break;

                    case RegXPatterns.IsDateTime_MMDDYYYY:
                        isValid = validatePattern(param, REGX_DATE_MMDDYYYY);
                        break;
                }
                return isValid;
            }
            else
                return false;
        }

        /// <summary>
        /// Enum.Parse accepts member names, comma-separated names and numeric text; anything it
        /// rejects, including a T that is not an enum, gives default(T).
        /// </summary>
        public static T ConvertEnum<T>(string value, bool ignoreCase)
        {
            T result;

            try
            {
                result = (T)Enum.Parse(typeof(T), value, ignoreCase);
            }
            catch
            {
                result = default(T);
            }

            return result;
        }

        /// <summary>
        /// For Nullable&lt;T&gt; targets, null gives null and other values go through
        /// Convert.ChangeType on the underlying type. Numeric targets are converted only when the
        /// text parses as a number, other targets as they are, and every error gives default(T).
        /// Examples: ConvertAny&lt;int&gt;("12") gives 12, ConvertAny&lt;int&gt;("1.5") gives 0, and
        /// ConvertAny&lt;bool&gt;("true") gives true.
        /// </summary>
        public static T ConvertAny<T>(Object param)
        {
            T Value = default(T);
            Type type = typeof(T);

            try
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition().Equals(typeof(Nullable<>)))
                {
                    //Nullable type.
                    NullableConverter nullableConverter = new NullableConverter(type);

                    //Get the underlying type.
                    type = nullableConverter.UnderlyingType;
                    // This path has no IsNumber check, so text that does not convert to the
                    // underlying type throws inside ChangeType and the catch leaves null.
                    if (param != null)
                        Value = (T)Convert.ChangeType(param, type);
                    return Value;
                }

                //Not nullable.
                TypeCode typeCode = Type.GetTypeCode(typeof(T));
                // TypeCode values SByte to Decimal are the numeric types, so only those need
                // IsNumber to pass first; bool, char, string and DateTime targets convert
                // directly.
                if (param != null && (IsNumber(param.ToString()) || typeCode < TypeCode.SByte || typeCode > TypeCode.Decimal))
                    Value = (T)Convert.ChangeType(param, typeof(T));
            }
            catch
            { }

            return Value;
        }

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

                NullableConverter nullableConverter = new NullableConverter(conversionType);
                conversionType = nullableConverter.UnderlyingType;
            }

            return Convert.ChangeType(value, conversionType);
        }

        /// <summary>
        /// NumberStyles.Float allows surrounding whitespace, a sign, a decimal point and an
        /// exponent but no thousands separator, so ConvertAny&lt;int&gt;("1,000") gives 0.
        /// </summary>
        private static bool IsNumber(string param) { double result; return double.TryParse(param, NumberStyles.Float, NumberFormatInfo.CurrentInfo, out result); }

        private static bool validatePattern(string value, string pattern)
        {
            // Regex.IsMatch runs with default options, so matching is case-sensitive, which
            // matters for the listed names in the email and URL patterns.
            return Regex.IsMatch(value, pattern);
        }
    }
}
