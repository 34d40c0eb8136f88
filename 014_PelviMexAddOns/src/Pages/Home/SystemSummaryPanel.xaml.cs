/*
 * Builds the home summary panel. It fills the model, serial and BIOS fields, picks a header image
 * from the configuration variant or the chassis type, and wires the quick and full check buttons
 * to script-running actions. Both buttons start disabled, and Completed enables them once system
 * information gathering reports back. Completed, SetImage and UpdateBiosInfo can be called off the
 * UI thread, so each one re-queues itself onto the UI thread before it touches controls.
 * Form-factor changes show or hide the image grid.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using PelviMex.GAPI;
using PelviMex.Utilities.SystemInformation;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.View;

namespace PelviMex.AddOns.Pages.Home
{
    public partial class SystemSummaryPanel
    {
        #region Construction

        public SystemSummaryPanel()
        {
            InitializeComponent();

            // These are the default 113x78 dimensions. They are set before SetSystemImage, so the
            // variants that assign their own size override them, while retail, brilenor and
            // chassis-based images keep the default.
            SystemImage.Height = 78;
            SystemImage.Width = 113;
            SetSystemImage();

            ModelLabel.Text = Core.Instance.Localization.GetString("product.model") + ": ";
            SerialLabel.Text = Core.Instance.Localization.GetString("product.serial.number") + ": ";
            BiosLabel.Text = Core.Instance.Localization.GetString("bios.version") + ": ";
            UpdateBiosInfo();
            // The cache calls UpdateBiosInfo again whenever its data changes, keyed by this type's
            // name. The direct call above fills the fields right away.
            BiosInfoCache.Instance.RegisterForUpdate(UpdateBiosInfo, GetType().ToString());

            Core.Instance.UIFramework.FormFactorChanged += UIFramework_FormFactorChanged;
            // The event fires only on later changes, so the current form factor has to be applied
            // here once.
            SetSize(Core.Instance.UIFramework.CurrentFormFactor);

            Framework.Get.ImageManager.GetImage("inc\\quick_test", source =>
            {
                quickCheckImage.Source = source;
            });

            quickCheckLink.Inlines.Clear();
            quickCheckLink.Inlines.Add(Core.Instance.Localization.GetString("inception.quickscan"));
            QuickCheckButton.ToolTip = Core.Instance.Localization.GetString("SystemTests.quick-check.tooltip");
            TagScriptButton(QuickCheckButton, Core.Instance.Configuration.GetSetting("quick.test.script"));
            // The button stays disabled until Completed runs.
            QuickCheckButton.IsEnabled = false;

                Framework.Get.ImageManager.GetImage("inc\\full_test", source =>
                {
                    fullCheckImage.Source = source;
                });
            
            fullCheckLink.Inlines.Clear();
            fullCheckLink.Inlines.Add(Core.Instance.Localization.GetString("inception.fullscan"));
            FullCheckButton.ToolTip = Core.Instance.Localization.GetString("SystemTests.full-test.tooltip");
            // The full-check script path is fixed, while the quick-check path comes from the
            // "quick.test.script" setting.
            TagScriptButton(FullCheckButton, "scripts\\full.xml");
            FullCheckButton.IsEnabled = false;

            // A true result makes this constructor call Completed at once with the gathering
            // instance as the goal. Otherwise the buttons stay disabled until Completed is called
            // later.
            if (SystemInformationGathered.Instance.IfNotCompleteSubscribe(Completed))
            {
                Completed(SystemInformationGathered.Instance);
            }
            if (Core.Instance.Configuration.Variant == "brilenor")
            {
                // Hidden, unlike Collapsed, keeps these blocks' space in the layout, so the panel
                // height stays the same.
                SerialTextBlock.Visibility = Visibility.Hidden;
                BiosTextBlock.Visibility = Visibility.Hidden;
                // shuffle the stack so that the center is the same
                infoPanel.Children.Remove(ModelTextBlock);
                // Model is inserted at the middle index of the remaining children. For example,
                // with three children, removal leaves two, and 2/2 = 1 puts Model back in the
                // centre slot.
                infoPanel.Children.Insert(infoPanel.Children.Count / 2, ModelTextBlock);
            }
        }

        private void Completed(IGoal goal)
        {
            // BeginInvoke posts the same call to the UI thread asynchronously and returns, so the
            // buttons are only enabled on the UI thread.
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.BeginInvoke(new Action<IGoal>(Completed), goal);
                return;
            }

            QuickCheckButton.IsEnabled = true;
            FullCheckButton.IsEnabled = true;
        }

        private void TagScriptButton(ButtonBase button, string scriptPath)
        {
            // The tag carries an action that shows the script-running page for this path.
            // OnScriptButtonClick later runs that action from the clicked button.
            var tag = ElementTagHelper.CreateFromElement(
                new ElementTagWithAction(Core.Instance.ActionFactory.CreateShowScriptRunningPage(scriptPath)),
                button
                );
            tag.AddTag(scriptPath);
            button.Tag = tag;
            button.Click += OnScriptButtonClick;
        }

        /// <summary>
        /// This handler is static because everything it needs comes from the sender's tag.
        /// </summary>
        private static void OnScriptButtonClick(object sender, RoutedEventArgs e)
        {
            ElementTagHelper.ExecuteActionOfTaggedElement(sender);
        }

        #endregion

        private void SetSize(FormFactor formFactor)
        {
            // A small size on either axis hides the image and centres the info panel vertically.
            // ClearValue drops the local alignment so the XAML or style value applies again.
            if (formFactor.VerticalFormFactor == FormFactorUnit.S || formFactor.HorizontalFormFactor == FormFactorUnit.S)
            {
                imageGrid.Visibility = Visibility.Collapsed;
                infoPanel.VerticalAlignment = VerticalAlignment.Center;
            }
            else
            {
                imageGrid.Visibility = Visibility.Visible;
                infoPanel.ClearValue(VerticalAlignmentProperty);
            }
        }

        private void SetSystemImage()
        {
            // Each variant with its own logo loads it asynchronously through the callback. Only
            // some of them set their own dimensions.
            if (Core.Instance.Configuration.Variant == "staplespt")
            {
                Framework.Get.ImageManager.GetImage("INC\\staples_portugal_home_logo", source =>
                {
                    SystemImage.Source = source;
                });
                SystemImage.Width = 230;
                SystemImage.Height = 90;
            }
            else if (Core.Instance.Configuration.Variant == "retail")
            {
                Framework.Get.ImageManager.GetImage("INC\\toolbox_center_logo", source =>
                {
                    SystemImage.Source = source;
                });
            }
            else if (Core.Instance.Configuration.Variant == "tobii")
            {
                Framework.Get.ImageManager.GetImage("INC\\tobii_center_logo", source =>
                {
                    SystemImage.Source = source;
                });
                SystemImage.Width = 180;
                SystemImage.Height = 31;
            }
            else if (Core.Instance.Configuration.Variant == "brilenor")
            {
                Framework.Get.ImageManager.GetImage("INC\\brilenor_center_logo", source =>
                {
                    SystemImage.Source = source;
                });
            }
            else if (Core.Instance.Configuration.Variant == "corsair")
            {
                Framework.Get.ImageManager.GetImage("INC\\corsair_center_logo", source =>
                {
                    SystemImage.Source = source;
                });
                SystemImage.Width = 106;
                SystemImage.Height = 80;
            }
            else
            {
                // SetSystemImage itself is passed as a callback, so the method can run again
                // later. SetImage marshals to the UI thread, so this path works from any calling
                // thread.
                string chassisType = Core.Instance.SystemInformation.GetCustomProperty("ChassisType", SetSystemImage, false);
                SetImage(chassisType);
            }
        }

        private void UIFramework_FormFactorChanged(object sender, FormFactorChangedEventArgs e)
        {
            SetSize(e.FormFactor);
        }

        private void SetImage(string chassisType)
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(() => { SetImage(chassisType); });
                return;
            }

            // The compare ignores case. A null, empty or any other chassis value falls through to
            // the desktop image.
            if (!string.IsNullOrEmpty(chassisType) && chassisType.ToLowerInvariant() == "laptop")
            {
                Framework.Get.ImageManager.GetImage("INC\\welcome_laptop", source =>
                {
                    SystemImage.Source = source;
                });
            }
            else
            {
                Framework.Get.ImageManager.GetImage("INC\\welcome_desktop", source =>
                {
                    SystemImage.Source = source;
                });
            }
        }

        private void UpdateBiosInfo()
        {
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                // The method queues itself and returns, so the text fields are only written on the
                // UI thread.
                Core.Instance.UISynchronization.QueueTask(UpdateBiosInfo);
                return;
            }

            ModelValue.Text = BiosInfoCache.Instance.Product();
            SerialValue.Text = BiosInfoCache.Instance.SerialNumber();
            // The BIOS version comes from the device property rather than from BiosInfoCache,
            // unlike model and serial.
            BiosValue.Text = Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t0_ver", false);
        }
    }
}
