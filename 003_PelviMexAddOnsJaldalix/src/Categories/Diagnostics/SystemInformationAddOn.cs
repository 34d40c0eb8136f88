/*
 * Shows a fixed summary of the machine as a diagnostics item. SetTemplateData builds one
 * two-column table in which each row pairs a bold localized heading with a value read from
 * DeviceDetails. The rows cover the operating system, processor, memory, hard drive, network card,
 * video card, sound card and default printer. The item proposes no status of its own, and its
 * single button opens the system information page. The body is added through the base class, and
 * the override carries a Dependencies attribute naming SystemInformationGathered.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using PelviMex.Utilities;
using PelviMex.AddOn;
using PelviMex.AddOn.Text;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.SystemInformation;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.AddOn.Text;
using PelviMex.Utilities.SystemInformation;

namespace PelviMex.AddOns.Jaldalix.Categories.Diagnostics {
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    public class SystemInformationAddOn : SystemToolsActionItemBase {
        public SystemInformationAddOn() {
            base.Priority = 2.3240860637146086;

            base.Label = this.GetLocalizedString("SystemInformation.title");

            // Keeps the item in the layout, as the other diagnostics items in this category do.
            OmitFromLayout = false;
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer) {
            // Only calls the base. What the override adds is its Dependencies attribute.
            base.AddBodyToContainer(viewContainer);
        }

        protected override void SetTemplateData(ViewTemplateData templateData) {
            // Follows the same background-folder pattern as the other diagnostics items, with this
            // item's own image name.
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\SystemInformation");

            {
                // The table is the only element added, with no paragraph text. Each row's value is
                // whatever string DeviceDetails returns at the moment SetTemplateData runs.
                var table = new UIElementTable();
                // Rows are typed SimpleParagraph[][], so every cell is plain text. Column 0 is the
                // bold heading and column 1 the value, in the order listed below.
                table.Rows = new SimpleParagraph[][]
                                 {
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.operatingSystem.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.OperatingSystem())
                                         },
                                     
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.cpu.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.CPU())
                                         },
                                       
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.memory.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.Memory())
                                         },
                                       
                                     new [] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.hardDrive.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.HardDrive()),
                                         },
                                      
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.networkCard.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.NetworkCard())
                                         },
                                      
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.videoCard.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.VideoCard())
                                         },


                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.soundCard.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.SoundCard())
                                         },
                                      
                                     new[] {
                                             new SimpleParagraph(this.GetLocalizedString("SystemInformation.printer.title"), FontStyle.Bold),
                                             new SimpleParagraph(PelviMex.Utilities.SystemInformation.DeviceDetails.DefaultPrinter())
                                         },
                                       
                                 };

                // The table becomes the whole body of the template.
                templateData.AddElement(table);
            }
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons() {
            return new[]
                {
                    new Button(this.GetFormatedEnglishString("SystemInformation.advancedDetails.button"))
                        {
                            // The Button constructor takes the English-formatted string, while
                            // Label gets the localized one.
                            Label = this.GetLocalizedString("SystemInformation.advancedDetails.button"),
                            Action = Core.Instance.ActionFactory.CreateShowSystemInformationPage()
                        }
                };
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
            // Always None, so this item never contributes a Pass or Warning and only presents
            // information.
            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.None, "None");
        }
    }
}
