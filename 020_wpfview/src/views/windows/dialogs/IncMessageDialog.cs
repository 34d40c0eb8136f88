/*
 * Shows a window with a message, a set of reply buttons built by MessageDialogHelper, and a close
 * button, and reports which one the user pressed through ReturnValue. The public constructor first
 * chains to the private one, which loads the window, applies the theme, RTL direction and owner,
 * and tags the close button; it then fills the button panel. Each button's tag carries both an
 * action and a reply value. OnButtonClick runs the action, copies the reply into ReturnValue and
 * closes the window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.Actions;
using PelviMex.View;

using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using wpfview.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using meldanix.models;
using meldanix.models.properties;
using wpfview.views.helpers;

namespace wpfview.views.windows.dialogs
{
    /// <summary>
    /// Interaction logic for IncMessageDialog.xaml
    /// </summary>
    public partial class IncMessageDialog : Window, IMessageBox
    {
        private IncMessageDialog(string title, string message)
        {
            InitializeComponent();

            // For one configured customer, the whole resource dictionary is replaced with an
            // alternate theme; assigning Resources discards any resources set earlier on this
            // window.
            if (MainController.Instance.Core.Configuration.Customer == "veldarex")
            {
                this.Resources =
                new System.Windows.ResourceDictionary()
                {
                    Source = new System.Uri("/wpfview;component/views/CustomControls/Themes/NeonInception.xaml", System.UriKind.Relative)
                };
            }

            Name = "MessageDialog";
            Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.None);

            if (MeldanixLocalization.IsRTLLanguage)
            {
                FlowDirection = FlowDirection.RightToLeft;
            }

            Owner = Application.Current.MainWindow;

            Height = Width = 0;

            LayoutUpdated += (a, b) => WindowHelper.UpdateWindowRegion(this, WindowBorder);

            Title = title;

            messageString.Text = message;

            closeButton.Name = "CloseDialog";
            closeButton.Click += closeImage_Click;
            ElementTagHelper close_tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(new SubpageSimple(closeButton.Name, SubpageUpdates.OnScreenChange, String.Empty))
            );
            closeButton.Tag = close_tag;
            // The close button's reply is CloseMELDANIXMessageBoxReturn, so closing this way
            // reports that value rather than the enum default.
            close_tag.AddTag(MELDANIXMessageBoxReturn.CloseMELDANIXMessageBoxReturn);
        }

        private void closeImage_Click(object sender, RoutedEventArgs e)
        {
            // Routes the close button through the same path as the panel buttons; OnButtonClick
            // does not use the event args.
            OnButtonClick(sender, null);
        }

        public IncMessageDialog(string title, string message, MELDANIXMessageBoxOption option) : this(title, message)
        {
            MessageDialogHelper.SetupButtonPanel(buttonPanel, option, UIElementHelper.FindResource("IncOkButtonStyle") as Style, null, new Thickness(10), OnButtonClick);
        }

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
            ElementTagHelper tag = ElementTagHelper.FromTaggedElement(sender);
            // If the sender has no tag, ReturnValue keeps its previous value (the enum default if
            // nothing set it) and the window still closes.
            if (tag != null)
            {
                this.ReturnValue = tag.GetElementTag<MELDANIXMessageBoxReturn>();
            }
            Close();
        }
        #region IMessageBox Members

        public PelviMex.View.MELDANIXMessageBoxReturn ReturnValue
        {
            get;
            private set;
        }

        #endregion

        #region IInputMessageBox Members

        public string InputValue
        {
            // There is no input field here, so the input value is always null.
            get { return null; }
        }

        #endregion
    }
}
