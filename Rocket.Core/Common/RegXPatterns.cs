/*
 * Enumerates named pattern kinds with explicit values 0 through 16; the patterns themselves are
 * not defined here.
 */
namespace Rocket.Core.Common
{
    public enum RegXPatterns
    {
        /// <summary>
        /// Values are explicit, so reordering members leaves stored or compared numbers unchanged.
        /// </summary>
        IsIPAddress = 0,
        IsEmailAddress = 1,
        IsURL = 2,
        IsNumbers = 3,
        IsAlphaNumberic = 4,
        IsUSAZip = 5,
        IsUSAPhoneNumber = 6,
        IsUSASSNumber = 7,
        IsUSACreditCardNumber = 8,
        IsAlphabet_azAZ = 9,
        IsAlphabet_AZaz = 10,
        IsDateTime_MMDDYYYMH = 11,
        IsDateTime_DDMMYYYMH = 12,
        IsDateTime_MMDDYYYY = 13,
        IsDateTime_DDMMYYYY = 14,
        IsDateTime_MMDDYY = 15,
        IsDateTime_DDMMYY = 16
    }
}
