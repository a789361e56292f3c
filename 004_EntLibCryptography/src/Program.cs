/*
 * Hashes a fixed string with the configured SHA384 hash provider, prints the hash, then checks the
 * plaintext against it and prints the outcome.
 */
using System;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;

namespace EntLibCryptography
{
    class Program
    {
        static void Main(string[] args)
        {
            //哈唏运算
            //SHA384CryptoServiceProvider，哈唏算法的程序实现，先注册后使用
            string hash = Cryptographer.CreateHash("SHA384CryptoServiceProvider", "SensitiveData");
            Console.WriteLine(hash);
            Console.WriteLine("-----------------------------");
            // The provider name must match the one used for CreateHash, or the comparison cannot
            // match.
            bool compareOk = Cryptographer.CompareHash("SHA384CryptoServiceProvider", "SensitiveData", hash);
            if (compareOk)
            {
                Console.WriteLine("正确");
            }
            else
            {
                Console.WriteLine("错误");
            }
        }
    }
}
