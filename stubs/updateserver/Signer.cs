// Part of the stand-in for the update server (see UpdateServer.cs): the signing keys. No product key is used:
// a self-signed certificate made here with openssl anchors a record-signing RSA key made here.
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace updateserver
{
    public class Signer
    {
        public const string StoreName = "PelviMex, Inc.";

        private readonly RSACryptoServiceProvider _certificateKey;
        private readonly RSACryptoServiceProvider _recordKey = new RSACryptoServiceProvider(2048);

        public X509Certificate2 Certificate { get; private set; }

        /// <summary>The certificate (PEM) and its private key (PEM), e.g. to sign installers with.</summary>
        public string CertificateFile { get; private set; }
        public string KeyFile { get; private set; }

        /// <summary>Makes the certificate and its key in <paramref name="folder"/> with openssl.</summary>
        public Signer(string folder)
        {
            Directory.CreateDirectory(folder);
            string key = KeyFile = Path.Combine(folder, "signer.key"), cert = CertificateFile = Path.Combine(folder, "signer.crt"), pfx = Path.Combine(folder, "signer.pfx");
            // Each signer has a name of its own, so that signers of runs side by side trust their own certificates.
            OpenSsl("req -x509 -newkey rsa:2048 -nodes -days 2 -subj \"/CN=Update server stand-in " + Guid.NewGuid().ToString("N") + "\" -keyout \"" + key + "\" -out \"" + cert + "\"");
            OpenSsl("pkcs12 -export -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1 -passout pass: -inkey \"" + key + "\" -in \"" + cert + "\" -out \"" + pfx + "\"");
            Certificate = new X509Certificate2(pfx, "", X509KeyStorageFlags.Exportable);
            _certificateKey = (RSACryptoServiceProvider)Certificate.PrivateKey;
        }

        private static string OpenSsl(string arguments)
        {
            var info = new ProcessStartInfo("openssl", arguments) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
            using (Process process = Process.Start(info))
            {
                string output = process.StandardOutput.ReadToEnd();
                string error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException("openssl " + arguments + ": " + error);
                return output;
            }
        }

        /// <summary>
        /// Puts the certificate (without its key) in the machine's store the updater trusts, and makes it a trusted
        /// root for Mono's chain checks (its hashed trust folder), so that Verify() passes.
        /// </summary>
        public void Trust()
        {
            File.Copy(CertificateFile, RootFile(), true);
            var store = new X509Store(StoreName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(new X509Certificate2(Certificate.RawData));
            store.Close();
        }

        /// <summary>Takes the certificate out of the store and the trusted roots again.</summary>
        public void Distrust()
        {
            File.Delete(RootFile());
            var store = new X509Store(StoreName, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Remove(new X509Certificate2(Certificate.RawData));
            store.Close();
        }

        private string RootFile()
        {
            string hash = OpenSsl("x509 -noout -subject_hash -in \"" + CertificateFile + "\"").Trim();
            string roots = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ".mono", "new-certs", "Trust");
            Directory.CreateDirectory(roots);
            return Path.Combine(roots, hash + ".0");
        }

        /// <summary>The record-signing public key, as hex DER, signed by the certificate's key.</summary>
        public string ProtectedPublicKey()
        {
            string keyHex = Hex(PublicKeyDer());
            string plain = "<xml-stream hash=\"false\">" + keyHex + "</xml-stream>";
            return plain.Replace("hash=\"false\"", "hash=\"" + Hex(Sign(_certificateKey, plain)) + "\"");
        }

        /// <summary>The record's text with the signature of its text (its hash="false" in place) in the hash attribute.</summary>
        public string SignRecord(string recordWithHashFalse)
        {
            return recordWithHashFalse.Replace("hash=\"false\"", "hash=\"" + Hex(Sign(_recordKey, recordWithHashFalse)) + "\"");
        }

        private static byte[] Sign(RSACryptoServiceProvider key, string text)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return key.SignHash(sha.ComputeHash(new UTF8Encoding(false).GetBytes(text)), CryptoConfig.MapNameToOID("SHA512"));
            }
        }

        /// <summary>RSAPublicKey DER: SEQUENCE { INTEGER modulus, INTEGER exponent }.</summary>
        private byte[] PublicKeyDer()
        {
            RSAParameters p = _recordKey.ExportParameters(false);
            byte[] body = Concat(Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent)));
            return Der(0x30, body);
        }

        private static byte[] Unsigned(byte[] value)
        {
            return value[0] >= 0x80 ? Concat(new byte[] { 0 }, value) : value;
        }

        private static byte[] Der(byte tag, byte[] content)
        {
            byte[] length = content.Length < 0x80 ? new[] { (byte)content.Length }
                : content.Length < 0x100 ? new byte[] { 0x81, (byte)content.Length }
                : new byte[] { 0x82, (byte)(content.Length >> 8), (byte)content.Length };
            return Concat(new[] { tag }, length, content);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            var stream = new MemoryStream();
            foreach (byte[] part in parts) stream.Write(part, 0, part.Length);
            return stream.ToArray();
        }

        public static string Hex(byte[] bytes)
        {
            var sb = new StringBuilder();
            foreach (byte b in bytes) sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
