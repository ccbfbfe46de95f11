/*
 * Encrypts and decrypts text and files with AES-256-CBC in two formats. encryptText and
 * decryptText work as a pair on a self-contained Base64 string. encryptFileToFile writes a salted
 * binary file that decryptFileToText reads back, and both use OpenSslAes so they derive the same
 * key and IV from the key string and the stored salt. decryptFileToText can also read a file
 * holding encryptText's Base64 output when it is passed EncryptionAlgo.DOTNETAES.
 */
using Microsoft.Extensions.Configuration;
using System.Security.Cryptography;
using System;
using System.IO;
using System.Text;

namespace WebApi.Helpers
{
    public interface IEncryptionHelper
    {
        string decryptFileToText(string source, string encryptionKey, string encAlgo = EncryptionAlgo.OPENSSL);

        string encryptFileToFile(string inputFile, string outputFile, string encryptionKey);

        string encryptText(string input, string encryptionKey);

        string decryptText(string input, string encryptionKey);

    }


    public static class EncryptionAlgo
    {
        public const string OPENSSL = "openssl";
        public const string DOTNETAES = "dotnetaes";
    }


    /// <summary>
    /// Text is Base64 of a random IV and the AES-256-CBC cipher, keyed by SHA-256 of the key;
    /// files use the layout of "openssl enc -aes-256-cbc -pbkdf2".
    /// </summary>
    public class EncryptionHelper : IEncryptionHelper
    {
        /// <summary>
        /// Both file directions must use this count; a file written with another count does not
        /// decrypt correctly.
        /// </summary>
        private const int Pbkdf2Iterations = 10000;

        public string encryptText(string input, string encryptionKey)
        {
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(encryptionKey));
            // Aes.Create makes a fresh random IV, so equal inputs give different output; with the
            // default PKCS7 padding, a 5-byte input gives 16 cipher bytes, 32 bytes with the IV
            // and 44 Base64 characters.
            return Convert.ToBase64String([.. aes.IV, .. aes.EncryptCbc(Encoding.UTF8.GetBytes(input), aes.IV)]);
        }

        public string decryptText(string input, string encryptionKey)
        {
            byte[] data = Convert.FromBase64String(input);
            using var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(encryptionKey));
            // The first 16 bytes are the IV and the rest is the cipher; a wrong key usually fails
            // the padding check with a CryptographicException.
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), data.AsSpan(0, 16)));
        }

        public string encryptFileToFile(string inputFile, string outputFile, string encryptionKey)
        {
            byte[] salt = RandomNumberGenerator.GetBytes(8);
            using var aes = OpenSslAes(encryptionKey, salt);
            byte[] cipher = aes.EncryptCbc(File.ReadAllBytes(inputFile), aes.IV);
            using var stream = File.Create(outputFile);
            // Only the salt follows the header; the IV is not stored because it is derived again
            // from the key and salt.
            stream.Write(Encoding.ASCII.GetBytes("Salted__"));
            stream.Write(salt);
            stream.Write(cipher);
            return outputFile;
        }

        public string decryptFileToText(string source, string encryptionKey, string encAlgo = EncryptionAlgo.OPENSSL)
        {
            if (encAlgo == EncryptionAlgo.DOTNETAES)
            {
                return decryptText(File.ReadAllText(source), encryptionKey);
            }
            byte[] data = File.ReadAllBytes(source);
            using var aes = OpenSslAes(encryptionKey, data[8..16]);
            return Encoding.UTF8.GetString(aes.DecryptCbc(data.AsSpan(16), aes.IV));
        }

        /// <summary>
        /// Key and IV from PBKDF2-HMAC-SHA256 of the key and salt, as openssl's -pbkdf2 makes them.
        /// </summary>
        private static Aes OpenSslAes(string encryptionKey, byte[] salt)
        {
            byte[] keyIv = Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(encryptionKey), salt, Pbkdf2Iterations, HashAlgorithmName.SHA256, 48);
            var aes = Aes.Create();
            aes.Key = keyIv[..32];
            aes.IV = keyIv[32..];
            return aes;
        }
    }
}
