using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using appupdatercommon.utilities;
using appupdatercore.utility;
using appupdaterrules;

namespace appupdatercore.models
{
	/// <summary>
	/// What one run of the updater is asked to do: the function and the builds it names on the command line
	/// (or the installed applications from the registry), and the options around it.
	/// </summary>
	public class ExecutionRequest
	{
		public enum PrimaryFunction
		{
			UnSpecified,
			CheckForUpdates,
			DownloadAndInstall,
			UpdateInstalledApplications,
			CrashSoUpdate,
			AULauncherUACCallback,
			DebugUI
		}

		private CommandLineManager _clm;
		private Prompts _prompts;
		private Dictionary<string, string> _proxySettings;
		private Dictionary<string, string> _viewOptions;

		public PrimaryFunction Function { get; private set; }
		public string PrimaryFunctionCommandLineArgument { get; private set; }
		public BuildIdentifier[] Builds { get; private set; }

		public bool VisibleUI { get; private set; }
		public bool MultipleInstanceCheck { get; private set; }
		public bool CheckRunAgain { get; private set; }
		public bool ExecuteRules { get; private set; }
		public bool ShowBillboards { get; private set; }
		public bool ArchiveUpdates { get; private set; }
		public bool Terminate { get; private set; }
		public bool RequirePatchCertificateCheck { get; private set; }
		public bool RequireRuleCertificateCheck { get; private set; }
		public string InstallCertGroup { get; private set; }
		public string AULauncherPath { get; private set; }

		private ExecutionRequest()
		{
			Builds = new BuildIdentifier[0];
		}

		/// <summary>
		/// -c/-d/-i take a build ID, -h/-r a hint; -x, -debugui and a run with options but no function take the
		/// installed applications; -auluac takes the launcher's path.
		/// </summary>
		public static ExecutionRequest Create(CommandLineManager clm, string language)
		{
			ExecutionRequest request = new ExecutionRequest { _clm = clm };

			request.VisibleUI = request.Has("show") && !request.Has("silent");
			request.MultipleInstanceCheck = !request.Has("dmic");
			request.CheckRunAgain = request.Has("check-run-again");
			// -managed skips the requirement checks (the rules) of a managed environment.
			request.ExecuteRules = !request.Has("managed");
			request.ShowBillboards = request.Has("billboard");
			request.ArchiveUpdates = request.Has("archive");
			request.Terminate = request.Has("terminate");
			// The installer's and the rule DLL's signatures are always checked.
			request.RequirePatchCertificateCheck = true;
			request.RequireRuleCertificateCheck = true;
			request.InstallCertGroup = request.Argument("cert-install");
			request.AULauncherPath = request.Argument("aulauncher-uac-callback");
			request._prompts = request.ParsePrompts();
			request._proxySettings = ParsePairs(request.Argument("proxy"));
			request._viewOptions = ParsePairs(request.Argument("viewopts"));

			if (request.Has("debugpause"))
			{
				MessageBox.Show("Attach the debugger now, then press OK.", "appupdater");
			}

			string name = request.Argument("name") ?? "";
			string path = request.Argument("path") ?? "";
			CommandLineOption given;
			if ((given = request.Given("check", "download", "install")) != null)
			{
				request.Function = given.LongName == "check" ? PrimaryFunction.CheckForUpdates : PrimaryFunction.DownloadAndInstall;
				request.Builds = new[] { BuildIdentifier.CreateFromBuildID(given.Argument, name, path) };
			}
			else if ((given = request.Given("hint", "relative")) != null)
			{
				request.Function = given.LongName == "hint" ? PrimaryFunction.CheckForUpdates : PrimaryFunction.DownloadAndInstall;
				request.Builds = new[] { BuildIdentifier.CreateFromHintID(given.Argument, name, path) };
			}
			else if ((given = request.Given("aulauncher-uac-callback")) != null)
			{
				request.Function = PrimaryFunction.AULauncherUACCallback;
			}
			else
			{
				given = request.Given("crashsoupdate", "debugui");
				request.Function = given == null ? PrimaryFunction.UpdateInstalledApplications
					: given.LongName == "crashsoupdate" ? PrimaryFunction.CrashSoUpdate : PrimaryFunction.DebugUI;
				request.Builds = InstalledApplicationManager.LoadInstalledApplications(language);
			}
			request.PrimaryFunctionCommandLineArgument = given == null ? "" : ("-" + given.LongName + " " + given.Argument).Trim();
			return request;
		}

		private bool Has(string option)
		{
			return _clm.GetGivenOptionFromString(option) != null;
		}

		private string Argument(string option)
		{
			CommandLineOption given = _clm.GetGivenOptionFromString(option);
			return given == null ? null : given.Argument;
		}

		private CommandLineOption Given(params string[] options)
		{
			return options.Select(o => _clm.GetGivenOptionFromString(o)).FirstOrDefault(o => o != null);
		}

		/// <summary>-prompts Select,Download,... names the prompts; -auto asks none; -prompt and -precheck add the no-update and failure prompts.</summary>
		private Prompts ParsePrompts()
		{
			Prompts prompts = Prompts.Default;
			string list = Argument("prompts");
			if (list != null)
			{
				prompts = 0;
				foreach (string item in list.Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries))
				{
					prompts |= (Prompts)Enum.Parse(typeof(Prompts), item.Trim(), true);
				}
			}
			if (Has("automate")) prompts = 0;
			if (Has("prompt")) prompts |= Prompts.NoUpdate;
			if (Has("precheck")) prompts |= Prompts.RulesFailure;
			return prompts;
		}

		/// <summary>"Key=Value;Key=Value" as a dictionary with case-insensitive keys.</summary>
		private static Dictionary<string, string> ParsePairs(string text)
		{
			var pairs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			foreach (string pair in (text ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int equals = pair.IndexOf('=');
				if (equals > 0) pairs[pair.Substring(0, equals).Trim()] = pair.Substring(equals + 1).Trim();
			}
			return pairs;
		}

		public bool ShouldPrompt(Prompts prompt)
		{
			return (_prompts & prompt) != 0;
		}

		private IEnumerable<BuildUpdateRule> RulesOfSelectedBuilds()
		{
			return Builds.Where(b => b.SelectedForInstall && b.HasUpdateRecord).SelectMany(b => b.UpdateRecord.Rules);
		}

		public bool DidAllRulesPass()
		{
			return RulesOfSelectedBuilds().All(r => r.GetExitCode() == MeldanixExitCode.Success);
		}

		public MeldanixExitCode GetFirstRuleFailureCode()
		{
			return RulesOfSelectedBuilds().Select(r => r.GetExitCode()).FirstOrDefault(c => c != MeldanixExitCode.Success);
		}

		public int GetBuildUpdatesReadyToDownloadCount()
		{
			return Builds.Count(b => b.SelectedForInstall && b.HasUpdateRecord);
		}

		public bool ContainsBuildUpdateWithPatchFilenameWithoutExtension(string name)
		{
			return Builds.Any(b => b.HasUpdateRecord && string.Equals(System.IO.Path.GetFileNameWithoutExtension(b.UpdateRecord.PatchFilename), name, StringComparison.OrdinalIgnoreCase));
		}

		public string GetProxySetting(string key, string otherwise)
		{
			string value;
			return _proxySettings.TryGetValue(key, out value) ? value : otherwise;
		}

		public bool GetProxySettingBool(string key, bool otherwise)
		{
			bool value;
			return bool.TryParse(GetProxySetting(key, null), out value) ? value : otherwise;
		}

		public int GetProxySettingInt32(string key, int otherwise)
		{
			int value;
			return int.TryParse(GetProxySetting(key, null), out value) ? value : otherwise;
		}

		public string GetViewOption(string key, string otherwise)
		{
			string value;
			return _viewOptions.TryGetValue(key, out value) ? value : otherwise;
		}
	}
}
