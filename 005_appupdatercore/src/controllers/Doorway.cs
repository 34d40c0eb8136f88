using System.Windows.Forms;
using System.Web;

using appupdatercommon.utilities;
using appupdatercore.interfaces;
using appupdatercore.managers;
using appupdatercore.models;
using appupdatercore.utility;


namespace appupdatercore.controllers
{
	/// <summary>
	/// Key methods and references that may be overridden by client.
	/// </summary> 
	public class Doorway
	{
		private Doorway()
		{
		}

		static Doorway()
		{
			InstallAddSleep = 0;
		}
		
		/// <summary>
		/// Milliseconds to sleep between downloading compoents and installing them, useful for
		/// hackers who want to stow away their own installations while appupdater is working.
		/// </summary>
		public static int InstallAddSleep { get; set; }
		
		/// <summary>
		/// Parameters major to the execution of appupdater as passed in on the command line or
		/// otherwise overall instructive.
		/// </summary>
		public static ExecutionRequest ExecutionRequest
		{
			get
			{
				return ApplicationController.Instance.ExecutionRequest;
			}
		}
	}
}
