namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using PelviMex.AddOn;
    using PelviMex.AddOn.Text;
    using PelviMex.AddOns.Categories;
    using PelviMex.AddOns.Jaldalix.Common;
    using PelviMex.SystemInformation;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.AddOn.Navigation;
    using PelviMex.Utilities.AddOn.Text;
    using PelviMex.View;

    /// <summary>
    /// The Hardware check action item is an action item that warns system owners
    /// of issues discovered with hardware integrity.  The hardware scan is executed via the script runner.
    /// </summary>
    [ProxyRequirements(false)]
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    [Singleton]
    public class HardwareCheckAddOn : SystemToolsActionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareCheckAddOn"/> class.
        /// </summary>
        public HardwareCheckAddOn()
        {
            this.Priority = 6.0082189053543305;
            this.Label = this.GetLocalizedString("HardwareCheck.title");
            this.OmitFromLayout = false;
        }

        /// <summary>
        /// Calculates the proposed status of the action item status.
        /// </summary>
        /// <returns>
        /// A calculated item severity; 4 = news (green), 5=tip (orange) 6=todo (red) 7=disabled (gray)
        /// </returns>
        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus()
        {
            IHardwareScanInfo lastScan = Core.Instance.SystemInformation.Hardware.HardwareScan(this.UpdateTemplateAndCallRedrawDelegates);
            if (lastScan != null && LastResultContains(lastScan, "FAIL"))
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.ToDo, "FailResult");
            }
            else
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.News, "Pass");
            }
        }

        /// <summary>
        /// Sets the template data.
        /// </summary>
        /// <param name="templateData">The template data.</param>
        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            IHardwareScanInfo lastScan = Core.Instance.SystemInformation.Hardware.HardwareScan(this.UpdateTemplateAndCallRedrawDelegates);         
            templateData.Background = new ImageBackground("scriptlets\\backgrounds\\HardwareCheck");

            templateData.AddElement(new SimpleParagraph(this.GetLocalizedString("HardwareCheck.graph1")));
            templateData.AddElement(new SimpleParagraph(this.GetLocalizedString("HardwareCheck.graph2")));
            
            List<IParagraph2> items = new List<IParagraph2>();

            if (lastScan == null)
            {
                items.Add(new SimpleParagraph(this.GetLocalizedString("HardwareCheck.error.HasAtLeastOneHardwareScan")));
            }
            else if (LastResultContains(lastScan, "USER ABORTED"))
            {
                items.Add(new SimpleParagraph(this.GetLocalizedString("HardwareCheck.error.LatestHardwareScanNoCancel")));
            }
            else if (LastResultContains(lastScan, "FAIL"))
            {
                items.Add(new SimpleParagraph(this.GetLocalizedString("HardwareCheck.error.LatestHardwareScanNoError"), new Color(255, 0, 0)));
            }
           
            templateData.AddElement(new List2 { Items = items });
            
            templateData.AddElement(
                new UIElementTable
                {
                    Rows = new SimpleParagraph[][]
                        {
                            new SimpleParagraph[]
                                {
                                    new SimpleParagraph(this.GetLocalizedString("HardwareCheck.label.lastscan"), FontStyle.Bold),
                                    new SimpleParagraph(lastScan == null ? this.GetLocalizedString("HardwareCheck.text.notyet") : lastScan.TimeStamp.ToString("F"))
                                },
                            new SimpleParagraph[]
                                {
                                    new SimpleParagraph(this.GetLocalizedString("HardwareCheck.label.result"), FontStyle.Bold),
                                    new SimpleParagraph(lastScan == null ? "---" : this.LocalizedTestResult(lastScan))
                                }
                        }
                });
        }

        /// <summary>
        /// Sets the data about the graphic of the action Item
        /// Used by the View to display the action item main page
        /// </summary>
        /// <param name="viewContainer">The view container.</param>
        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }

        private static bool LastResultContains(IHardwareScanInfo info, string error)
        {
            return info.Results.Any(r => r == error);
        }

        private string LocalizedTestResult(IHardwareScanInfo info)
        {
            string localizedResult = string.Empty;
            foreach (string result in info.Results)
            {
                string localizedKey = "HardwareCheck.result.";
                string resultWithoutSpaces = Regex.Replace(result, "[ _]", string.Empty);
                localizedKey = localizedKey + resultWithoutSpaces;
                if (localizedResult.Length > 0)
                {
                    localizedResult += "\n";
                }

                localizedResult += this.GetLocalizedString(localizedKey);
            }

            return localizedResult;
        }

        /// <summary>
        /// Returns a list of button to appear on the main page of the action item
        /// History button only appears if the last hardware scan contains a failure.
        /// </summary>
        /// <returns>The list of action item navigation links</returns>
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> buttons = new List<IViewNavigationLink>
                {
                    new Button(this.GetFormatedEnglishString("HardwareCheck.button.hardwarescan"))
                        {
                            Label = this.GetLocalizedString("HardwareCheck.button.hardwarescan"),
                            Action = Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts\\backgroundmon.xml")
                        }
                };

            IHardwareScanInfo lastScan = Core.Instance.SystemInformation.Hardware.HardwareScan(null);
            if (lastScan != null && LastResultContains(lastScan, "FAIL"))
            {
                buttons.Add(new Button(this.GetFormatedEnglishString("HardwareCheck.button.history"))
                    {
                        Label = this.GetLocalizedString("HardwareCheck.button.history"),
                        Action = Core.Instance.ActionFactory.CreateShowScanHistoryReportPage()
                    });
            }

            buttons.Add(new Button(this.GetFormatedEnglishString("HardwareCheck.button.settings"))
                {
                        Label = this.GetLocalizedString("HardwareCheck.button.settings"),
                        Action = Core.Instance.ActionFactory.CreateShowApplicationSettingsPage()
                });

            return buttons;
        }
    }
}
