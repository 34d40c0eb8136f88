using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace appupdatercommon.utilities
{
    /// <summary>Certificates of signed files and certificate stores, SHA-512 hashes and hex text.</summary>
    public static class ContentValidationUtility
    {
        /// <summary>The certificate that signed the file (Authenticode).</summary>
        public static X509Certificate2 LoadCertificateFromSignedFile(string path)
        {
            return new X509Certificate2(X509Certificate.CreateFromSignedFile(path));
        }

        public static bool FindCertificateInStore(string storeName, StoreLocation location, X509Certificate2 certificate)
        {
            X509Store store = new X509Store(storeName, location);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                return store.Certificates.Find(X509FindType.FindByThumbprint, certificate.Thumbprint, false).Count > 0;
            }
            finally
            {
                store.Close();
            }
        }

        public static void InstallCertificateToStore(string storeName, StoreLocation location, X509Certificate2 certificate)
        {
            X509Store store = new X509Store(storeName, location);
            store.Open(OpenFlags.ReadWrite);
            try
            {
                store.Add(certificate);
            }
            finally
            {
                store.Close();
            }
        }

        /// <summary>
        /// The certificate in the store whose RSA key made <paramref name="signature"/> over the SHA-512
        /// <paramref name="hash"/>, or null.
        /// </summary>
        public static X509Certificate2 FindCertificateInStoreUsingSHA512Signature(string storeName, StoreLocation location, byte[] hash, byte[] signature)
        {
            X509Store store = new X509Store(storeName, location);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    var rsa = certificate.PublicKey.Key as RSACryptoServiceProvider;
                    if (rsa != null && rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA512"), signature))
                    {
                        return certificate;
                    }
                }
                return null;
            }
            finally
            {
                store.Close();
            }
        }

        public static byte[] ComputeSHA512Hash(byte[] data)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return sha.ComputeHash(data);
            }
        }

        public static byte[] HexStringToByteArray(string hex)
        {
            hex = hex.Trim();
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        public static string ToHex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                sb.Append(b.ToString("x2"));
            }
            return sb.ToString();
        }
    }
}
