using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Belmerio
{
    /// <summary>
    /// Class for encrypting and decrypting the given string aith given key using TripleDES.
    /// </summary>
    public class Cryptor
    {
        /// <summary>
        /// Encrypts the input string with given key.
        /// </summary>
        /// <param name="originalString">String to be encrypted.</param>
        /// <param name="pass">Password to ecnrypt.</param>
        /// <returns>Encrypted string.</returns>
        public string EncryptMessage(string originalString, string pass)
        {
            if (String.IsNullOrEmpty(originalString))
            {
                return "";
            }

            if (pass.Length != 8) pass = "xxxxxxxx";

            byte[] key = Encoding.Unicode.GetBytes(pass);//"xxxxxxxx"

            SymmetricAlgorithm cryp = SymmetricAlgorithm.Create("TripleDes");
            MemoryStream mStream = new MemoryStream();
            CryptoStream cStream = new CryptoStream(mStream, cryp.CreateEncryptor(key, key), CryptoStreamMode.Write);
            StreamWriter sWriter = new StreamWriter(cStream);

            sWriter.Write(originalString);

            sWriter.Flush();
            cStream.FlushFinalBlock();
            sWriter.Flush();

            return Convert.ToBase64String(mStream.GetBuffer(), 0, (int)mStream.Length);

        }

        /// <summary>
        /// Function to decryt the encrypted string.
        /// </summary>
        /// <param name="cryptedString">Encrypted string.</param>
        /// <param name="pass">Password to decrypt.</param>
        /// <returns>Decrypted string.</returns>
        public string DecryptMessage(string cryptedString, string pass)
        {
            try
            {
                if (String.IsNullOrEmpty(cryptedString))
                {
                    return "";
                }

                if (pass.Length != 8) pass = "xxxxxxxx";
                byte[] key = Encoding.Unicode.GetBytes(pass);//"xxxxxxxx"

                TripleDESCryptoServiceProvider cryp = new TripleDESCryptoServiceProvider();
                MemoryStream mStream = new MemoryStream(Convert.FromBase64String(cryptedString));
                CryptoStream cStream = new CryptoStream(mStream, cryp.CreateDecryptor(key, key), CryptoStreamMode.Read);
                StreamReader sReader = new StreamReader(cStream);

                return sReader.ReadToEnd();
            }
            catch
            {
                return "";
            }
        }
    }
}
