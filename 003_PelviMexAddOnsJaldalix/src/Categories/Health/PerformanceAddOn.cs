namespace PelviMex.AddOns.Jaldalix.Categories.Health
{
    using System.Collections.Generic;
    using PelviMex.AddOn;
    using PelviMex.AddOn.Text;
    using PelviMex.AddOns.Categories;
    using PelviMex.AddOns.Jaldalix.Common;
    using PelviMex.SystemInformation;
    using PelviMex.Utilities;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.AddOn.Navigation;
    using PelviMex.Utilities.AddOn.Text;
    using PelviMex.Utilities.SystemInformation;
    using PelviMex.View;

    /// <summary>
    /// The PerformanceAddOn is an action item that displays information about a system's performance capabilities
    /// </summary>
    [Singleton]
    [LogicalCategories(typeof(LogicalCategory<HealthCategoryType>))]
    public class PerformanceAddOn : SystemToolsActionItemBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PerformanceAddOn"/> class.
        /// </summary>
        public PerformanceAddOn()
        {
            this.Priority = 8.004624585847203;
            this.Label = this.GetLocalizedString("Performance.title");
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
            if (DeviceDetails.MemorySizeInGB() >= this.GetMinRecommendedGB())
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.News, "Pass");
            }
            else
            {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Tip, "NotEnoughMemory");
            }
        }

        private int GetMinRecommendedGB()
        {
            return Core.Instance.SystemInformation.OS.IsWindowsXP ? 1 : 2;
        }

        /// <summary>
        /// Sets the template data.
        /// </summary>
        /// <param name="templateData">The template data.</param>
        protected override void SetTemplateData(ViewTemplateData templateData)
        {
            int recommendedGb = this.GetMinRecommendedGB();

            templateData.Background = new ImageBackground("scriptlets\\backgrounds\\Performance");

            templateData.AddElement(new SimpleParagraph(this.GetLocalizedString("Performance.intro.paragraph")));

            // Get the SettingsCountry custom property from the System Information Box.
            string settingsCountryResult = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null);

            // Only enable the Contact an Expert Paragraph if Country is United States or Canada and Variant is IDEA
            if (Core.Instance.Configuration.Variant.ToLowerInvariant().Equals("idea"))
            {
                if ((settingsCountryResult == "United States") || (settingsCountryResult == "Canada"))
                {
                    // Add Contact an Expert Paragraph
                    templateData.AddElement(new InlineLinkParagraph(
                                                this.GetLocalizedString("Performance.expert.paragraph"),
                                                Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://6b745f50-8536-4186-af1c-afe128dd3d72"),
                                                "ContactExpert"));
                }
            }

            if (DeviceDetails.MemorySizeInGB() < recommendedGb)
            {
                templateData.AddElement(new List2
                {
                    Items = new SimpleParagraph[]
                        {
                            new SimpleParagraph(this.MemoryError(), new Color(255, 0, 0))
                        }
                });
            }
        }

        /// <summary>
        /// Sets the data about the graphic of the action Item
        /// Used by the View to display the action item main page
        /// </summary>
        /// <param name="viewContainer">The view container.</param>
        [Dependencies(typeof(GUIDisplayed), typeof(PreEnumerationCompleted))]
        public override void AddBodyToContainer(IViewContainer viewContainer)
        {
            base.AddBodyToContainer(viewContainer);
        }

        /// <summary>
        /// Gets a value indicating whether there are offerings to present.
        /// </summary>
        private bool HasMemoryOffer()
        {
            // Get the SettingsCountry custom property from the System Information Box.
            string result = Core.Instance.SystemInformation.GetCustomProperty("SettingsCountry", null);
            return ((result == "United States") || (result == "Canada") || (result == "United Kingdom"));
        }

        private string MemoryError()
        {
            string size = Core.Instance.SystemInformation.Devices.GetFirstProperty("System", "TotalMemory");
            return this.GetLocalizedString("Performance.error.lowmemory")
                .Replace("{memory-size}", size);
        }

        /// <summary>
        /// Gets a list of actions for this action item.
        /// Computers without an SSD can defrag the disk.
        /// Computers in certain regions are given an option to buy memory.
        /// </summary>
        /// <returns>Enumerable list of action items from the following choices:  Defrag Disk, Buy Memory</returns>
        protected override IEnumerable<IViewNavigationLink> GetButtons()
        {
            List<IViewNavigationLink> buttons = new List<IViewNavigationLink>();
            if (!HasSSD)
            {
               buttons.Add(new Button(this.GetFormatedEnglishString("Performance.button.defrag"))
                {
                    Label = this.GetLocalizedString("Performance.button.defrag"),
                    Action = Core.Instance.ActionFactory.CreateDiskDefragmentationGui()
                });
            }

            if (this.HasMemoryOffer())
            {
                buttons.Add(new Button(this.GetFormatedEnglishString("Performance.minioffertext.lowmemory"))
                {
                    Label = this.GetLocalizedString("Performance.minioffertext.lowmemory"),
                    Action = Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://6df35f30-2a3d-012d-b978-12313d01e201")
                });
            }

            return buttons;
        }

        private static bool HasSSD
        {
            get
            {
                bool hasSSD = false;

                Core.Instance.SystemInformation.Devices.Accumulate(
                    "SSD", 
                    new List<string>() { "{GUID}" }, 
                    properties => { hasSSD = true; },
                    new List<string>());

                return hasSSD;
            }
        }

        /// <summary>
        /// Registers for change notification when dependent properties change.
        /// </summary>
        /// <param name="redrawTemplateDelegate">The redraw template delegate.</param>
        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate)
        {
            // this just covers the insert/removal of SSD drives
            Core.Instance.SystemInformation.Devices.RegisterForUpdatesToProperties("SSD", new List<string>() { "{GUID}" }, redrawTemplateDelegate, this.GetType().ToString());
        }

        /// <summary>
        /// Disposes of the action item
        /// unregisters alerts and releases memory.
        /// </summary>
        public override void Dispose()
        {
            Core.Instance.SystemInformation.Devices.UnregisterForUpdates("SSD", this.GetType().ToString());
            base.Dispose();
        }
    }
}
