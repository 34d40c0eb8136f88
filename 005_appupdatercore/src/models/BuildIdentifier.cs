/*
 * Identifies one build to be updated and carries its per-run state: a fresh storage GUID, whether
 * the user selected it, and the update URL and record that are filled in later. The three
 * factories differ only in where the ID comes from and whether an installed-application record is
 * attached. Each calls Init, which trims the names and takes an icon from the given executable,
 * falling back to the running executable's icon.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using appupdatercommon.utilities;
using appupdatercore.Win32;
using appupdatercore.utility;

namespace appupdatercore.models
{
	public class BuildIdentifier
	{
        #region Properties
		public Guid TemporaryStorageUID { get; private set; }
		public string ID { get; private set; }
		public string LocalizedApplicationName { get; private set; }
		public string IconExtractionExecutablePath { get; private set; }
		public Image ApplicationIcon { get; private set; }
		public InstalledApplicationRecord InstalledApplicationRecord { get; private set; }
		public bool SelectedForInstall { get; set; }
		public bool HasUpdateUrl { get { return !string.IsNullOrEmpty(this.UpdateUrl); } }
		public string UpdateUrl { get; set; }
		public bool HasUpdateRecord { get { return (null != this.UpdateRecord); } }
		public BuildUpdateRecord UpdateRecord { get; set; }
        #endregion

        #region Constructors
		private BuildIdentifier()
		{
			// A new GUID for each instance keeps this build's temporary downloads apart, for
			// example under the billboard download root.
			this.TemporaryStorageUID = Guid.NewGuid();
			// Builds start selected, so a check includes every build unless the selection is
			// cleared.
			this.SelectedForInstall = true;
			this.ApplicationIcon = null;
			this.UpdateUrl = null;
			this.UpdateRecord = null;
		}
        #endregion

        #region Factory Methods
        public static BuildIdentifier CreateFromBuildID(string id, string localizedApplicationName, string iconExtractionExecutablePath)
        {
            BuildIdentifier bi = new BuildIdentifier();
            bi.Init( localizedApplicationName, iconExtractionExecutablePath );
            bi.ID = id;

            return bi;
        }

		public static BuildIdentifier CreateFromHintID(string hintId, string localizedApplicationName, string iconExtractionExecutablePath)
		{
            // The ID comes from InstallInfoRegistryKeyFinder.GetBuildIDFromHint rather than from
            // the caller.
            string id = InstallInfoRegistryKeyFinder.GetBuildIDFromHint( hintId );

			BuildIdentifier bi = new BuildIdentifier();
			bi.Init( localizedApplicationName, iconExtractionExecutablePath );
			bi.ID = id;

			return bi;
		}
        
        public static BuildIdentifier CreateFromInstalledApplicationRecord(
            string id,
            string localizedApplicationName,
            string iconExtractionExecutablePath,
            InstalledApplicationRecord record
        )
		{
			BuildIdentifier bi = new BuildIdentifier();
			bi.Init( localizedApplicationName, iconExtractionExecutablePath );
			bi.ID = id;
			bi.InstalledApplicationRecord = record;
			
			return bi;
		}
        #endregion

        #region Non-Factory Init
		/// <summary>
		/// Both arguments must be non-null because they are trimmed. A path that does not exist, or
		/// one that yields no icon, falls through to the executable fallback.
		/// </summary>
		private void Init( string localizedApplicationName, string iconExtractionExecutablePath) 
		{
			this.LocalizedApplicationName = localizedApplicationName.Trim();
			this.IconExtractionExecutablePath = iconExtractionExecutablePath.Trim();

			if (File.Exists(this.IconExtractionExecutablePath))
			{
				Icon icon = NativeMethods.ExtractIcon(this.IconExtractionExecutablePath, true);

				if (null != icon)
				{
					this.ApplicationIcon = icon.ToBitmap();
					icon.Dispose();
				}
			}

			if (null == this.ApplicationIcon)
			{
				// This fallback assumes the running executable always yields an icon, because the
				// result is used without a null check.
				Icon icon = NativeMethods.ExtractIcon(Application.ExecutablePath, true);
				this.ApplicationIcon = icon.ToBitmap();
				icon.Dispose();
			}
		}
        #endregion

		#region Instance Methods
		/// <summary>
		/// Examples: "a.b.c.d" gives "c", "abc" gives the whole ID "abc", and any other piece
		/// count, such as "a.b", gives null.
		/// </summary>
		public string ExtractHintFromID() 
		{
            // a build id with four dot-separated pieces carries the hintId in pieces[2]
			string[] pieces = this.ID.Split(".".ToCharArray());

            // if it doesn't look like a build id, the hint will be null.
			if (pieces.Length == 4) 
			{
				return pieces[2];
			}
			else if (1 == pieces.Length) //if there is no hint, then the entire string is the build id.
			{
				return this.ID; 
			}
			
			return null;
		}

		public override string ToString()
		{
			// For an ID of "123" this yields "{BUILD 123}".
			return "{BUILD " + this.ID + "}";
		}
		#endregion
	}
}
