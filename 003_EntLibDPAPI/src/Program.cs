using System;

namespace EntLibDPAPI
{
    class Program
    {
        static void Main(string[] args)
        {
            // The name must match a symmetric provider configured for the application; the string
            // overload returns the ciphertext as Base64 text.
            string x = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.EncryptSymmetric("RC2CryptoServiceProvider", "Sample_User");

            Console.WriteLine("密文:" + x);
            Console.WriteLine("------------------------------------------------");

            // Decryption must use the same provider name and key as encryption.
            x = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.DecryptSymmetric("RC2CryptoServiceProvider",x);

            Console.WriteLine("原文:" + x);
        }
    }
}
