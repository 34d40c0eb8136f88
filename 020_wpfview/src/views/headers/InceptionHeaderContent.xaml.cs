using System;
using System.Windows.Controls;
using System.Windows.Media;
using PelviMex.AddOn;
using PelviMex;
using PelviMex.Utilities.Ui;

namespace wpfview.views.headers
{
    /// <summary>
    /// Interaction logic for InceptionHeaderContent.xaml
    /// Defines a Inception "Header" area, showing the page title
    /// and a status lamp.
    /// </summary>
    public partial class InceptionHeaderContent : UserControl
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public InceptionHeaderContent()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Sets the title of the page
        /// </summary>
        public String Text
        {
            get { return ShadowText.Text; }
            set { ShadowText.Text = ((TextBlock)ForegroundText).Text = value; }
        }

        /// <summary>
        /// Sets the status of the result of the action item corresponding to this header.  This controls
        /// the color of the status lamp.
        /// </summary>
        public ActionItemStatus Status
        {
            set
            {
                SetImage(value);
            }
        }

        private void SetImage(ActionItemStatus status)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(delegate
                {
                    SetImage(status);
                });
                return;
            }

            String image = null;
            switch (status)
            {
                case ActionItemStatus.PASSED:
                    // Green
                    image = "inc\\addon_good";
                    break;
                case ActionItemStatus.WARNING:
                    // Yellow
                    image = "inc\\addon_warning";
                    break;
                case ActionItemStatus.FAILED:
                    // Red
                    image = "inc\\addon_critical";
                    break;
            }

            if (image != null)
            {
                PelviMex.Utilities.Ui.Presentation.Framework.Get.ImageManager.GetImage(
                  image,
                  delegate(ImageSource source)
                  {
                      StatusImage.Source = source;
                  }
                );
                StatusImage.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                // If we don't know how to deal with the status, don't show the lamp.
                StatusImage.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

    }
}
