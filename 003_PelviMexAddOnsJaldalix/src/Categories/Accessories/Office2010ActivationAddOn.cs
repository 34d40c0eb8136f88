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
	public class Office2010ActivationAddOn : SingletonPanelBase, INewInfo
	{
		public Office2010ActivationAddOn()
		{
			Priority = 10.0f;
			OmitFromLayout = false;
            Label = GetLocalizedString("homepage.panel.activateoffice2010.title");
            Body = GetLocalizedString("homepage.panel.activateoffice2010.body");
			BackgroundImage = "ubt_2010_ms_office";
			AddButton(GetFormatedEnglishString("homepage.panel.activateoffice2010.button.text"), GetLocalizedString("homepage.panel.activateoffice2010.button.text"), () => Core.Instance.ActionFactory.CreateRunExternalToolAction("\"" + ActivationAppPath() + "\"", ""));			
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
			if (8 == IntPtr.Size || !String.IsNullOrEmpty(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITEW6432")))
			{
				return Environment.GetEnvironmentVariable("ProgramFiles(x86)");
			}

			return Environment.GetEnvironmentVariable("ProgramFiles");
		}

		private static string ActivationAppPath()
		{
            return ProgramFilesx86() + "\\Microsoft Office\\Options14\\MSOO.exe";
		}
		
        public override bool SetHost(PelviMex.AddOn.IHost host)
		{
			base.SetHost(host);

			if (Configuration.ForceShow)
			{
				return true;
			}

			// show the activation option only when office 2010 is installed
			if (File.Exists(ActivationAppPath()))
			{
				// show if currentDate >= june 17 2010 -- because office 2010 activation availabe only from June 17 2010
				if (DateTime.Now.CompareTo(new DateTime(2010, 06, 17)) >= 0)
				{
					return true;
				}
			}

			return false;
		}
	}
}
