/*
 * Builds the antivirus entry of the security category. It derives a status from the installed
 * scanner's state, renders explanatory text, a red instruction list and a detail table, and offers
 * either a settings button or an install or download button. Status, instructions and buttons each
 * query the Antivirus helper on their own and follow the same order of checks: installed, then
 * scanning allowed, then up to date. When no scanner is installed, a fixed list of recommended
 * products is scanned, and the first one found on the machine drives both the message and the
 * install button. Device property subscriptions made for redraws are released in Dispose.
 */
using System.Collections.Generic;

using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
	[LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
	[Singleton]
	public class AntiVirusAddOn : SystemToolsActionItemBase<AntiVirusAddOn>
	{
        public AntiVirusAddOn()
        {
            this.Priority = 9.996361226836582D;
            this.Label = base.GetLocalizedString("AntiVirus.title");
        	this.OmitFromLayout = false;
        }

		/// <summary>
		/// Checks run in order and stop at the first failure. A missing product reports
		/// NotInstalled, and a scanner that is both disabled and out of date reports NotEnabled
		/// rather than NotUpToDate.
		/// </summary>
		protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
			if (!Antivirus.IsInstalled()) {
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus._3PartySoftware, "NotInstalled");
			}
			if (!Antivirus.IsScanningAllowed()) {
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus._3PartySoftware, "NotEnabled");
			}
			if (!Antivirus.IsUpToDate())
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "NotUpToDate");

			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
		}
	
		protected override void SetTemplateData(ViewTemplateData templateData)
        {
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\AntiVirus");
			templateData.AddElement(new SimpleParagraph(base.GetLocalizedString("AntiVirus.graph1")));
			List<IParagraph2> instructions = new List<IParagraph2>();
			// Only the first available recommended product is named. If none is present, the same
			// localized message is filled with a generic recommended-product title instead.
			if (!Antivirus.IsInstalled()) {
				bool found = false;
				foreach (RecommendedUpdate recommendedAntiVirus in GetRecommentedUpdates()) {
					if (recommendedAntiVirus.IsAvailable) {
						instructions.Add(new SimpleParagraph(base.GetLocalizedString("AntiVirus.error.noneavail").Replace("{recommendedAntiVirus}", recommendedAntiVirus.Title), new Color(255, 0, 0)));
						found = true;
						break;
					}
				}
				if (!found) {
					instructions.Add(new SimpleParagraph(base.GetLocalizedString("AntiVirus.error.noneavail").Replace("{recommendedAntiVirus}", base.GetLocalizedString("AntiVirus.recommended.product.title")), new Color(255, 0, 0)));
				}
			}
			// These conditions mirror GetProposedStatus, so at most one of the three red lines is
			// added.
			if (Antivirus.IsInstalled() && !Antivirus.IsScanningAllowed()) {
				instructions.Add(new SimpleParagraph(base.GetLocalizedString("AntiVirus.error.disabled"), new Color(255, 0, 0)));
			}
			if (Antivirus.IsInstalled() && !Antivirus.IsUpToDate() && Antivirus.IsScanningAllowed()) {
				instructions.Add(new SimpleParagraph(base.GetLocalizedString("AntiVirus.error.outofdate"), new Color(255, 0, 0)));
			}
			templateData.AddElement(new List2{ Items = instructions });

			// Without an installed scanner the table keeps only the product-name row; the scanning
			// and update rows are built only when a scanner is installed.
			if (Antivirus.IsInstalled()) {
				templateData.AddElement(new UIElementTable {
					Rows = new [] {
						new [] { new SimpleParagraph(base.GetLocalizedString("AntiVirus.label.product"), FontStyle.Bold), new SimpleParagraph(Antivirus.ProductName()) },
						new [] { new SimpleParagraph(base.GetLocalizedString("AntiVirus.label.scanning"), FontStyle.Bold), new SimpleParagraph(IsScanningText()) },
						new [] { new SimpleParagraph(base.GetLocalizedString("AntiVirus.label.updates"), FontStyle.Bold), new SimpleParagraph(UpToDateText()) }
					}
					
				});
			} else {
				templateData.AddElement(new UIElementTable {
					Rows = new [] {
						new [] { new SimpleParagraph(base.GetLocalizedString("AntiVirus.label.product"), FontStyle.Bold), new SimpleParagraph(Antivirus.ProductName()) }
					}
				});
			}
		}

		protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
            // Subscribes the redraw delegate to changes in the scanner's name, on-access scanning
            // and up-to-date properties, keyed by this type's full name. Dispose must unregister
            // with the same device class and key.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("VirusScanner", 
																				   new List<string>() { 
																						"DisplayName",
																					  	 "OnAccessScanningEnabled",
																						 "ProgramUpToDate"},
																				  redrawDelegate,
																				  this.GetType().ToString());
		}
	
		public override bool SetHost(PelviMex.AddOn.IHost ihost)
        {
			// The add-on is hidden (SetHost returns false) unless the alternate setting reads
			// "true" in any letter case or ForceShow is set.
			string enumerateAlternateString = Core.Instance.Configuration.GetAlternateSetting("pcdrsysinfosoftware", "EnumerateSecurityInfo.value");
			if (enumerateAlternateString.ToLowerInvariant() != "true" && !Configuration.ForceShow)
            {
				return false;
			}
            return base.SetHost(ihost);
		}
	
		public override void Dispose()
        {
			Core.Instance.SystemInformation.Devices.UnregisterForUpdates("VirusScanner", GetType().ToString());
            base.Dispose();
		}

        [Dependencies(typeof(PreEnumerationCompleted))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
		}

	
		/// <summary>
		/// A new list is built on every call, and order matters because callers take the first
		/// available entry. The first entry's executable path depends on whether the OS is Windows
		/// XP, and the last two entries share a display title but match different Start menu names.
		/// </summary>
		static private List<RecommendedUpdate> GetRecommentedUpdates()
        {
        var productList = new List<RecommendedUpdate>() {
				new RecommendedUpdate("Symantec.*Norton Internet Security",
																Core.Instance.SystemInformation.OS.IsWindowsXP ? 
															 	@"C:\SWTOOLS\APPS\antivirus\NORTONIS\ALL\MODULECUST\SETUP.CMD" : 
																 @"%ProgramFiles%\MLPS\APPS\MUIInstaller\LENMNC.exe", 
																 "Norton Internet Security"),
									new RecommendedUpdate(@"Symantec PC Tools", 
																 @"C:\SWTOOLS\Symantec PC Tools\MODULECUST\execcmd.exe",
																 "PC Tools Internet Security"),
									new RecommendedUpdate(@"Symantec PC Tools \(Ready to .nstall\)", 
																 @"C:\SWTOOLS\Symantec PC Tools\PC Tools Internet Security Install.exe", 
																 "PC Tools Internet Security")
																	};
			return productList;
		}
	
		/// <summary>
		/// Both text helpers build a key from a fixed prefix and a state suffix and resolve it
		/// through the scriptlets alternate-string table rather than GetLocalizedString. For
		/// example, an up-to-date scanner gives "AntiVirus.text.isuptodate".
		/// </summary>
		private static string UpToDateText()
        {
			string alternateLookupString = "AntiVirus.text." + (Antivirus.IsUpToDate() ? "isuptodate" : "notuptodate");
			return Core.Instance.Localization.GetAlternateString("scriptlets", alternateLookupString);
		}
	
		private static string IsScanningText()
        {
			string alternateLookupString = "AntiVirus.text." + (Antivirus.IsScanningAllowed() ? "isscanning" : "notscanning");
			return Core.Instance.Localization.GetAlternateString("scriptlets", alternateLookupString);
		}

		protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
			List<IViewNavigationLink> buttons = new List<IViewNavigationLink>();
			// A null settings button from the helper is skipped, which leaves the list empty.
			if (Antivirus.IsInstalled()) {
				IViewNavigationLink settingsButton = Antivirus.CreateSettingsButton();
				if (settingsButton != null) {
					buttons.Add(settingsButton);
				}
			} else {
				bool found = false;
	
				foreach (RecommendedUpdate update in GetRecommentedUpdates()) {
					if (update.IsAvailable) {
						found = true;
						// The button id is "Install " plus the title, passed through
						// RemoveNonAlphaNumericCharacters. The action opens the matching Start
						// menu link when one exists; otherwise it runs the executable path with no
						// arguments.
						buttons.Add(new Button(RemoveNonAlphaNumericCharacters("Install " + update.Title)) {
							Label = base.GetLocalizedString("Install.product").Replace("{product}", update.Title),
							Action = update.HasStartMenuShortcut ?
								Core.Instance.ActionFactory.CreateRunStartMenuLink("", update.StartMenuRegex) :
						    	Core.Instance.ActionFactory.CreateRunExternalToolAction(update.ExecutablePath, "")
						});
						break;
					}
				}
				// When no recommended product is on the machine, a download button opens the
				// localized link instead.
				if (!found) {
					buttons.Add(new Button(GetFormatedEnglishString("AntiVirus.button.DownloadAntivirusProduct")) {
						Label = base.GetLocalizedString("AntiVirus.button.DownloadAntivirusProduct"),
						Action = Core.Instance.ActionFactory.CreateLaunchWebPage(base.GetLocalizedString("Antivirus.button.DownloadAntivirusProduct.link"))
					});
				}
	   		}
			return buttons;
		}
	}
}
