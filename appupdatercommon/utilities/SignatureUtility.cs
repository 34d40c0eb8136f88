using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace appupdatercommon.utilities
{
    /// <summary>
    /// Signed XML records and file hashes. A record carries, in an attribute of its root tag, the hex RSA
    /// signature over the SHA-512 of the record's UTF-8 text with that attribute's value replaced by a
    /// placeholder. A file hash is the hex SHA-512 of the file's bytes.
    /// </summary>
    public static class SignatureUtility
    {
        public static bool ValidateSignatureFromXml(string xml, string rootTag, string publicKeyXml, string signatureAttribute, string placeholder, out string error)
        {
            error = null;
            try
            {
                XmlDocument doc = new XmlDocument { XmlResolver = null };
                doc.LoadXml(xml);
                XmlElement root = doc.DocumentElement;
                if (root == null || root.Name != rootTag)
                {
                    error = "Root tag " + rootTag + " not found.";
                    return false;
                }

                string signatureHex = root.GetAttribute(signatureAttribute);
                if (string.IsNullOrEmpty(signatureHex) || signatureHex == placeholder)
                {
                    error = "No signature in " + rootTag + "@" + signatureAttribute + ".";
                    return false;
                }

                string signedText = xml.Replace(signatureAttribute + "=\"" + signatureHex + "\"", signatureAttribute + "=\"" + placeholder + "\"");
                byte[] hash = ContentValidationUtility.ComputeSHA512Hash(new UTF8Encoding(false).GetBytes(signedText));
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(publicKeyXml);
                    if (rsa.VerifyHash(hash, CryptoConfig.MapNameToOID("SHA512"), ContentValidationUtility.HexStringToByteArray(signatureHex)))
                    {
                        return true;
                    }
                }
                error = "Signature of " + rootTag + " does not match.";
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            return false;
        }

        public static bool ValidateFileHash(byte[] content, string hashHex)
        {
            if (content == null || string.IsNullOrEmpty(hashHex)) return false;
            return string.Equals(ContentValidationUtility.ToHex(ContentValidationUtility.ComputeSHA512Hash(content)), hashHex.Trim(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// An OpenSSL RSA public key (PEM or its Base64 body: SubjectPublicKeyInfo or RSAPublicKey DER) as
        /// .NET's RSA key XML. <paramref name="exponent"/> is the public exponent in hex.
        /// </summary>
        public static string OpenSslKeyToXml(string key, out string exponent)
        {
            string body = Regex.Replace(key, "-----[^-]+-----|\\s", "");
            using (var reader = new BinaryReader(new MemoryStream(Convert.FromBase64String(body))))
            {
                ReadHeader(reader, 0x30);
                bool keyInfo = reader.ReadByte() == 0x30;
                reader.BaseStream.Position--;
                if (keyInfo)
                {
                    // SubjectPublicKeyInfo: skip the algorithm, open the BIT STRING (one byte of unused bits).
                    int algorithmLength = ReadHeader(reader, 0x30);
                    reader.ReadBytes(algorithmLength);
                    ReadHeader(reader, 0x03);
                    reader.ReadByte();
                    ReadHeader(reader, 0x30);
                }
                byte[] modulus = ReadInteger(reader);
                byte[] exp = ReadInteger(reader);
                exponent = ContentValidationUtility.ToHex(exp);
                using (var rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(new RSAParameters { Modulus = modulus, Exponent = exp });
                    return rsa.ToXmlString(false);
                }
            }
        }

        private static int ReadHeader(BinaryReader reader, byte tag)
        {
            if (reader.ReadByte() != tag) throw new FormatException("Unexpected DER tag in public key.");
            int length = reader.ReadByte();
            if ((length & 0x80) != 0)
            {
                int count = length & 0x7f;
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | reader.ReadByte();
            }
            return length;
        }

        private static byte[] ReadInteger(BinaryReader reader)
        {
            byte[] value = reader.ReadBytes(ReadHeader(reader, 0x02));
            int skip = 0;
            while (skip < value.Length - 1 && value[skip] == 0) skip++;
            byte[] trimmed = new byte[value.Length - skip];
            Array.Copy(value, skip, trimmed, 0, trimmed.Length);
            return trimmed;
        }
    }
}
