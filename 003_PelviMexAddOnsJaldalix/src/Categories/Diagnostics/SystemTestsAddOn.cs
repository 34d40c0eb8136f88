/*
 * Hosts the WPFSystemTestsContent control as the system tests diagnostics item, instead of the
 * template path its sibling items use. The status is reset to None on each body request.
 */
using System.Windows;
using PelviMex.AddOn;
using PelviMex.AddOns.Categories;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Actions;
using PelviMex.View;

namespace PelviMex.AddOns.Jaldalix.Categories.Diagnostics {
    [LogicalCategories(typeof(LogicalCategory<DiagnosticsCategoryType>))]    
    [Singleton]
    public class SystemTestsAddOn : SingletonActionItemBaseWithTemplate2 {
        public SystemTestsAddOn() {
            base.Priority = 2.4603333277566657;

            base.Label = this.GetLocalizedString("SystemTests.title");

            OmitFromLayout = false;
        }

        [Dependencies(typeof(SystemInformationGathered))]
        public override void AddBodyToContainer(IViewContainer viewContainer) {
            this.Status = ActionItemStatus.None;
            // Only presentation containers get content. For any other container nothing is added,
            // and the base implementation is not called.
            if (viewContainer is IViewContainerPresentation) {

                // The control is created and set inside a task queued on UISynchronization, so the
                // content is assigned when that task runs, not when this method returns.
                Core.Instance.UISynchronization.QueueTask(delegate() {
                    this.content = new WPFSystemTestsContent();
                    (viewContainer as IViewContainerPresentation).SetContentControl(content);
                });
            }
        }

        private WPFSystemTestsContent content;

        // The item sets its own content control in the container; it has no template.
        protected override void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus, ViewTemplateData templateData) {
        }
    }
}
