/*
 * Reports disabled hardware devices as a diagnostics item. GetProposedStatus and SetTemplateData
 * each query OperatingSystem.DisabledDevices.Get() separately. An empty list gives a Pass status
 * and a single status row. Any entries give a Warning and one red paragraph per device, with links
 * that open that device's property page through rundll32. RegisterForUpdates subscribes to system
 * alert updates under the type name, and Dispose removes that same subscription before disposing
 * the base.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PelviMex;
using PelviMex.Actions;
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

namespace PelviMex.AddOns.Jaldalix.Categories.Diagnostics {
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]
    [Singleton]
    [ProxyRequirements(true)]
    public class DisabledDeviceAlertsAddOn : SystemToolsActionItemBase {
        public DisabledDeviceAlertsAddOn() {
            base.Priority = 2.273523700453312;
            base.Label = this.GetLocalizedString("DisabledHardwareAlerts.title");
            OmitFromLayout = false;
        }

        protected override KeyValuePair<ActionItemStatus, string> GetProposedStatus() {
            // The count alone decides the status: any disabled device at all yields Warning,
            // whatever the alert holds.
            if (PelviMex.Utilities.SystemInformation.OperatingSystem.DisabledDevices.Get().Count == 0) {
                return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Pass, "Pass");
            }

            return new KeyValuePair<ActionItemStatus, string>(ActionItemStatus.Warning, "DisabledDevices");
        }

        protected override void SetTemplateData(ViewTemplateData templateData) {
            templateData.Background = new ImageBackground(@"scriptlets\backgrounds\DisabledHardwareAlerts");

            // graph2 is always shown. When devices are present, graph3 and graph4 are appended to
            // it on new lines before it is added.
            string graph2 = this.GetLocalizedString("DisabledHardwareAlerts.graph2");

            List<IParagraph2> paragraphs = new List<IParagraph2>();

            List<IAlert> listDisabledDeviceAlerts = PelviMex.Utilities.SystemInformation.OperatingSystem.DisabledDevices.Get();
            if (listDisabledDeviceAlerts.Count == 0) {
                UIElementTable table = new UIElementTable();
                table.Rows = new IUIElement[][]
                                 {
                                     new IUIElement[]
                                         {
                                             new SimpleParagraph(this.GetLocalizedString("DisabledHardwareAlerts.statuslabel"), FontStyle.Bold),
                                             new SimpleParagraph(this.GetLocalizedString("DisabledHardwareAlerts.status.good"))
                                         }
                                 };


                // In this branch paragraphs stays empty, so the List2 added at the end has no
                // items.
                templateData.AddElement(table);
            } else {
                graph2 = graph2 + "\n" + this.GetLocalizedString("DisabledHardwareAlerts.graph3");
                graph2 = graph2 + "\n" + this.GetLocalizedString("DisabledHardwareAlerts.graph4");
                // The counter runs across all alerts rather than per alert, so anchor names stay
                // distinct in the whole list. An alert with two property-page tips gets tip0 and
                // tip1, and the next alert's tip becomes tip2.
                int tipCount = 0;
                foreach (var alert in listDisabledDeviceAlerts) {
                    string text = alert.Label;
                    Dictionary<string, IAction> actions = new Dictionary<string, IAction>();

                    // Only DevPropPageLauncher tips become links; an alert without any is shown as
                    // its label alone.
                    foreach (var tip in alert.Tips.Where(tip => tip.Type == TipType.DevPropPageLauncher)) {
                            text += " <a name=\"tip" + tipCount + "\">" + tip.ActionName + "</a>";
                            // The dictionary key equals the anchor name written into text, which
                            // pairs each link with its action. Double quotes are removed from
                            // ActionText and null becomes empty, so the device ID stays inside the
                            // one quoted /DeviceID argument.
                            actions.Add("tip" + tipCount, Core.Instance.ActionFactory.CreateRunExternalToolAction("rundll32.exe", "devmgr.dll,DeviceProperties_RunDLL /DeviceID \"" + (tip.ActionText ?? string.Empty).Replace("\"", string.Empty) + "\""));
                            tipCount++;
                    }

                    paragraphs.Add(new InlineLinkParagraph(text, actions, new View.Color(255, 0, 0)));
                }
            }

            templateData.AddElement(new SimpleParagraph(graph2));

            templateData.AddElement(
                new List2
                {
                    Items = paragraphs
                });
        }

        protected override void RegisterForUpdates(ExecuteOperationDelegate redrawTemplateDelegate) {
            // The key is the type name, and Dispose unregisters with the same key, so the two
            // calls must stay in step.
            Core.Instance.SystemInformation.Alerts.RegisterForUpdates(GetType().ToString(), redrawTemplateDelegate);
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer) {
            // Only calls the base. What the override adds is its Dependencies attribute naming
            // SystemInformationGathered.
            base.AddBodyToContainer(viewContainer);
        }

        public override void Dispose() {
            Core.Instance.SystemInformation.Alerts.UnregisterForUpdates(GetType().ToString());

            base.Dispose();
        }

        protected override IEnumerable<IViewNavigationLink> GetButtons() {
            return new[]
                {
                    new Button(this.GetFormatedEnglishString("DisabledHardwareAlerts.button.devicemanager"))
                        {
                            Label = this.GetLocalizedString("DisabledHardwareAlerts.button.devicemanager"),
                            Action = Core.Instance.ActionFactory.CreateDeviceManager()
                        }
                };
        }
    }
}
