/*
 * Decrypts a Base64 string with Triple DES in ECB mode with PKCS7 padding, using the ASCII bytes
 * of a fixed string as the key, and returns the plain text read as UTF-8.
 */
using System.Security.Cryptography;

namespace BRARENEX.Workflow.Apis.Helper.MediaFormatters
{
    public class DecryptPasswordForFromUriValues
    {

        #region Methods
        public string DecryptPassword(string encryptedPassword)
        {

          
            // ECB needs no IV. Setting Key throws unless the byte array has a length Triple DES
            // accepts (16 or 24 bytes).
            System.Security.Cryptography.TripleDESCryptoServiceProvider tdesProvider = new System.Security.Cryptography.TripleDESCryptoServiceProvider()
            {
                Mode = System.Security.Cryptography.CipherMode.ECB,
                Padding = System.Security.Cryptography.PaddingMode.PKCS7,
                Key = System.Text.Encoding.ASCII.GetBytes("REPLACE_WITH_24_BYTE_KEY")
            };

            using (ICryptoTransform transform = tdesProvider.CreateDecryptor())
            {
                // The decryption transform is applied...
                var encryptedByteArray = System.Convert.FromBase64String(encryptedPassword);
                // The input must be Base64 (otherwise FromBase64String throws FormatException) and
                // a whole number of 8-byte blocks. TransformFinalBlock strips the PKCS7 padding.
                byte[] rawData = transform.TransformFinalBlock(encryptedByteArray, 0, encryptedByteArray.Length);

                // ... and the decrypted bytes are converted back to a string.
                return System.Text.Encoding.UTF8.GetString(rawData);
            }
        }
        #endregion
    }
}
