// Stand-in for the product's update server, which can't be had: a small HTTP server on 127.0.0.1 that serves
// what appupdatercore fetches, built from a content folder (catalog.xml plus the files it names):
//   /key                  the protected public key   <xml-stream hash="sig">hex key</xml-stream>
//   /master               MasterUpdateRecord: each build's ID and update URL (signed)
//   /build/<id>           Application_Update: the build's patch, its chunk hashes and URLs (signed)
//   /chunk/<id>/<n>       the n-th chunk of the build's patch file
//   /rules/<id>           Rule_Master: the build's rule zips (signed)
//   /billboards/<id>      Billboard_Master: the build's billboard zips (signed)
//   /files/<name>         a file of the content folder (rule and billboard zips)
// Records are made and signed on each request from the files as they are then.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace updateserver
{
    public class UpdateServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly string _content;
        private readonly Signer _signer;

        public string BaseUrl { get; private set; }

        public UpdateServer(int port, string contentFolder, Signer signer)
        {
            _content = contentFolder;
            _signer = signer;
            BaseUrl = "http://127.0.0.1:" + port;
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            try
            {
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
                byte[] body = Route(path);
                context.Response.StatusCode = body == null ? 404 : 200;
                body = body ?? new byte[0];
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("updateserver: " + context.Request.Url + ": " + e.Message);
                context.Response.StatusCode = 500;
            }
            finally
            {
                context.Response.Close();
            }
        }

        private byte[] Route(string[] path)
        {
            XElement build = path.Length > 1 ? Builds().FirstOrDefault(b => (string)b.Attribute("id") == path[1]) : null;
            switch (path[0])
            {
                case "key": return Text(_signer.ProtectedPublicKey());
                case "master": return Signed(new XElement("MasterUpdateRecord", new XElement("RecordList",
                    Builds().Select(b => new XElement("Record", new XElement("BuildID", (string)b.Attribute("id")), new XElement("Url", Url("build", (string)b.Attribute("id"))))))));
                case "build": return build == null ? null : Signed(new XElement("Application_Update", new XElement("Applications", ApplicationData(build))));
                case "chunk": return build == null ? null : Chunk(build, int.Parse(path[2]));
                case "rules": return build == null ? null : Signed(new XElement("Rule_Master", new XElement("rules",
                    build.Elements("rule").Select(r => new XElement("Rule_Info", new XAttribute("hash", FileHash((string)r.Attribute("zip"))), new XAttribute("order", (string)r.Attribute("order") ?? "0"),
                        new XElement("url", Url("files") + "/"), new XElement("zipfile_name", (string)r.Attribute("zip")), new XElement("dll_name", (string)r.Attribute("dll")),
                        new XElement("class_name", (string)r.Attribute("class")), new XElement("xml_in", r.Value))))));
                case "billboards": return build == null ? null : Signed(new XElement("Billboard_Master", new XElement("billboards",
                    build.Elements("billboard").Select(b => new XElement("Billboard_Info", new XAttribute("hash", FileHash((string)b.Attribute("zip"))),
                        new XElement("lang", (string)b.Attribute("lang")), new XElement("zipfile_name", (string)b.Attribute("zip")),
                        new XElement("url", Url("files") + "/"), new XElement("html_file_name", (string)b.Attribute("html")))))));
                case "files": return path.Length > 1 && File.Exists(ContentFile(path[1])) ? File.ReadAllBytes(ContentFile(path[1])) : null;
                default: return null;
            }
        }

        private XElement[] Builds()
        {
            return XDocument.Load(Path.Combine(_content, "catalog.xml")).Root.Elements("build").ToArray();
        }

        private XElement ApplicationData(XElement build)
        {
            string id = (string)build.Attribute("id");
            byte[] patch = File.ReadAllBytes(ContentFile((string)build.Attribute("patch")));
            int chunkSize = (int)build.Attribute("chunkSize");
            var data = new XElement("Application_Data", new XElement("BuildID", id),
                build.Elements("os").Select(o => new XElement("OS", o.Value)),
                build.Elements("language").Select(l => new XElement("Language", l.Value)),
                new XElement("PatchFilename", (string)build.Attribute("patch")),
                new XElement("FileSize", patch.Length),
                new XElement("ChunkSize", chunkSize),
                new XElement("ChunkUrl", Url("chunk", id) + "/{0}"),
                new XElement("Chunks", Enumerable.Range(0, (patch.Length + chunkSize - 1) / chunkSize)
                    .Select(i => new XElement("Chunk", new XAttribute("hash", Hash(patch.Skip(i * chunkSize).Take(chunkSize).ToArray()))))));
            if (build.Elements("rule").Any()) data.Add(new XElement("RulesUrl", Url("rules", id)));
            if (build.Elements("billboard").Any()) data.Add(new XElement("BillboardsUrl", Url("billboards", id)));
            return data;
        }

        private byte[] Chunk(XElement build, int index)
        {
            byte[] patch = File.ReadAllBytes(ContentFile((string)build.Attribute("patch")));
            int chunkSize = (int)build.Attribute("chunkSize");
            return index * chunkSize >= patch.Length ? null : patch.Skip(index * chunkSize).Take(chunkSize).ToArray();
        }

        private string ContentFile(string name)
        {
            return Path.Combine(_content, Path.GetFileName(name));
        }

        private string FileHash(string name)
        {
            return Hash(File.ReadAllBytes(ContentFile(name)));
        }

        private static string Hash(byte[] data)
        {
            using (SHA512 sha = SHA512.Create())
            {
                return Signer.Hex(sha.ComputeHash(data));
            }
        }

        private string Url(params string[] segments)
        {
            return BaseUrl + "/" + string.Join("/", segments.Select(Uri.EscapeDataString));
        }

        private byte[] Signed(XElement record)
        {
            record.SetAttributeValue("hash", "false");
            return Text(_signer.SignRecord(record.ToString(SaveOptions.DisableFormatting)));
        }

        private static byte[] Text(string text)
        {
            return new UTF8Encoding(false).GetBytes(text);
        }
    }
}
