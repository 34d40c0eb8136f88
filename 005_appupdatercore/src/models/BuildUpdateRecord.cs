using System.Collections.Generic;
using System.Xml;
using appupdatercore.utility;

namespace appupdatercore.models
{
	/// <summary>
	/// A build's update, read from an Application_Data node of the signed Application_Update record:
	/// &lt;Application_Data&gt;&lt;BuildID/&gt;&lt;OS/&gt;...&lt;Language/&gt;...&lt;PatchFilename/&gt;&lt;FileSize/&gt;&lt;ChunkSize/&gt;
	/// &lt;ChunkUrl&gt;url with {0} for the chunk index&lt;/ChunkUrl&gt;&lt;Chunks&gt;&lt;Chunk hash="SHA-512"/&gt;...&lt;/Chunks&gt;
	/// &lt;RulesUrl/&gt;&lt;BillboardsUrl/&gt;&lt;/Application_Data&gt;. No OS or Language element matches any.
	/// </summary>
	public class BuildUpdateRecord
	{
		private string _chunkUrl;

		public string BuildID { get; private set; }
		public List<string> OperatingSystems { get; private set; }
		public List<string> Languages { get; private set; }
		public string PatchFilename { get; private set; }
		public long FileSize { get; private set; }
		public int ChunkSize { get; private set; }
		public FileChunk[] Chunks { get; private set; }
		public string RulesUrl { get; private set; }
		public string BillboardsUrl { get; private set; }

		public bool ReadyToInstall { get; set; }
		public List<BuildUpdateRule> Rules { get; private set; }
		public List<Billboard> Billboards { get; private set; }
		public object BillboardSyncRoot { get; private set; }

		private BuildUpdateRecord()
		{
			OperatingSystems = new List<string>();
			Languages = new List<string>();
			Chunks = new FileChunk[0];
			Rules = new List<BuildUpdateRule>();
			Billboards = new List<Billboard>();
			BillboardSyncRoot = new object();
		}

		public static BuildUpdateRecord CreateFromXml(XmlNode node, XmlNamespaceManager ns)
		{
			BuildUpdateRecord record = new BuildUpdateRecord();
			record.BuildID = XmlUtility.GetXmlChildNodeText(node, "BuildID", ns);
			foreach (XmlNode os in node.SelectNodes("OS", ns)) record.OperatingSystems.Add(os.InnerText.Trim());
			foreach (XmlNode language in node.SelectNodes("Language", ns)) record.Languages.Add(language.InnerText.Trim());
			record.PatchFilename = XmlUtility.GetXmlChildNodeText(node, "PatchFilename", ns);
			record.FileSize = XmlUtility.GetXmlChildNodeInt64(node, "FileSize", ns, 0);
			record.ChunkSize = XmlUtility.GetXmlChildNodeInt32(node, "ChunkSize", ns, 0);
			record._chunkUrl = XmlUtility.GetXmlChildNodeText(node, "ChunkUrl", ns);
			List<FileChunk> chunks = new List<FileChunk>();
			foreach (XmlNode chunk in node.SelectNodes("Chunks/Chunk", ns))
			{
				chunks.Add(new FileChunk(XmlUtility.GetXmlAttributeText(chunk, "hash", "")));
			}
			record.Chunks = chunks.ToArray();
			record.RulesUrl = XmlUtility.GetXmlChildNodeText(node, "RulesUrl", ns);
			record.BillboardsUrl = XmlUtility.GetXmlChildNodeText(node, "BillboardsUrl", ns);
			return record;
		}

		/// <summary>A record for the simulated UI (-debugui): one empty chunk, nothing to fetch.</summary>
		public static BuildUpdateRecord CreateDebug()
		{
			BuildUpdateRecord record = new BuildUpdateRecord();
			record.BuildID = "debug";
			record.PatchFilename = "debug.exe";
			record.ChunkSize = 1;
			record.Chunks = new[] { new FileChunk("") };
			return record;
		}

		public bool Match(BuildIdentifier build, string os, string language)
		{
			bool buildMatches = BuildID == build.ID || BuildID == build.ExtractHintFromID();
			bool osMatches = OperatingSystems.Count == 0 || OperatingSystems.Contains(os);
			bool languageMatches = Languages.Count == 0 || Languages.Contains(language);
			return buildMatches && osMatches && languageMatches;
		}

		/// <summary>Logs when the chunks do not cover the file size exactly.</summary>
		public void CheckAndLogSizingErrors()
		{
			long covered = (long)Chunks.Length * ChunkSize;
			if (ChunkSize <= 0 || covered < FileSize || covered - ChunkSize >= FileSize)
			{
				Logger.Instance.Error("Update record " + PatchFilename + ": " + Chunks.Length + " chunks of " + ChunkSize + " bytes do not cover " + FileSize + " bytes");
			}
		}

		public string GetChunkUrl(int index)
		{
			return string.Format(_chunkUrl, index);
		}

		public void SortRules()
		{
			Rules.Sort((a, b) => a.Order.CompareTo(b.Order));
		}
	}
}
