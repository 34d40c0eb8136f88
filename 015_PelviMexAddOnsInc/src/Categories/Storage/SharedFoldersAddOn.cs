/*
 * Lists the machine's network file shares in the storage category, with links to open, remove or
 * change each share. It never asks for attention and shows no summary. RegisterForUpdates watches
 * the share name, path and comment properties of the NetworkShare capability so the template
 * redraws when they change. Dispose unregisters using the same type-name key.
 */
using System.Collections.Generic;
using System.Linq;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.View;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.Extensions;
using Text = PelviMex.AddOn.Text;

namespace PelviMex.AddOns.Inc.Categories.Storage
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<StorageCategoryType>))]
    [Dependencies(typeof(SystemInformationGathered))]
    public class SharedFoldersAddOn : SingletonMiniActionItemBase
    {
        /// <summary>
        /// The property names watched for redraws; the comment is watched although the table does
        /// not show it.
        /// </summary>
        private static readonly string[] Properties = new[] { "NetworkShare_ShareName", "NetworkShare_SharePath", "NetworkShare_ShareComment" };
        private static string Capability = "NetworkShare";
        public SharedFoldersAddOn()
        {
            Target = typeof(StorageAddOn).Get<IProcessUniqueIdentification>();
            Priority = 14;
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // The type name is the registration key and must match the one passed to
            // UnregisterForUpdates in Dispose.
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties(Capability, Properties, redrawTemplateDelegate, GetType().ToString());
        }

        public override void Dispose()
        {
            // Unregisters before the base disposal runs.
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates(Capability, GetType().ToString());
            base.Dispose();
        }

        protected override void ValidateContent()
        {
            // Nothing needs to be gathered first, so the content counts as ready at once.
            IsContentReady = true;
        }

        protected override string GetMiniSummary()
        {
            return "";
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            // A None status means this item never reaches the attention template, which is why
            // that method is empty.
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            var fileShares = NetworkShare.GetFileShares();
            // With no shares, no table is added, not even the header.
            if (fileShares.Count <= 0)
                return;

            List<IUIElement[]> list;

            // The first row is a single bold header cell; each share then adds a row with its
            // name, its path and a cell of inline links.
            var table = new List<IUIElement[]>
            {
                new IUIElement[]
                {
                    new SimpleParagraph(GetLocalizedString("SharedFolders.shared.folders.header"), Text.FontStyle.Bold)
                }
            };

            list = table;
            list.AddRange(fileShares.Select(sharedFile => new IUIElement[]
            {
                new SimpleParagraph(sharedFile.Name),
                new SimpleParagraph(sharedFile.Path),
                new InlineLinkParagraph(
                    string.Format("<a name=\"Explorer\">{0}</a> <a name=\"Remove\">{1}</a> <a name=\"Change\">{2}</a>", GetLocalizedString("FileSharing.button.explorer"), GetLocalizedString("PrinterSharing.button.remove"), GetLocalizedString("FileSharing.button.change")),
                    new Dictionary<string, Actions.IAction>
                    {
                        {"Explorer", Core.Instance.ActionFactory.CreateRunExternalToolAction(@"%WINDIR%\explorer.exe", sharedFile.Path)},
                        {"Remove", Core.Instance.ActionFactory.CreateRemoveNetworkShare(sharedFile.Name, false)},
                        {"Change", Core.Instance.ActionFactory.CreateShowNetworkSharePropertySheet(sharedFile.Path)}
                    })
            }));

            templateData.AddElement(new UIElementTable { Margin = new Margin(10), Rows = list });
        }
    }
}
