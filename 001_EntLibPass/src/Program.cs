/*
 * Encrypts a fixed string with an Enterprise Library symmetric provider, decrypts it back and
 * prints both results.
 */
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace EntLibPass
{
    class Program
    {
        static void Main(string[] args)
        {
            string encode = Cryptographer.EncryptSymmetric("RC2CryptoServiceProvider", "TalteLix");
            System.Console.WriteLine("密文:" + encode);
            System.Console.WriteLine("------------------------------------------------");
            // Uses the same provider name as the encryption call, so the same key reverses it.
            string word = Cryptographer.DecryptSymmetric("RC2CryptoServiceProvider", encode);
            System.Console.WriteLine("原文:" + word);

        }
    }
}
