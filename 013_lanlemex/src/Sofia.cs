using System;
using System.Security.Cryptography;
using System.Text;
using System.Linq;

namespace lanlemex
{
    public class Sofia
    {
        private const string chave = "";
        public static string Dulce(string inicial)
        {
            byte[] s = new byte[] { };
            // Initialize the crypto provider.
            byte[] cp = Encoding.UTF8.GetBytes(inicial);
            // Compute the MD5 hash.
            MD5CryptoServiceProvider MD5Crypto = new MD5CryptoServiceProvider();
            s = MD5Crypto.ComputeHash(Encoding.UTF8.GetBytes(chave));
            // Clear MD5 crypto service.
            MD5Crypto.Clear();

            TripleDESCryptoServiceProvider DataCryptoService = new TripleDESCryptoServiceProvider();
            // Initialize the crypto service provider.
            // Assign the crypto key from the byte array.
            DataCryptoService.Key = s;
            // Set mode.
            DataCryptoService.Mode = CipherMode.ECB;
            // Padding mode(if any extra byte added).
            DataCryptoService.Padding = PaddingMode.PKCS7;
            // Create Encryptor.
            ICryptoTransform DataEncrypto = DataCryptoService.CreateEncryptor();
            try
            {
                // Convert to byte array.
                byte[] Data_2 = Encoding.UTF8.GetBytes(inicial);
                // Transform Final byte array.
                byte[] FinalData = DataEncrypto.TransformFinalBlock(Data_2, 0, Data_2.Length);
                // Clear crypto service.                     
                DataCryptoService.Clear();
                // Return encrypted data.
                return Convert.ToBase64String(FinalData, 0, FinalData.Length);

            }
            catch
            {
                // if exception occurs return empty string.
                return chave;
            }
        }

        /// <summary>
        /// Methodo de Desincriptação
        /// </summary>
        /// <param name="sencrip">Encriptado</param>
        /// <returns>Desencriptado</returns>
        public static string Amargo(string sencrip)
        {
            byte[] s = new byte[] { };
            // Initialize the crypto provider.
            byte[] cp = Convert.FromBase64String(sencrip);
            // Compute the MD5 hash.
            MD5CryptoServiceProvider MD5Crypto = new MD5CryptoServiceProvider();
            s = MD5Crypto.ComputeHash(Encoding.UTF8.GetBytes(chave));
            // Clear MD5 crypto service.
            MD5Crypto.Clear();

            TripleDESCryptoServiceProvider DataCryptoService = new TripleDESCryptoServiceProvider();
            // Initialize the crypto service provider.
            // Assign the crypto key from the byte array.
            DataCryptoService.Key = s;
            // Set mode.
            DataCryptoService.Mode = CipherMode.ECB;
            // Padding mode(if any extra byte added).
            DataCryptoService.Padding = PaddingMode.PKCS7;
            // Create Decryptor.
            ICryptoTransform DataEncrypto = DataCryptoService.CreateDecryptor();
            try
            {
                // Transform Final byte array.
                byte[] FinalData = DataEncrypto.TransformFinalBlock(cp, 0, cp.Length);
                // Clear crypto service.
                DataCryptoService.Clear();

                return Encoding.UTF8.GetString(FinalData);
            }
            catch
            {
                // if exception occurs return empty string.
                return chave;
            }
        }
    }   
}
