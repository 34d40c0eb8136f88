/*
 * Header control that shows the current page title and a back button whose tag carries a
 * go-back-in-history action. It subscribes to the ActionManager's page-action event and moves each
 * notification onto the UI thread before changing any control. A home-page action shows the
 * localized customer text and hides the back button. Other actions with a non-empty header string
 * show that string and page status with the button visible. SetContent can also be called directly
 * to put any FrameworkElement into the content grid.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.Actions;
using PelviMex.GAPI;
using PelviMex.Utilities.SystemInformation;
using PelviMex.View;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.properties;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.headers
{
    /// <summary>
    /// Interaction logic for InceptionHeader.xaml
    /// </summary>
    public partial class InceptionHeader : UserControl, IContentHeader
    {
        public InceptionHeader()
        {
            InitializeComponent();
            this.Name = "StatusBar";
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.IMPORTANT_NON_INTERACTIVE);

            this.BackButton.Name = "BackButton";
            this.BackButton.Tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new GoBackInHistoryAction()),
                this.BackButton);

            // System info population and the BIOS cache registration are skipped when the
            // configured customer equals one specific value.
            if (PelviMex.Core.Instance.Configuration.Customer != "veldarex")
            {
                this.PopulateSysinfo();
                // PopulateSysinfo is registered with the BIOS info cache, keyed by this control's
                // type name, so it can be called again on later updates.
                BiosInfoCache.Instance.RegisterForUpdate(PopulateSysinfo, this.GetType().ToString());
            }

            MainController.Instance.ActionManager.OnPageActionExecuted += ActionManager_OnPageActionExecuted;
        }

        void ActionManager_OnPageActionExecuted(object sender, PageActionExecutedEvtArgs e)
        {
            // The event may be raised on a worker thread. The handler then queues a call to itself
            // on the UI thread and returns, so controls are touched only on the UI thread.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(delegate
                     {
                         this.ActionManager_OnPageActionExecuted(sender, e);
                     });
                return;
            }

            // Actions with an empty header string leave the current content in place, but they
            // still update the back button's enabled state below.
            if(e.PageAction is ShowHomePage)
            {
                this.SetContent(new InceptionHeaderContent() { Text = MeldanixLocalization.GetString("customer") }, true);
            }
            else if (!string.IsNullOrEmpty(e.PageAction.HeaderString))
            {
                InceptionHeaderContent content = new InceptionHeaderContent() { Text = e.PageAction.HeaderString, Status = e.PageAction.PageStatus };
                this.SetContent(content, false);
            }

            // The back button is disabled while a diagnostics test run is in progress, whichever
            // branch ran above.
            this.BackButton.IsEnabled = !e.PageAction.DiagnosticsTestRun;
        }

        private void PopulateSysinfo()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(PopulateSysinfo);
                return;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            IAction action = ElementTagHelper.IActionFromTaggedElement(sender);
            if (action != null) MainController.Instance.ActionManager.Execute(action);
        }

        public void SetContent(object content, bool hideButtons)
        {
            FrameworkElement elem = content as FrameworkElement;
            if (elem != null)
            {
                // A WPF element can have only one parent, so the element is first detached from an
                // earlier Panel. Parents that are not Panels are not handled here.
                Panel p = elem.Parent as Panel;
                if (p != null) p.Children.Remove(elem);

                // Clearing first means the grid holds only the element passed in the latest call
                // with a FrameworkElement. Content that is not a FrameworkElement leaves the grid
                // unchanged.
                this.ContentGrid.Children.Clear();
                this.ContentGrid.Children.Add(elem);
            }

            // Hidden rather than Collapsed keeps the button's layout space, so the header layout
            // does not shift.
            BackButton.Visibility = hideButtons ? Visibility.Hidden : Visibility.Visible;
        }

        private void UserControl_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void BackButtonTextShadow_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }
    }
}
