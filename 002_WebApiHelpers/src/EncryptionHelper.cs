using Microsoft.Extensions.Configuration;
using System.Security.Cryptography;

namespace WebApi.Helpers
{
    public interface IEncryptionHelper
    {
        /// <summary>
        /// Uses the OPENSSL scheme unless encAlgo names another value from EncryptionAlgo.
        /// </summary>
        string decryptFileToText(string source, string encryptionKey, string encAlgo = EncryptionAlgo.OPENSSL);

        string encryptFileToFile(string inputFile, string outputFile, string encryptionKey);

        string encryptText(string input, string encryptionKey);

        string decryptText(string input, string encryptionKey);

    }


    /// <summary>
    /// Values accepted as encAlgo to choose the decryption scheme.
    /// </summary>
    public static class EncryptionAlgo
    {
        public const string OPENSSL = "openssl";
        public const string DOTNETAES = "dotnetaes";
    }


}
