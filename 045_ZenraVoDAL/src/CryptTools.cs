/*
 * Encrypts strings to Base64 Triple DES ciphertext and decrypts them back, keyed by a passphrase.
 * Both methods derive the key the same way, from the MD5 hash of the ASCII passphrase, and both
 * use ECB mode, so text encrypted here decrypts with the same passphrase. When an exception is
 * raised inside the try block, it is wrapped in a GarbeRa at Error level and passed to a
 * GarbeRaHandler, and the method returns an empty string.
 */
using System.Security.Cryptography;
using System.Text;
using modEx = GarbeRa;

namespace ZenraVo.DAL
{
    public class CryptTools
    {

        public static string DecryptFromBase64String(string sToDecrypt, string password)
        {
            string endString = null;
            // This decoding runs outside the try block, so invalid Base64 or a null argument
            // throws to the caller instead of returning an empty string.
            byte[] bytes = System.Convert.FromBase64String(sToDecrypt);

            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] hashBytes = md5.ComputeHash(Encoding.ASCII.GetBytes(password));

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                // MD5 yields 16 bytes, which Triple DES accepts as a two-part key.
                tdes.Key = hashBytes;
                tdes.Mode = CipherMode.ECB;

                endString = Encoding.ASCII.GetString(tdes.CreateDecryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            }
            catch (System.Exception ex)
            {
                modEx.GarbeRa exNew = new modEx.GarbeRa(ex.Message, modEx.GarbeRaLevel.Error, ex);
                // The ciphertext is attached to the exception's Data so the handler can see the
                // failing input.
                if (sToDecrypt != null) exNew.Data.Add("sToDecrypt", sToDecrypt);
                modEx.GarbeRaHandler exH = new modEx.GarbeRaHandler(); exH.Handle(exNew);
                endString = string.Empty;
            }

            return endString;
        }

        public static string EncryptToBase64String(string sToEncrypt, string password)
        {
            string endString = null;

            // ASCII encoding turns characters outside ASCII into '?', so such text does not
            // decrypt back unchanged.
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(sToEncrypt);

            try
            {
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
                byte[] hashBytes = md5.ComputeHash(Encoding.ASCII.GetBytes(password));

                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = hashBytes;
                tdes.Mode = CipherMode.ECB;

                endString = System.Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            }
            catch (System.Exception ex)
            {
                modEx.GarbeRa exNew = new modEx.GarbeRa(ex.Message, modEx.GarbeRaLevel.Error, ex);
                modEx.GarbeRaHandler exH = new modEx.GarbeRaHandler(); exH.Handle(exNew);
                endString = string.Empty;
            }

            return endString;
        }
    }
}
