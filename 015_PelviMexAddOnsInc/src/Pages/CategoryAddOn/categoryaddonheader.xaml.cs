/*
 * Shows a category add-on's label and a status icon that tracks the add-on's action-item status.
 * The constructor asks the provider for an optional label and an optional action item. Without an
 * action item, SetImage is never called and no status subscription is made. Status updates are
 * moved onto the UI thread before the icon is picked and loaded.
 */
using System.Windows;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.View;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    /// <summary>
    /// Interaction logic for CategoryAddOnHeader.xaml
    /// </summary>
    public partial class CategoryAddOnHeader
    {
        public CategoryAddOnHeader()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chained parameterless constructor loads the XAML first, so the named text and image
        /// elements exist before they are assigned.
        /// </summary>
        public CategoryAddOnHeader(ITypeProvider addOn)
            : this()
        {
            var labeled = addOn.ProvideType<ILabeled>();
            if (labeled != null)
            {
                // Both text layers get the same label; with no label provider, they keep their
                // XAML values.
                ShadowText.Text = ForegroundText.Text = labeled.Label;
            }
            var actionItem = addOn.ProvideType<IActionItem>();
            if (actionItem == null)
            {
                return;
            }

            SetImage(actionItem.Status);
            actionItem.StatusChanged += OnStatusChanged;
        }

        void OnStatusChanged(ITypeProvider addOn, ActionItemStatus status)
        {
            SetImage(status);
        }

        void SetImage(ActionItemStatus status)
        {
            // Status events may arrive on another thread, so the same call is queued for the UI
            // thread and this pass stops.
            if(Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => SetImage(status));
                return;
            }
            string name = null;
            switch (status)
            {
                case ActionItemStatus.Critical:
                // Disabled shares the critical icon.
                case ActionItemStatus.Disabled:
                    {
                        name = "inc\\addon_critical";
                    }
                    break;
                case ActionItemStatus.Warning:
                    {
                        name = "inc\\addon_warning";
                    }
                    break;
                case ActionItemStatus.Good:
                    {
                        name = "inc\\addon_good";
                    }
                    break;
            }

            // Any status not listed leaves name null, which hides the icon.
            if (name != null)
            {
                // The image arrives through a callback, while visibility is set at once.
                Get.ImageManager.GetImage(name, source =>
                                                    {
                                                        StatusImage.Source = source;
                                                    });
                StatusImage.Visibility = Visibility.Visible;
            }
            else
            {
                StatusImage.Visibility = Visibility.Collapsed;
            }
        }
    }
}
