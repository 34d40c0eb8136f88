/*
 * Shows a homepage panel whose button runs the older activation assistant, found in the 32-bit
 * program files folder as OAA.EXE or else OA1.EXE. The constructor sets the label, body, image and
 * button. SetHost decides whether the panel shows, using ForceShow, which executables exist and
 * how the current date compares with two fixed cutoffs.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using System;
using System.IO;

namespace PelviMex.AddOns.Jaldalix.Categories.Accessories
{
	[LogicalCategories(typeof(LogicalCategory<AccessoriesCategoryType>))]
	[Singleton]
	public class Office2007ActivationAddOn : SingletonPanelBase, INewInfo
	{
		public Office2007ActivationAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.activateoffice2007.title");
            Body = GetLocalizedString("homepage.panel.activateoffice2007.body");
            BackgroundImage = "ubt_ms_office";
			// The path is looked up each time the panel's buttons are built, not once in the
			// constructor. It is wrapped in quotes so a folder name with spaces stays one command.
			AddButton(GetFormatedEnglishString("homepage.panel.activateoffice2007.button.text"), GetLocalizedString("homepage.panel.activateoffice2007.button.text"), () => Core.Instance.ActionFactory.CreateRunExternalToolAction("\"" + getFirstActivationPathThatExists() + "\"", ""));
		}

		/// <summary>
		/// Gets a value indicating whether this instance can be new.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance can be new; otherwise, <c>false</c>.
		/// </value>
		public bool CanBeNew
		{
			get
			{
				return false;
			}
		}

		private static string ProgramFilesx86()
		{
			// A 64-bit process (pointer size 8) reads ProgramFiles(x86). So does a 32-bit process
			// under WOW64, where PROCESSOR_ARCHITEW6432 is set. A 32-bit process on 32-bit Windows
			// reads ProgramFiles.
			if (8 == IntPtr.Size || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
			{
				return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
			}

			return Environment.GetEnvironmentVariable("ProgramFiles");
		}

		private static string ActivationAppPath()
		{
			return ProgramFilesx86() + "\\Microsoft Office Suite Activation Assistant\\OAA.EXE";
		}

		private static string ActivationAppPath2()
		{
			return ProgramFilesx86() + "\\Microsoft Office Suite Activation Assistant\\OA1.EXE";
		}

		private static bool anyActivationPathExists()
		{
			return (File.Exists(ActivationAppPath()) || File.Exists(ActivationAppPath2()));
		}

		/// <summary>
		/// OAA.EXE wins when both exist; the method returns null when neither does.
		/// </summary>
		private static string getFirstActivationPathThatExists()
		{
			if (File.Exists(ActivationAppPath()))
			{
				return ActivationAppPath();
			}
			else if (File.Exists(ActivationAppPath2()))
			{
				return ActivationAppPath2();
			}

			return null;
		}

		private static string ActivationAppPathOffice2010()
		{
            return ProgramFilesx86() + "\\Microsoft Office\\Options14\\MSOO.exe";
		}
		
        public override bool SetHost(PelviMex.AddOn.IHost host)
		{
			// The base call's result is discarded; only this method's return decides whether the
			// panel shows.
			base.SetHost(host);

			if (Configuration.ForceShow)
			{
				return true;
			}

			// if office2010 appplication is present and its after 06/17/2010 then dont show this activation.
			if (File.Exists(ActivationAppPathOffice2010()))
			{
				DateTime currentDate = DateTime.Now;

				// Once the newer suite's executable exists, reaching this cutoff hides the panel,
				// even if the older assistant is also present.
				if (currentDate.CompareTo(new DateTime(2010, 06, 17)) >= 0)
				{
					return false;
				}
			}

			// show this activation option when activation app exist and its before 09/30/2010.
			if (anyActivationPathExists())
			{
				// Example: newer executable absent, OA1.EXE present and the clock on or before the
				// second cutoff gives true; a day later gives false.
				if (DateTime.Now.CompareTo(new DateTime(2010, 09, 30)) <= 0)
				{
					return true;
				}
			}

			return false;
		}
	}
}
