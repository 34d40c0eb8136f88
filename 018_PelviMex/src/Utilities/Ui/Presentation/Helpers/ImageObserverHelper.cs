/*
 * Builds image locations. One helper points a FileSystemWatcher at a per-build folder under common
 * application data and returns the system image path inside it. The other picks a wireframe image
 * folder from the chassis type and variant.
 */
using System;
using System.IO;
namespace PelviMex.Utilities.Ui.Presentation.Helpers
{
	public static class ImageObserverHelper
	{
		/// <summary>
		/// Watches every *.png in CommonApplicationData\MelvaTo\&lt;BuildID&gt;, with one delegate
		/// for change, create and delete. The returned path has no extension.
		/// </summary>
		public static string SetupImageObserver(FileSystemWatcher fileObserver,FileSystemEventHandler onChangeDelegate)
		{
			// Identify the Image
			string buildID = Core.Instance.SystemInformation.GetCustomProperty("BuildID");
			string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\MelvaTo\\" + buildID;
			string imagePath = path + "\\system_image";

			fileObserver.Path = path;
			fileObserver.Filter = "*.png";
			fileObserver.Changed += onChangeDelegate;
			fileObserver.Created += onChangeDelegate;
			fileObserver.Deleted += onChangeDelegate;
			fileObserver.EnableRaisingEvents = true;
			
			return imagePath;

		}
		/// <summary>
		/// The chassis type is compared case-insensitively; anything other than "laptop" or "all in
		/// one", including null, means desktop. The variant must be exactly "aa" to select the
		/// cyberel folders, so ("Laptop", "AA") yields RENBELIX\renbelix_laptop.
		/// </summary>
		public static string BuildWireframeImagePath(string chassisType, string variant)
		{
			string workingDir = "";
			if (!string.IsNullOrEmpty(chassisType) && chassisType.ToLowerInvariant() == "laptop")
			{
				workingDir = variant == "aa" ? "cyberel_laptop" : "renbelix_laptop";
			}
			else if (!string.IsNullOrEmpty(chassisType) && chassisType.ToLowerInvariant() == "all in one")
			{
				workingDir = variant == "aa" ? "cyberel_all_in_one" : "renbelix_all_in_one";
			}
			else
			{
				workingDir = variant == "aa" ? "cyberel_desktop" : "renbelix_desktop";

			}
			return @"RENBELIX\" + workingDir;
		}
	}
}
