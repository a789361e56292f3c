// Stand-in for the Cryptography Application Block of Enterprise Library, which no package registry
// serves: the four members that the programs call, done with the framework's own cryptography.
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Security.Cryptography
{
    public static class Cryptographer
    {
        private const int SaltLength = 16;
        private const DataProtectionScope Scope = DataProtectionScope.CurrentUser;

        public static string EncryptSymmetric(string symmetricInstance, string plaintext)
        {
            byte[] data = Encoding.UTF8.GetBytes(plaintext);
            using (SymmetricAlgorithm algorithm = CreateSymmetric(symmetricInstance))
            {
                return Convert.ToBase64String(algorithm == null
                    ? ProtectedData.Protect(data, null, Scope)
                    : algorithm.IV.Concat(algorithm.CreateEncryptor().TransformFinalBlock(data, 0, data.Length)).ToArray());
            }
        }

        public static string DecryptSymmetric(string symmetricInstance, string ciphertextBase64)
        {
            byte[] data = Convert.FromBase64String(ciphertextBase64);
            using (SymmetricAlgorithm algorithm = CreateSymmetric(symmetricInstance))
            {
                if (algorithm == null)
                {
                    return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, null, Scope));
                }
                int ivLength = algorithm.BlockSize / 8;
                ICryptoTransform decryptor = algorithm.CreateDecryptor(algorithm.Key, data.Take(ivLength).ToArray());
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, ivLength, data.Length - ivLength));
            }
        }

        public static string CreateHash(string hashInstance, string plaintext)
        {
            byte[] salt = new byte[SaltLength];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            return Hash(hashInstance, plaintext, salt);
        }

        public static bool CompareHash(string hashInstance, string plaintext, string hashedText)
        {
            byte[] salt = Convert.FromBase64String(hashedText).Take(SaltLength).ToArray();
            return Hash(hashInstance, plaintext, salt) == hashedText;
        }

        private static string Hash(string hashInstance, string plaintext, byte[] salt)
        {
            using (HashAlgorithm algorithm = (HashAlgorithm)CryptoConfig.CreateFromName(Lookup("hashProviders", hashInstance)))
            {
                byte[] digest = algorithm.ComputeHash(salt.Concat(Encoding.UTF8.GetBytes(plaintext)).ToArray());
                return Convert.ToBase64String(salt.Concat(digest).ToArray());
            }
        }

        private static SymmetricAlgorithm CreateSymmetric(string symmetricInstance)
        {
            string name = Lookup("symmetricCryptoProviders", symmetricInstance);
            if (name == "DPAPI")
            {
                return null;
            }
            SymmetricAlgorithm algorithm = (SymmetricAlgorithm)CryptoConfig.CreateFromName(name);
            // The key file's place comes from the instance name in the application folder, and a
            // missing file is written with a new key, whereas Enterprise Library reads the path
            // from the provider's protectedKeyFilename setting.
            string keyFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, symmetricInstance + ".key");
            if (!File.Exists(keyFile))
            {
                File.WriteAllBytes(keyFile, ProtectedData.Protect(algorithm.Key, null, Scope));
            }
            algorithm.Key = ProtectedData.Unprotect(File.ReadAllBytes(keyFile), null, Scope);
            return algorithm;
        }

        private static string Lookup(string section, string instance)
        {
            // Provider names come from plain name/value sections, whereas Enterprise Library reads
            // typed providers from its securityCryptographyConfiguration section.
            string name = (ConfigurationManager.GetSection(section) as NameValueCollection)?[instance];
            if (name == null)
            {
                throw new ConfigurationErrorsException("'" + instance + "' is not configured in " + section);
            }
            return name;
        }
    }
}
