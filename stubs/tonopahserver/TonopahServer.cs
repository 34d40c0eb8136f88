// Stand-in for the Tonopah server, which can't be had: a small HTTP server on 127.0.0.1 for the client stand-in
// (stubs/tonopahclientcsharp). GET serves the files of the content folder; a file that is XML (it begins with '<')
// is served signed with the server's key: <Signature>base64 RSA PKCS#1 SHA-512 of the UTF-8 document</Signature>
// is added as the root's last child, the form the client checks. POST accepts a multipart form upload (the S3 browser-upload form of the
// usage packets): the file part is stored in the uploads folder under the form's key, its fields beside it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace tonopahserver
{
    public sealed class TonopahServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string root;
        private readonly RSA key;
        private readonly Thread thread;

        public TonopahServer(int port, string contentFolder, RSA signingKey)
        {
            root = Path.GetFullPath(contentFolder);
            key = signingKey;
            BaseUrl = "http://127.0.0.1:" + port + "/";
            UploadFolder = Path.Combine(root, "uploads");
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public string BaseUrl { get; }

        /// <summary>Where uploaded files land: one file per upload, named after the form's key, plus key.fields.</summary>
        public string UploadFolder { get; }

        /// <summary>The document as the server serves it: signed with the server's key.</summary>
        public static string Sign(string xml, RSA signingKey)
        {
            byte[] signature = signingKey.SignData(Encoding.UTF8.GetBytes(xml), HashAlgorithmName.SHA512, RSASignaturePadding.Pkcs1);
            return xml.Insert(xml.LastIndexOf("</", StringComparison.Ordinal), "<Signature>" + Convert.ToBase64String(signature) + "</Signature>");
        }

        /// <summary>The public half of a key as PEM (PKCS#1 RSA PUBLIC KEY), the form the client loads.</summary>
        public static string PublicKeyPem(RSA signingKey)
        {
            RSAParameters p = signingKey.ExportParameters(false);
            byte[] der = Der(0x30, Concat(Der(0x02, Unsigned(p.Modulus)), Der(0x02, Unsigned(p.Exponent))));
            return "-----BEGIN RSA PUBLIC KEY-----\n" + Convert.ToBase64String(der, Base64FormattingOptions.InsertLineBreaks) + "\n-----END RSA PUBLIC KEY-----\n";
        }

        private static byte[] Unsigned(byte[] v) => v[0] >= 0x80 ? Concat(new byte[] { 0 }, v) : v;

        private static byte[] Concat(byte[] a, byte[] b)
        {
            var r = new byte[a.Length + b.Length];
            a.CopyTo(r, 0);
            b.CopyTo(r, a.Length);
            return r;
        }

        private static byte[] Der(byte tag, byte[] content)
        {
            int n = content.Length;
            byte[] len = n < 0x80 ? new[] { (byte)n } : n < 0x100 ? new byte[] { 0x81, (byte)n } : new byte[] { 0x82, (byte)(n >> 8), (byte)n };
            return Concat(Concat(new[] { tag }, len), content);
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    if (context.Request.HttpMethod == "POST")
                        Upload(context);
                    else
                        Get(context);
                }
                catch (Exception e)
                {
                    context.Response.StatusCode = 500;
                    Console.Error.WriteLine("tonopahserver: " + e.Message);
                }
                context.Response.Close();
            }
        }

        private void Get(HttpListenerContext context)
        {
            string path = Path.GetFullPath(Path.Combine(root, Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/')));
            if (!File.Exists(path))
            {
                context.Response.StatusCode = 404;
                return;
            }
            byte[] body = File.ReadAllBytes(path);
            if (body.Length > 0 && body[0] == '<')
            {
                context.Response.ContentType = "text/xml; charset=utf-8";
                body = Encoding.UTF8.GetBytes(Sign(Encoding.UTF8.GetString(body), key));
            }
            else
            {
                context.Response.ContentType = path.EndsWith(".txt", StringComparison.OrdinalIgnoreCase) ? "text/plain; charset=utf-8" : "application/octet-stream";
            }
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        private void Upload(HttpListenerContext context)
        {
            string type = context.Request.ContentType ?? "";
            int b = type.IndexOf("boundary=", StringComparison.Ordinal);
            if (!type.StartsWith("multipart/form-data", StringComparison.Ordinal) || b < 0)
            {
                context.Response.StatusCode = 400;
                return;
            }
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                context.Request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            var fields = new Dictionary<string, string>();
            byte[] file = null;
            byte[] boundary = Encoding.ASCII.GetBytes("--" + type.Substring(b + 9).Trim('"'));
            int at = IndexOf(body, boundary, 0);
            while (at >= 0)
            {
                int start = at + boundary.Length + 2; // past the boundary and its line end
                int next = IndexOf(body, boundary, start);
                if (next < 0)
                    break;
                int headEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), start);
                string head = Encoding.UTF8.GetString(body, start, headEnd - start);
                int n = head.IndexOf("name=\"", StringComparison.Ordinal) + 6;
                string name = head.Substring(n, head.IndexOf('"', n) - n);
                var content = new byte[next - 2 - (headEnd + 4)];
                Array.Copy(body, headEnd + 4, content, 0, content.Length);
                if (name == "file")
                    file = content;
                else
                    fields[name] = Encoding.UTF8.GetString(content);
                at = next;
            }
            if (file == null || !fields.ContainsKey("key"))
            {
                context.Response.StatusCode = 400;
                return;
            }
            string target = Path.Combine(UploadFolder, Path.GetFileName(fields["key"]));
            Directory.CreateDirectory(UploadFolder);
            File.WriteAllBytes(target, file);
            var lines = new StringBuilder();
            foreach (var f in fields)
                lines.Append(f.Key).Append('=').Append(f.Value).Append('\n');
            File.WriteAllText(target + ".fields", lines.ToString());
            context.Response.StatusCode = 204;
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (int i = from; i <= data.Length - pattern.Length; i++)
            {
                int k = 0;
                while (k < pattern.Length && data[i + k] == pattern[k])
                    k++;
                if (k == pattern.Length)
                    return i;
            }
            return -1;
        }

        public void Dispose()
        {
            listener.Stop();
            listener.Close();
        }
    }
}
