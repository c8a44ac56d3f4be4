/*
 * Encrypts strings with AES (Rijndael) in ECB mode with PKCS7 padding and returns Base64 text, and
 * reverses that, falling back to one static default key when the caller passes none. A round trip
 * needs the same key string on both sides.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace norreno
{
    public class EncryptHelper
    {
        #region AES对称加密

        private static string AESKey = "PLACEHOLDER_KEY_";

        /// <summary>
        /// AES加密
        /// </summary>
        public static string AESEncrypt(string value, string _aeskey = null)
        {
            // A null or empty key falls back to the class-wide AESKey, so callers may omit it.
            if (string.IsNullOrEmpty(_aeskey))
            {
                _aeskey = AESKey;
            }
            // The key is the UTF-8 bytes of the string, so its byte length must be a valid AES key
            // size or assigning Key throws.
            byte[] _key = Encoding.UTF8.GetBytes(_aeskey);
            byte[] _source = Encoding.UTF8.GetBytes(value);

            using RijndaelManaged rijndaelManaged = new RijndaelManaged();
            rijndaelManaged.Key = _key;
            rijndaelManaged.Mode = CipherMode.ECB;
            rijndaelManaged.Padding = PaddingMode.PKCS7;

            using ICryptoTransform cryptoTransform = rijndaelManaged.CreateEncryptor();
            // The whole input is padded and encrypted in one call; for example, 5 bytes of text
            // become one 16-byte block, giving 24 Base64 characters.
            byte[] _bt = cryptoTransform.TransformFinalBlock(_source, 0, _source.Length);
            return Convert.ToBase64String(_bt, 0, _bt.Length);
        }

        /// <summary>
        /// AES解密
        /// </summary>
        public static string AESDecrypt(string value, string _aeskey = null)
        {
            try
            {
                if (string.IsNullOrEmpty(_aeskey))
                {
                    _aeskey = AESKey;
                }
                byte[] _key = Encoding.UTF8.GetBytes(_aeskey);
                // Expects the Base64 text that AESEncrypt produces.
                byte[] _source = Convert.FromBase64String(value);

                using RijndaelManaged rijndaelManaged = new RijndaelManaged();
                rijndaelManaged.Key = _key;
                rijndaelManaged.Mode = CipherMode.ECB;
                rijndaelManaged.Padding = PaddingMode.PKCS7;

                using ICryptoTransform cryptoTransform = rijndaelManaged.CreateDecryptor();
                byte[] _bt = cryptoTransform.TransformFinalBlock(_source, 0, _source.Length);
                return Encoding.UTF8.GetString(_bt);
            }
            catch
            {
                // Bad Base64, a wrong key or invalid padding all return an empty string instead of
                // throwing, the same result an encrypted empty string decrypts to.
                return string.Empty;
            }
        }
        #endregion


    }
}
