using appupdatercore.models;

namespace appupdatercore.v2
{
	/// <summary>
	/// The updater command's names for the functions of an <see cref="ExecutionRequest"/>.
	/// </summary>
	public static class AppUpdaterCommand
	{
		public static class Function
		{
			/// <summary>The unattended update (-crashsoupdate): checks, then downloads and installs without asking.</summary>
			public const ExecutionRequest.PrimaryFunction SILENT_INSTALL = ExecutionRequest.PrimaryFunction.CrashSoUpdate;
		}
	}
}
