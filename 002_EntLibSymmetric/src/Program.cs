/*
 * Encrypts a fixed string with an Enterprise Library symmetric provider, prints the ciphertext,
 * then decrypts it with the same provider and prints the result.
 */
using System;

namespace EntLibSymmetric
{
    class Program
    {
        static void Main(string[] args)
        {
            string sResult;

            // The provider name must match a symmetric provider entry in the application's
            // configuration.
            sResult = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.EncryptSymmetric(
                                "DPAPI Symmetric Crypto Provider",
                                "SensitiveData");
            Console.WriteLine("密文:" + sResult);
            Console.WriteLine("------------------------------------------------");

            // Decryption uses the same provider name so the ciphertext can be recovered.
            sResult = Microsoft.Practices.EnterpriseLibrary.Security.Cryptography.Cryptographer.DecryptSymmetric(
                               "DPAPI Symmetric Crypto Provider",
                               sResult);
            Console.WriteLine("原文:" + sResult);
        }
    }
}
