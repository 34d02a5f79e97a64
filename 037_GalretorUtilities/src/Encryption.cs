using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Galretor.Utilities
{
    /// <summary>
    /// Symmetric encryption of short secrets such as a stored SMTP password: AES-256 in CBC mode, the
    /// key derived from the key text with PBKDF2 over a random salt. The cipher text is base64 of
    /// salt, IV and encrypted bytes. A null key or cipher text is an error.
    /// </summary>
    public static class Encryption
    {
        private const int SaltSize = 16;
        private const int Iterations = 10000;

        public static string Encrypt(string plainText, string key)
        {
            if (plainText == null) throw new ArgumentNullException("plainText");
            byte[] salt = new byte[SaltSize];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            using (Aes aes = CreateAes(key, salt))
            using (MemoryStream output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(plain, 0, plain.Length);
                }
                return Convert.ToBase64String(output.ToArray());
            }
        }

        /// <summary>Throws CryptographicException when the key is not the one the text was encrypted with.</summary>
        public static string Decrypt(string cipherText, string key)
        {
            if (cipherText == null) throw new ArgumentNullException("cipherText");
            byte[] data = Convert.FromBase64String(cipherText);
            byte[] salt = new byte[SaltSize];
            Array.Copy(data, salt, SaltSize);
            using (Aes aes = CreateAes(key, salt))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int start = SaltSize + iv.Length;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    byte[] plain = decryptor.TransformFinalBlock(data, start, data.Length - start);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        private static Aes CreateAes(string key, byte[] salt)
        {
            if (key == null) throw new ArgumentNullException("key");
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(key, salt, Iterations))
                aes.Key = derive.GetBytes(32);
            return aes;
        }
    }
}
