/*
 * Decrypts AES-encrypted content from a file path or a stream, and checks XML digital signatures
 * against one embedded RSA public key. Both Decrypt overloads get their cipher from
 * CreateAlgorithm. It derives the key and IV from a literal password with PBKDF2, so every call
 * yields the same key material. VerifyXml checks each Signature element through SignedXml with the
 * key from CreateAlgorithmForXml and combines the outcomes.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;

namespace Velledex.EA.RepositoryCrypto
{
    /// <summary>
    /// Class to provide Decrypt and XML signature verification methods
    /// </summary>
    public class RepositoryCryptography
    {
        #region Fields

        #region Private

        /// <summary>
        /// PBKDF2 iteration count used by CreateAlgorithm; changing it changes the derived key and
        /// IV, so content encrypted with the old count would no longer decrypt.
        /// </summary>
        private const int iteration = 30000;
        #endregion

        #endregion

        #region Methods

        #region Public

        /// <summary>
        /// Decrypt the given file into the string
        /// </summary>
        /// <param name="fileNameWasEncrypted">File to decrypt</param>
        /// <returns>Decrypted value for the given file</returns>
        public static string Decrypt(
            string fileNameWasEncrypted)
        {
            FileStream fileStream = File.Open(
                fileNameWasEncrypted,
                FileMode.Open,
                FileAccess.Read,
                FileShare.Read);

            SymmetricAlgorithm algorithm = CreateAlgorithm();
            // Bytes are decrypted only as the reader pulls them, so decryption and any padding
            // error happen inside ReadToEnd rather than here.
            CryptoStream cryptoStream = new CryptoStream(
                fileStream,
                algorithm.CreateDecryptor(),
                CryptoStreamMode.Read);

            StreamReader reader = new StreamReader(cryptoStream);

            string decryptedValue = string.Empty;
            try
            {
                decryptedValue = reader.ReadToEnd();
            }
            finally
            {
                cryptoStream.Close();
                fileStream.Close();
                reader.Close();
            }

            return decryptedValue;
        }

        /// <summary>
        /// Decrypt the given stream into the string
        /// </summary>
        /// <param name="encryptedStream">Stream to decrypt, e.g. an embedded resource</param>
        /// <returns>Decrypted value for the given stream</returns>
        public static string Decrypt(
            Stream encryptedStream)
        {
            SymmetricAlgorithm algorithm = CreateAlgorithm();
            // Disposing the CryptoStream also closes the caller's encryptedStream, so that stream
            // cannot be reused after this returns.
            using (CryptoStream cryptoStream = new CryptoStream(
                encryptedStream,
                algorithm.CreateDecryptor(),
                CryptoStreamMode.Read))
            using (StreamReader reader = new StreamReader(cryptoStream))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// Verify the signature of XML
        /// </summary>
        /// <param name="xmlFile">XML file path</param>
        /// <returns>true - Success
        /// false - Fail
        /// </returns>
        public static bool VerifyXml(string xmlFile)
        {
            bool result = false;
            
            // PreserveWhitespace keeps the exact text the signature digests cover, since altered
            // whitespace would make valid signatures fail; a null XmlResolver stops external
            // resources being fetched during Load.
            XmlDocument xmlDocument = new XmlDocument()
            {
                PreserveWhitespace = true,
                XmlResolver = null
            };

            xmlDocument.Load(xmlFile);
            SignedXml signedXml = new SignedXml(xmlDocument);

            XmlNodeList nodeList = xmlDocument.GetElementsByTagName("Signature");
            // The same SignedXml is reloaded with each Signature element in turn; the first
            // failure returns false, and true is returned only when at least one signature exists
            // and all pass.
            foreach (XmlElement element in nodeList)
            {
                signedXml.LoadXml(element);
                AsymmetricAlgorithm algorithmForXml = CreateAlgorithmForXml();
                algorithmForXml.FromXmlString(algorithmForXml.ToXmlString(false));
                if (!signedXml.CheckSignature(algorithmForXml))
                {
                    return false;
                }

                result = true;
            }

            return result;
        }

        /// <summary>
        /// Create the symmetric algorithm used to decrypt the files
        /// </summary>
        /// <returns>AES algorithm with derived key and IV</returns>
        public static SymmetricAlgorithm CreateAlgorithm()
        {
            string password = "<PASSWORD_PLACEHOLDER>";

            Aes algorithm = Aes.Create();
            Rfc2898DeriveBytes deriveBytes = new Rfc2898DeriveBytes(
                password,
                new byte[] { 0, 0, 0, 0, 0, 0, 0, 0 },
                iteration);

            algorithm.KeySize = 256;
            // With PKCS7, a wrong key or damaged input typically surfaces as a
            // CryptographicException when the final block is read.
            algorithm.Padding = PaddingMode.PKCS7;
            algorithm.Mode = CipherMode.CBC;
            // GetBytes continues where the previous call stopped, so the key is the first 32
            // derived bytes and the IV the next 16; swapping these lines changes both values.
            algorithm.Key = deriveBytes.GetBytes(32);
            algorithm.IV = deriveBytes.GetBytes(16);
            deriveBytes.Reset();

            return algorithm;
        }

        #endregion

        #region Private

        #region Common

        /// <summary>
        /// Builds an RSA key from only a modulus and exponent, so it can verify signatures but not
        /// create them.
        /// </summary>
        private static AsymmetricAlgorithm CreateAlgorithmForXml()
        {
            RSAParameters parameter = new RSAParameters();
            parameter.Modulus = Convert.FromBase64String("tMvvUeHhggKAVex8JzYKXYQ32HVmr05PdtT1KV3kTkKE26jO/9IVmg+bWwxR1vuMzmY7spwguSJQsnjutJXamH0mblNgYHmWwhyhJMSTtnZp57VDNNedjCFQnLOn211yk/PpCQHEiDDvt84hnmcdXNBlfZfkQzQ+UO/elhP5NH0=");
            parameter.Exponent = Convert.FromBase64String("AQAB");

            RSACryptoServiceProvider algorithm = new RSACryptoServiceProvider();
            algorithm.ImportParameters(parameter);

            return algorithm;
        }

        #endregion

        #endregion

        #endregion
    }
}
