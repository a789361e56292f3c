/*
 * Encrypts a sample string through Enterprise Library's Cryptographer with a named symmetric
 * provider, prints the ciphertext, then decrypts and prints it.
 */
using System;

namespace EntLibDPAPI
{
    class Program
    {
        static void Main(string[] args)
        {
            string text = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.EncryptSymmetric("RC2CryptoServiceProvider", "Sample_User");

            Console.WriteLine("密文:" + text);
            Console.WriteLine("------------------------------------------------");

            // Uses the same provider name as the encryption call so that call's output can be
            // reversed.
            text = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.DecryptSymmetric("RC2CryptoServiceProvider",text);

            Console.WriteLine("原文:" + text);
        }
    }
}
