/*
 * Shows the file and printer shares this machine exposes as an informational security entry.
 * SetTemplateData lists each file share with open, remove and change actions and each printer
 * share with remove and settings actions, or a single no-shares row when both lists are empty.
 * Status is Info in every case. The buttons open the printers folder plus either OS help on file
 * sharing or the network sharing center, depending on whether the OS is Windows XP. Share property
 * changes trigger redraws until Dispose unregisters them.
 */
using System.Collections.Generic;

using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using NetworkShare = PelviMex.Utilities.SystemInformation.OperatingSystem.NetworkShare;

namespace PelviMex.AddOns.Jaldalix.Categories.Security
{
	[LogicalCategories(typeof(LogicalCategory<SecurityCategoryType>))]
	[Singleton]
	public class FileAndPrinterSharingAddOn : SystemToolsActionItemBase
	{
        public FileAndPrinterSharingAddOn()
        {
            this.Priority = 6.005261846106822D;
            this.Label = base.GetLocalizedString("FileAndPrinterSharing.title");
        	this.OmitFromLayout = false;
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
		}

		protected override void SetTemplateData(ViewTemplateData templateData)
        {
			templateData.Background = new ImageBackground("scriptlets\\backgrounds\\FileAndPrinterSharing");
			templateData.AddElement(new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.note")));

			// IsSharingFilesOrPrinters re-queries both share lists on each call, so the warning
			// and the table are decided by separate queries.
			if (IsSharingFilesOrPrinters()) {
				templateData.AddElement(new List2 { Items = new [] {
					new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.error.accessible"))
				}});
			}

			List<IUIElement[]> rows = new List<IUIElement[]>();
			if (IsSharingFilesOrPrinters())
            {
				// Each file-share row has five cells: a bold label, the share name, an Explorer
				// action on the share path, removal by share name, and the property sheet for the
				// share path.
				foreach (NetworkShare mapping in NetworkShare.GetFileShares()) {
					rows.Add(new SimpleParagraph[] { 
						new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.shared.folder") + ":", FontStyle.Bold), 
						new SimpleParagraph(mapping.Name), 
						new SimpleParagraph(base.GetLocalizedString("FileSharing.button.explorer"), Core.Instance.ActionFactory.CreateRunExternalToolAction(@"%WINDIR%\explorer.exe", mapping.Path), "Explorer"), 
						new SimpleParagraph(base.GetLocalizedString("PrinterSharing.button.remove"), Core.Instance.ActionFactory.CreateRemoveNetworkShare(mapping.Name), "Remove"),
						new SimpleParagraph(base.GetLocalizedString("FileSharing.button.change"), Core.Instance.ActionFactory.CreateShowNetworkSharePropertySheet(mapping.Path), "Change")
					});
				}
				foreach (NetworkShare mapping2 in NetworkShare.GetPrinterShares()) {
					// Printer rows put an empty paragraph in the third cell. This lines their
					// Remove and Settings cells up under the file rows' Remove and Change columns,
					// and Settings runs PrintUIEntry with the share name quoted after /n.
					rows.Add(new SimpleParagraph[] {
						new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.label.sharedPrinter"), FontStyle.Bold),
						new SimpleParagraph(mapping2.Name), new SimpleParagraph(""),
						new SimpleParagraph(base.GetLocalizedString("PrinterSharing.button.remove"), Core.Instance.ActionFactory.CreateRemoveNetworkShare(mapping2.Name), "Remove"),
						new SimpleParagraph(base.GetLocalizedString("PrinterSharing.button.settings"), Core.Instance.ActionFactory.CreateRunExternalToolAction(@"%WINDIR%\System32\RUNDLL32", "PRINTUI.DLL,PrintUIEntry /n\"" + mapping2.Name + "\" /p /t1"), "Settings")
					});
				}
			}
            else
            {
				rows.Add(new SimpleParagraph[] {
					new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.table.noshareslabel"), FontStyle.Bold),
					new SimpleParagraph(base.GetLocalizedString("FileAndPrinterSharing.table.nosharesvalue"))
				});
			}

			templateData.AddElement(new UIElementTable { Rows = rows });
		}
	
		protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
			// The entry never passes or fails; it only informs.
			return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Info, "Info");
		}
	
		protected override void RegisterForUpdates(ExecuteOperationDelegate redrawDelegate)
        {
			// Subscribes to name, path and comment changes of network shares, keyed by this type's
			// full name, which Dispose reuses to unregister.
			Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("NetworkShare", new List<string>() {"NetworkShare_ShareName", "NetworkShare_SharePath", "NetworkShare_ShareComment"}, redrawDelegate, this.GetType().ToString());
		}	
	
		public override void Dispose()
        {
			Core.Instance.SystemInformation.Devices.UnregisterForUpdates("NetworkShare", GetType().ToString());
            base.Dispose();
		}
	
		private bool IsSharingFilesOrPrinters()
        {
			// True when the combined count is positive; for example, zero file shares and one
			// printer share gives 0 + 1 > 0.
			return NetworkShare.GetFileShares().Count + NetworkShare.GetPrinterShares().Count > 0;
		}
	
		protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
			// The printers-and-faxes folder button is added first in every case, and exactly one
			// sharing-help button follows it.
			List<IViewNavigationLink> buttons = new List<IViewNavigationLink> {
				new Button(GetFormatedEnglishString("PrinterSharing.button.viewfolder")) {
					Label = base.GetLocalizedString("PrinterSharing.button.viewfolder"),
					Action = Core.Instance.ActionFactory.CreatePrintersAndFaxesFolder()
				}
			};
			if (Core.Instance.SystemInformation.OS.IsWindowsXP) {
				buttons.Add(new Button(GetFormatedEnglishString("FileSharing.button.sharinghelp")) {
					Label = base.GetLocalizedString("FileSharing.button.sharinghelp"),
					Action = Core.Instance.ActionFactory.CreateShowWindowOSHelp("File Sharing")
				});
			} else {
				buttons.Add(new Button(GetFormatedEnglishString("FileSharing.button.networkcenter")) {
					Label = base.GetLocalizedString("FileSharing.button.networkcenter"),
					Action = Core.Instance.ActionFactory.CreateNetworkSharingCenter()
				});
			}
			return buttons;
		}


	}
}
