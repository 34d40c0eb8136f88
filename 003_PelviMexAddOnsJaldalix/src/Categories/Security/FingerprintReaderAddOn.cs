/*
 * Reports fingerprint reader readiness in the security category: whether reader software is
 * installed and whether a fingerprint is enrolled. All three facts (reader present, software
 * installed, enrolled) are custom system properties read as strings and treated as true only when
 * they equal "true" ignoring case. The add-on hides itself when no reader is present or on the
 * idea variant, unless ForceShow is set. The page also reads a helper application's install path
 * from the registry, which the launch button passes on, and offers a refresh button that
 * re-requests the fingerprint data and redraws.
 */
using System.Collections.Generic;
using Microsoft.Win32;

using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Jaldalix.Goal;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.View;
using PelviMex.Utilities.SystemInformation;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
	[LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
	[Singleton]
	[Dependencies(typeof(FingerprintInfoReady))]
	public class FingerprintReaderAddOn : SystemToolsActionItemBase
	{
        public FingerprintReaderAddOn()
        {
            this.Priority = 6.003205359557719D;
            this.Label = base.GetLocalizedString("FingerprintReader.title");
        	this.OmitFromLayout = false;
        }

        /// <summary>
        /// Missing software is a Warning and takes precedence. Missing enrollment with software
        /// present is only Info.
        /// </summary>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
			if (!HasSoftware()) {
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "NotInstalled");
			}
			if (!IsEnrolled()) {
				return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "NotEnrolled");
			}
			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
		}
	
		public override bool SetHost(PelviMex.AddOn.IHost ihost)
        {
			// The variant comparison ignores letter case, and ForceShow overrides both the variant
			// check and the reader check.
			if (!Configuration.ForceShow && (
				Core.Instance.Configuration.Variant.ToLowerInvariant() == "idea" ||
				!HasReader()
			)) {
				return false;
			}
			return base.SetHost(ihost);
		}

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
		}
	
		protected override void SetTemplateData(ViewTemplateData templateData)
        {
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\FingerprintReader");
			templateData.AddElement(new SimpleParagraph(base.GetLocalizedString("FingerprintReader.description")));
			List<IParagraph2> instructions = new List<IParagraph2>();
			// The three checks are independent, so several red lines can appear at once, for
			// example when the software is missing and enrollment also reads false.
			if (!HasEvritraWelcome())
            {
				instructions.Add(new SimpleParagraph("Evritra Welcome is not installed on your system. Evritra Welcome is required for accurately determining Fingerprint Software status.", new Color(255, 0, 0)));
			}
			if (!HasSoftware())
            {
				instructions.Add(new SimpleParagraph(base.GetLocalizedString("FingerprintReader.error.notinstalled"), new Color(255, 0, 0)));
			}
			if (!IsEnrolled())
            {
				instructions.Add(new SimpleParagraph(base.GetLocalizedString("FingerprintReader.error.notenrolled"), new Color(255, 0, 0)));
			}
			templateData.AddElement(new List2 { Items = instructions });
			templateData.AddElement(new UIElementTable {
				Rows = new [] {
					new SimpleParagraph[] { new SimpleParagraph(base.GetLocalizedString("FingerprintReader.label.rowone"), FontStyle.Bold), new SimpleParagraph(base.GetLocalizedString("FingerprintReader.result.rowone")) },
					new SimpleParagraph[] { new SimpleParagraph(base.GetLocalizedString("FingerprintReader.label.rowtwo"), FontStyle.Bold), new SimpleParagraph(GetStatus()) }
				}
			});
		}

        private bool HasReader()
        {
            // Each property lookup passes UpdateTemplateAndCallRedrawDelegates as the callback and
            // false as the last argument. Any value other than "true" in some letter case counts
            // as false.
            return Core.Instance.SystemInformation.GetCustomProperty(CustomPropertyNames.FingerprintReaderAvailable, new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates), false).ToLowerInvariant() == "true";
        }

        private bool HasSoftware()
        {
            return Core.Instance.SystemInformation.GetCustomProperty(CustomPropertyNames.FingerprintReaderSoftwareInstalled, new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates), false).ToLowerInvariant() == "true";
        }

        private bool IsEnrolled()
        {
            return Core.Instance.SystemInformation.GetCustomProperty(CustomPropertyNames.FingerprintReaderEnrolled, new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates), false).ToLowerInvariant() == "true";
        }
	
		/// <summary>
		/// Mirrors GetProposedStatus: when no software is installed, the not-installed text is
		/// returned before enrollment is considered.
		/// </summary>
		private string GetStatus()
        {
			if (!HasSoftware()) {
				return base.GetLocalizedString("FingerprintReader.status.notinstalled");
			}
			if (IsEnrolled())
            {
				return base.GetLocalizedString("FingerprintReader.status.enrolled");
			}
			return base.GetLocalizedString("FingerprintReader.status.notenrolled");
		}

		private string GetEvritraWelcomePath()
        {
			// Reads the native registry view first, then the Wow6432Node view used for 32-bit
			// software on 64-bit Windows. Registry.GetValue yields null when the key is absent and
			// the empty default when the value is absent, and both cases end as an empty string.
			var evritraWelcomePath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Evritra\EvritraWelcome", @"InstallPath", "");
			if (string.IsNullOrEmpty(evritraWelcomePath)) {
				evritraWelcomePath = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Wow6432Node\Evritra\EvritraWelcome", @"InstallPath", "");
			}
			if (string.IsNullOrEmpty(evritraWelcomePath)) {
				return "";
			}
			return evritraWelcomePath;
		}

		private bool HasEvritraWelcome()
        {
			return !string.IsNullOrEmpty(GetEvritraWelcomePath());
		}

		protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
			List<IViewNavigationLink> buttons = new List<IViewNavigationLink>();
			// The launch action receives the registry path, which is empty when the lookup found
			// nothing. Without software, an install button opens a proxy web page instead.
			if (HasSoftware()) {
				buttons.Add(new Button(GetFormatedEnglishString("FingerprintReader.button.launchapp")) {
					Label = base.GetLocalizedString("FingerprintReader.button.launchapp"),
					Action = Core.Instance.ActionFactory.CreateShowEvritraFingerprintSoftware(GetEvritraWelcomePath())
				});
			} else {
				buttons.Add(new Button(GetFormatedEnglishString("FingerprintReader.button.installapp")) {
					Label = base.GetLocalizedString("FingerprintReader.button.installapp"),
					Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://f5b7f670-2a3d-012d-b978-12313d01e201")
				});
			}
			
			// The refresh button is added in every case and hands the redraw method to the
			// info-update request.
			buttons.Add(new Button(GetFormatedEnglishString("FingerprintReader.refresh.information")) {
				Label = base.GetLocalizedString("FingerprintReader.refresh.information"),
				Action = Core.Instance.ActionFactory.CreateRequestFingerprintInfoUpdate(new ExecuteOperationDelegate(UpdateTemplateAndCallRedrawDelegates))
			});
			return buttons;
		}
	}
}
