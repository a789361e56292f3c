/*
 * Encrypts a fixed string with a named symmetric provider, prints the ciphertext, then decrypts it
 * with that same provider and prints the recovered text.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace EntLibKey
{
    class Program
    {
        static void Main(string[] args)
        {
            //加密
            string s = Cryptographer.EncryptSymmetric("RC2CryptoServiceProvider", "TalteLix");
            Console.WriteLine("密文:" + s);
            Console.WriteLine("------------------------------------------------");
            //解密
            s = Cryptographer.DecryptSymmetric("RC2CryptoServiceProvider", s);
            Console.WriteLine("原文:" + s); 
        }
    }
}
