/*
 * Encrypts and decrypts strings with DES using the fixed key and IV fields, and passes the
 * ciphertext as Base64. It also computes a Base64 SHA-384 hash for passwords. Each method returns
 * an empty string when anything inside it fails.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Rocket.Windows.Framework.Common
{
    public class Encryption
    {
        private byte[] KEY_64 = { 0x5D, 0x09, 0x70, 0x20, 0x77, 0x42, 0x3D, 0x56 };
        private byte[] IV_64 = { 0x50, 0x4C, 0x41, 0x43, 0x45, 0x5F, 0x49, 0x56 };
        
        public string DoEncrypt(string sValue)
        {
            try
            {
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                MemoryStream memStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memStream, desProvider.CreateEncryptor(KEY_64, IV_64), CryptoStreamMode.Write);
                StreamWriter streamWriter = new StreamWriter(cryptoStream);
                streamWriter.Write(sValue);
                streamWriter.Flush();
                // FlushFinalBlock writes the padded last block, and without it the final bytes
                // would be missing. Even an empty input yields one 8-byte block, which is 12
                // Base64 characters.
                cryptoStream.FlushFinalBlock();
                memStream.Flush();
                // GetBuffer can be longer than the data written, so only Length bytes are encoded.
                return System.Convert.ToBase64String(memStream.GetBuffer(), 0, System.Convert.ToInt32(memStream.Length));
            }
            catch
            {
            }
            return string.Empty;
        }
        public string DoDecrypt(string sValue)
        {
            try
            {
                DESCryptoServiceProvider desProvider = new DESCryptoServiceProvider();
                byte[] buffer = System.Convert.FromBase64String(sValue);
                MemoryStream memStream = new MemoryStream(buffer);
                CryptoStream cryptoStream = new CryptoStream(memStream, desProvider.CreateDecryptor(KEY_64, IV_64), CryptoStreamMode.Read);
                StreamReader streamReader = new StreamReader(cryptoStream);
                return streamReader.ReadToEnd();
            }
            catch
            {
            }
            // Bad Base64 or wrong padding ends here, so an empty result can't be told apart from
            // decrypting an empty string.
            return string.Empty;
        }
        public string GetEncryptedPassword(string password)
        {
            string encryptedPassword = string.Empty;
            try
            {
                UTF8Encoding textEncoding = new UTF8Encoding();
                byte[] clearTextBytes = textEncoding.GetBytes(password);
                byte[] hash;
                SHA384Managed shaManager = new SHA384Managed();
                // SHA-384 gives 48 bytes, so a successful result is 64 Base64 characters, and the
                // same password always gives the same string. A null password throws in GetBytes
                // and yields an empty string.
                hash = shaManager.ComputeHash(clearTextBytes);
                encryptedPassword = System.Convert.ToBase64String(hash);
            }
            catch
            {
            }
            return encryptedPassword;
        }
    }
}
