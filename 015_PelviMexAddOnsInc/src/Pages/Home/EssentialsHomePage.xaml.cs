/*
 * Builds the home page of the add-on. It has a header with model, serial number and BIOS version,
 * four diagnostics buttons, a run-all-tests button, and a slot filled by a separate
 * system-information add-on. Each clickable element stores an action in its Tag, and
 * OnHyperlinkClick runs that action. PopulateHeader and SetSysinfoControl can be called from other
 * threads, so both re-queue themselves onto the UI thread before touching controls.
 * EssentialsHomePageAddOn exposes the page through SingletonViewElementBase.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using static PelviMex.Utilities.Ui.Presentation.Framework;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;
using PelviMex.GAPI;
using Image = System.Windows.Controls.Image;

namespace PelviMex.AddOns.Inc.Pages.Home
{
    /// <summary>
    /// Interaction logic for EssentialsHomePage.xaml
    /// </summary>
    public partial class EssentialsHomePage : UserControl
    {
        public EssentialsHomePage()
        {
            InitializeComponent();

            this.Name = "HomePage";
            // Tags the page itself with high significance, in the same way the buttons below are
            // tagged with their actions.
            this.Tag = ElementTagHelper.CreateFromElement(this, UIElementSignificance.High);

            #region Header

            // Images arrive through a callback, so Logo stays empty until the image manager
            // invokes it.
            Get.ImageManager.GetImage("ptec", source => { Logo.Source = source; });

            // Each label has a shadow twin given identical text; the ": " suffix is appended after
            // localization.
            ProductLabel.Text = ProductLabelShadow.Text = Core.Instance.Localization.GetString("MiniSysInfo.Model") + ": ";
            SerialNumberLabel.Text = SerialNumberLabelShadow.Text = Core.Instance.Localization.GetString("product.serial.number") + ": ";
            BiosLabel.Text = BiosLabelShadow.Text = Core.Instance.Localization.GetString("bios") + ": ";

            // Fills the header once now, then registers for later cache updates, using the page's
            // type name as the registration key.
            PopulateHeader();
            BiosInfoCache.Instance.RegisterForUpdate(PopulateHeader, this.GetType().ToString());
            #endregion Header

            #region Diags buttons
            // Each call pairs a localized caption and an icon path with the script XML that the
            // button's action opens.
            InitDiagsButton(CPUTests, CPUTestsContent, Core.Instance.Localization.GetString("homepage.button.test.cpu"), "img86_86\\cpu", "scripts/cputests.xml");
            InitDiagsButton(MemoryTests, MemoryTestsContent, Core.Instance.Localization.GetString("homepage.button.test.memory"), "img86_86\\memory", "scripts/memorytests.xml");
            InitDiagsButton(HardDriveTests, HardDriveTestsContent, Core.Instance.Localization.GetString("homepage.button.test.hd"), "img86_86\\harddrive", "scripts/hddssdtests.xml");
            InitDiagsButton(VideoTests, VideoTestsContent, Core.Instance.Localization.GetString("homepage.button.test.video"), "img86_86\\video-card", "scripts/videotests.xml");

            ((TextBlock)SysinfoSummary).Text = Core.Instance.Localization.GetString("homepage.text.sysinfo.summary");
            SysinfoText.Text = Core.Instance.Localization.GetString("homepage.button.sysinfo");

            SysinfoLink.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowSystemInformationPage()), SysinfoLink);
            
            // The run-all button's content is built in code: a 24x24 icon followed by the caption,
            // in a centred horizontal stack.
            var allTestsText = new AccessibleTextBlock()
            {
                Text = Core.Instance.Localization.GetString("homepage.button.test.all"),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 18
            };

            var runAllImage = new AccessibleImage()
            {
                Width = 24,
                Height = 24,
                Margin = new Thickness(5)
            };
            Get.ImageManager.GetImage("img24_24\\run_test", new ImageLoadedPresentationDelegate(source => ((Image)runAllImage).Source = source ));

            var stack = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Center };
            stack.Children.Add(runAllImage);
            stack.Children.Add(allTestsText);
            ((ContentControl)RunAllTests).Content = stack;
            #endregion Diags buttons

            ((FrameworkElement)RunAllTests).Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowScriptRunningPage("scripts/alltests.xml")), RunAllTests);

            // Hands SetSysinfoControl to the add-on loader, keyed by the system-information
            // add-on's identifier string.
            Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Pages.Home.SysinfoAddOn"), SetSysinfoControl);
        }

        #region Header

        private void PopulateHeader()
        {
            // Re-posts the same method to the UI thread and returns, so the body below only ever
            // runs on the UI thread.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(PopulateHeader);
                return;
            }

            ProductValue.Text = ProductValueShadow.Text = BiosInfoCache.Instance.Product();
            SerialNumberValue.Text = SerialNumberValueShadow.Text = BiosInfoCache.Instance.SerialNumber();
            // Unlike the other two values, the BIOS version is read from the SMBIOS_Struct
            // property t0_ver through system information, not from BiosInfoCache.
            BiosValue.Text = BiosValueShadow.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t0_ver", false);
        }

        #endregion Header

        #region SysinfoElement
        /// <summary>
        /// Asks the add-on for its IViewElement and appends its UIElement to SysInfoContainer,
        /// after marshalling to the UI thread the same way PopulateHeader does.
        /// </summary>
        private void SetSysinfoControl(ITypeProvider addon)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => SetSysinfoControl(addon));
                return;
            }
            
            this.SysInfoContainer.Children.Add((UIElement)addon.ProvideType<IViewElement>().UIElement);
        }

        #endregion SysinfoElement

        #region Diags buttons logic

        /// <summary>
        /// Sets the caption, then the tag that opens the script-running page for scriptName, then
        /// starts the asynchronous icon load.
        /// </summary>
        private static void InitDiagsButton(FrameworkElement button, EssentialsButtonContent content, string text, string image, string scriptName)
        {
            content.Text = text;
            button.Tag = ElementTagHelper.CreateFromElement(new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowScriptRunningPage(scriptName)), button);

            Get.ImageManager.GetImage(image, source => content.ImageSource = source);
        }

        #endregion Diags buttons logic

        /// <summary>
        /// Runs whatever action was stored in the sender's Tag by the ElementTagHelper calls in the
        /// constructor.
        /// </summary>
        private void OnHyperlinkClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }
    }

    [SingletonAttribute]
    public class EssentialsHomePageAddOn : SingletonViewElementBase<EssentialsHomePage>
    {
    }
}
