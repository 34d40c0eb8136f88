/*
 * Builds a tab of three service-script buttons; each shows a localized label under an icon and
 * runs a factory-built action when clicked. The buttons are disabled while system information
 * gathering is still pending and are enabled on the UI thread once it completes.
 * ServiceScriptsAddOn publishes the control as a singleton view element with a localized tab
 * label.
 */
namespace PelviMex.AddOns.Pages.Home
{
    using PelviMex.Actions;
    using PelviMex.AddOn;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.View;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using Image = System.Windows.Controls.Image;

    public partial class ServiceScripts : UserControl
    {
        public ServiceScripts()
        {
            InitializeComponent();

            SetButtonContent(customScriptButton, "CustomScriptButton",
                                                    Core.Instance.Localization.GetString("generic"),
                                                    "inc\\custom_script",
                                                    26,
                                                    Core.Instance.ActionFactory.CreateShowScriptEditorConfirmationPage());
            SetButtonContent(preShipScriptButton, "PreShipmentScriptButton",
                                                    Core.Instance.Localization.GetString("internalTest"),
                                                    "inc\\preship_test",
                                                    24,
                                                    Core.Instance.ActionFactory.CreateShowScriptRunningPage(@"scripts\internal_veldarex.xml||"));
            SetButtonContent(repairScriptButton, "RepairScriptButton", 
                                                    Core.Instance.Localization.GetString("repairTestKey_RUNNING_TITLE"),
                                                    "inc\\repair_test", 
                                                    26, 
                                                    Core.Instance.ActionFactory.CreateShowScriptRunningPage(@"scripts\repairTest.xml||"));
            // A false result means gathering is not finished and EnableButtons has been
            // subscribed, so all three buttons stay disabled until it fires. On true, their
            // enabled state is left as it is.
            if (!SystemInformationGathered.Instance.IfNotCompleteSubscribe(EnableButtons))
            {
                customScriptButton.IsEnabled = preShipScriptButton.IsEnabled = repairScriptButton.IsEnabled = false;
            }
          
        }

        private void EnableButtons(PelviMex.IGoal goal)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                // The callback may arrive on a worker thread, so the method re-queues itself onto
                // the UI thread, where WPF controls must be changed.
                Core.Instance.UISynchronization.QueueTask(() => EnableButtons(goal));
                return;
            }
           
            customScriptButton.IsEnabled = preShipScriptButton.IsEnabled = repairScriptButton.IsEnabled = true;
        }

        /// <summary>
        /// Holds two equal star-sized rows: the image stays in row 0 by default and the text is
        /// placed in row 1, so the label appears below the icon.
        /// </summary>
        private class ButtonContent : Grid
        {
            public readonly Image Image = new Image { Margin = new Thickness(0, 5, 0, 5) };
            private readonly AccessibleTextBlock textBlock = new AccessibleTextBlock { Margin = new Thickness(0, 5, 0, 5)};
            public string Text
            {
                get { return textBlock.Text; }
                set { textBlock.Text = value; }
            }

            public ButtonContent()
            {
                RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
                RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

                Children.Add(Image);

                Grid.SetRow(textBlock, 1);
                Children.Add(textBlock);
            }
        }

        private static void SetButtonContent(ButtonBase button, string name, string text, string imgSource, double imgSize, IAction action)
        {
            button.Name = name;
            ButtonContent content = new ButtonContent { Text = text };
            // The image source is assigned in a callback, so the icon can appear after the button
            // is shown; the square size is set right away regardless.
            Framework.Get.ImageManager.GetImage(imgSource, source => content.Image.Source = source);
            content.Image.Height = content.Image.Width = imgSize;
           
            button.Content = content;
            // The action is stored in the Tag, and ButtonClicked looks it up from the sender, so
            // one static handler serves all three buttons.
            button.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(action), button);
            button.Click += ButtonClicked;
        }

        private static void ButtonClicked(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
    }

    [Singleton]
    public class ServiceScriptsAddOn : SingletonViewElementBase<ServiceScripts>, ILabeled
    {
        public string Label
        {
            get { return Core.Instance.Localization.GetString("serviceScriptsTabLabel"); }
        }
    }
}
