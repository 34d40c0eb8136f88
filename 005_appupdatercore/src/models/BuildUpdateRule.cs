using System;
using System.IO;
using System.Xml;
using appupdatercore.applicationworkers;
using appupdatercore.utility;
using appupdaterrules;

namespace appupdatercore.models
{
	/// <summary>
	/// A requirement an update has of the machine: a zipped DLL whose static IsRequirementMet(xmlIn, out xmlOut)
	/// the updater runs. Read from a Rule_Info node of the signed Rule_Master record:
	/// &lt;Rule_Info hash="zip's SHA-512" order="n"&gt;&lt;url/&gt;&lt;zipfile_name/&gt;&lt;dll_name/&gt;&lt;class_name/&gt;&lt;xml_in/&gt;&lt;/Rule_Info&gt;
	/// </summary>
	public class BuildUpdateRule
	{
		private BuildIdentifier _build;

		public static string DownloadRootFolder { get { return string.Format(@"{0}\MelvaTo\Update\Rules\", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)); } }

		public string Url { get; private set; }
		public string Signature { get; private set; }
		public string ZipFilename { get; private set; }
		public string DllFilename { get; private set; }
		public string ClassName { get; private set; }
		public string XmlMessageIn { get; private set; }
		public int Order { get; private set; }

		public string DownloadFolder { get { return string.Format("{0}{1}\\{2}", DownloadRootFolder, _build.TemporaryStorageUID, Path.GetFileNameWithoutExtension(ZipFilename)); } }
		public string DownloadZipPath { get { return DownloadFolder + "\\" + Path.GetFileName(ZipFilename); } }
		public string DownloadDllPath { get { return DownloadFolder + "\\" + DllFilename; } }

		public bool Downloaded { get; set; }
		public bool Validated { get; set; }
		public string ExecuteXmlOut { get; set; }
		public bool ExecutePassed { get; set; }
		public int ExecuteErrorCode { get; set; }

		/// <summary>Why the rule could not be downloaded or run, or Success.</summary>
		public MeldanixExitCode FailureCode { get; private set; }

		private BuildUpdateRule(BuildIdentifier build)
		{
			_build = build;
		}

		public static BuildUpdateRule CreateFromXml(BuildIdentifier build, XmlNode node, XmlNamespaceManager ns)
		{
			BuildUpdateRule rule = new BuildUpdateRule(build);
			rule.Signature = XmlUtility.GetXmlAttributeText(node, "hash", null);
			rule.Order = XmlUtility.GetXmlAttributeInt32(node, "order", 0);
			rule.ZipFilename = XmlUtility.GetXmlChildNodeText(node, "zipfile_name", ns);
			rule.Url = XmlUtility.GetXmlChildNodeText(node, "url", ns) + rule.ZipFilename;
			rule.DllFilename = XmlUtility.GetXmlChildNodeText(node, "dll_name", ns);
			rule.ClassName = XmlUtility.GetXmlChildNodeText(node, "class_name", ns);
			rule.XmlMessageIn = XmlUtility.GetXmlChildNodeText(node, "xml_in", ns) ?? "";
			return rule;
		}

		internal void SetFailure(ApplicationWorkerResult result)
		{
			Logger.Instance.Error("Rule " + ClassName + " failed: " + result);
			FailureCode = result.ExitCode;
			ExecutePassed = false;
		}

		/// <summary>The exit code this rule stands for: Success when it passed or has not run.</summary>
		public MeldanixExitCode GetExitCode()
		{
			if (FailureCode != MeldanixExitCode.Success) return FailureCode;
			if (ExecuteXmlOut == null || ExecutePassed) return MeldanixExitCode.Success;
			return ExecuteErrorCode != 0 ? (MeldanixExitCode)ExecuteErrorCode : MeldanixExitCode.RuleExecutionFailure;
		}
	}
}
