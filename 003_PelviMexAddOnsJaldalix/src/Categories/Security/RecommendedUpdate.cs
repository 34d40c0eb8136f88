/*
 * Describes one installable product by a Start menu name pattern, an executable path and a display
 * title, and reports whether that product is present on this machine.
 */
using System;
using System.IO;
using PelviMex.Utilities.SystemInformation.OperatingSystem;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
	class RecommendedUpdate
	{
		public RecommendedUpdate(string regex, string path, string title) {
			this.StartMenuRegex = regex;
			this.ExecutablePath = path;
			this.Title = title;
		}
		
		public Boolean HasStartMenuShortcut {
			get {
				return !String.IsNullOrEmpty(StartMenuRegex) && Core.Instance.SystemInformation.OS.StartMenu.HasAnyMatchForRegex(StartMenuRegex);
			}
		}
		
		public Boolean IsAvailable
		{
			get {
				// A product counts as present when a Start menu entry matches, or when a file
				// exists at the path after expanding variables such as %ProgramFiles%.
				return HasStartMenuShortcut || File.Exists(Environment.ExpandEnvironmentVariables(this.ExecutablePath));
			}
		}
		public string Title { get; private set; }
		
		public string StartMenuRegex { get; private set; }
		
		public string ExecutablePath { get; private set; }
	}
}
