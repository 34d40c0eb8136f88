/*
 * Lists the installed web browsers as an action item in the network category, using a
 * WebBrowserInfo handler created at construction. The mini summary names the default browser and
 * its version. The information view puts every sorted browser into one table with a launch link
 * per row, and no attention content is ever added.
 */
using System;
using PelviMex.Actions;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Categories.Home;
using PelviMex.AddOns.Inc.Common;
using PelviMex.AddOns.Inc.Common.UIElements;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation.OperatingSystem;
using Margin = PelviMex.Utilities.AddOn.Margin;
using PelviMex.Utilities.Extensions;

namespace PelviMex.AddOns.Inc.Categories.Networking
{
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<NetworkCategoryType>))]
    public class WebBrowserAddOn : SingletonMiniActionItemBase
    {
        public WebBrowserAddOn()
            : base(new WebBrowserInfo(false))
        {
            Target = typeof(NetworkAddOn).GetProcessUniqueIdentification();
            Label = GetLocalizedString("label.web-browser");
            Priority = 200;
        }

        private WebBrowserInfo LocalHandler
        {
            get { return Handler as WebBrowserInfo; }
        }

        protected override string GetMiniSummary()
        {
            var defaultBrowser = LocalHandler.GetDefaultWebBrowser();
            // With no default browser, the summary is empty rather than a partial string.
            if (defaultBrowser == null)
            {
                return "";
            }
            return GetLocalizedString("Network.text.defaultBrowser") + ": " + defaultBrowser.Name + " " + defaultBrowser.Version;
        }

        protected override void SetTemplateDataForAttention(ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            // We never need to add any attention
        }

        protected override void SetTemplateDataForInformation(ActionItemStatus propopsedStatus, ViewTemplateData templateData)
        {
            var browsers = this.LocalHandler.GetSortedWebBrowsers();
            // An empty list adds no table at all.
            if (browsers.Count <= 0)
            {
                return;
            }

            var table = new InformationTable {Margin = new Margin(10)};
            for (var i = 0; i < browsers.Count; ++i)
            {
                AddBrowserToTable(table, browsers[i], i);
            }

            templateData.AddElement(table);
        }

        private void AddBrowserToTable(InformationTable table, WebBrowser browswer, int index)
        {
            // A null Default flag counts as not default, so no default prefix is added.
            var isDefault = browswer.Default ?? false;

            // Only the first row carries the web-browser label, so later rows sit under it with an
            // empty label. For example, with three browsers only index 0 is labelled.
            var label = index <= 0 ? GetLocalizedString("label.web-browser") : "";
            var text = (isDefault ? GetLocalizedString("label.default-colon") + " " : "") + browswer.Name + " " + browswer.Version;
            // The launch link runs the browser's own path with its stored arguments.
            table.AddRow(label, text, GetLocalizedString("label.launch-browser"), Core.Instance.ActionFactory.CreateRunExternalToolAction(browswer.Path, browswer.Arguments), "LaunchBrowser");
        }
    }
}
