/*
 * Named validation pattern kinds with explicit values 0 through 16, grouped into two regions. The
 * enum holds only identifiers; no pattern text is attached to them.
 */
using System.Windows.Forms;




namespace Rocket.Windows.Framework.Common
{
    public enum RegXPatterns
    {
        #region HTML Patterns 
        IsIPAddress = 0,
        #endregion

        #region iDRT
        IsEmailAddress = 1,
        IsURL = 2,
        IsNumbers = 3,
        IsAlphaNumberic = 4,
        IsUSAZip = 5,
        IsUSAPhoneNumber =6,
        IsUSASSNumber = 7,
        IsUSACreditCardNumber = 8,
        IsAlphabet_azAZ = 9,
        IsAlphabet_AZaz = 10,
        /// <summary>
        /// The suffix gives the field order: MMDDYYYY is month, day, year and DDMMYYYY is day,
        /// month, year.
        /// </summary>
        IsDateTime_MMDDYYYMH = 11,
        IsDateTime_DDMMYYYMH = 12,
        IsDateTime_MMDDYYYY = 13,
        IsDateTime_DDMMYYYY = 14,
        IsDateTime_MMDDYY = 15,
        IsDateTime_DDMMYY = 16
        #endregion
    }
}
