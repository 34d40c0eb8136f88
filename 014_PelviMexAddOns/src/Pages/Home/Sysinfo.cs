/*
 * Shows a two-column grid of system facts (model, serial number, BIOS version, OS, CPU, memory,
 * hard drive and video card), with a localized label and a value text block in each row. The
 * constructor builds the rows with empty values under a wait cursor, then fills them right away or
 * when system information gathering finishes. UpdateAllContent reads each value, and once any
 * value is non-null it hides the gathering indicator, restores the cursor and shades every other
 * row. SysinfoAddOn publishes the control as a singleton view element with a localized label.
 */
namespace PelviMex.AddOns.Pages.Home
{
    using PelviMex.AddOn;
    using PelviMex.AddOns.Common.Controls;
    using PelviMex.Utilities.AddOn;
    using PelviMex.Utilities.SystemInformation;
    using PelviMex.Utilities.Ui.Presentation;
    using PelviMex.Utilities.Ui.Presentation.Helpers;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Cursor = System.Windows.Input.Cursor;
    using Cursors = System.Windows.Input.Cursors;

    public partial class Sysinfo : UserControl
    {
        /// <summary>
        /// Maps each row key, such as os or cpu, to its value text block. Its Count also serves as
        /// the grid row index for the row currently being added.
        /// </summary>
        private readonly Dictionary<string, AccessibleTextBlock> contentTextBoxes;
        private readonly Cursor NormalCursor;

        /// <summary>
        /// These counters are static, so every Sysinfo instance shares them: totalRows grows with
        /// each AddRow call, and counterRow keeps advancing across striping passes.
        /// </summary>
        static int counterRow;
        static int totalRows;

        public Sysinfo()
        {
            InitializeComponent();
            // The current cursor is saved before switching to the wait cursor so that
            // UpdateAllContent can restore it.
            NormalCursor = Cursor;
            Cursor = Cursors.Wait;
            contentTextBoxes = new Dictionary<string, AccessibleTextBlock>();
            
            AddRow("mdl", Core.Instance.Localization.GetString("product.model"));
            AddRowSeparator();
            AddRow("srl", Core.Instance.Localization.GetString("product.serial.number"));
            AddRowSeparator();
            AddRow("bios", Core.Instance.Localization.GetString("bios.version"));
            AddRowSeparator();
            AddRow("os", Core.Instance.Localization.GetString("SystemInformation.operatingSystemTitle"));
            if (Core.Instance.Configuration.Customer == "melletix")
                AddRowSeparator();
            AddRow("cpu", Core.Instance.Localization.GetString("SystemInformation.cpu.title"));
            AddRowSeparator();
            AddRow("mem", Core.Instance.Localization.GetString("SystemInformation.memoryTitle"));
            AddRowSeparator();
            AddRow("hd", Core.Instance.Localization.GetString("SystemInformation.hardDrive.title"));
            AddRowSeparator();
            AddRow("vid", Core.Instance.Localization.GetString("SystemInformation.videoCardTitle"));
            AddRowSeparator();

            // A true result means gathering is already complete and the values are filled now;
            // otherwise the lambda is subscribed and runs later.
            if (SystemInformationGathered.Instance.IfNotCompleteSubscribe(goal => UpdateAllContent()))
                UpdateAllContent();
        }

        private void UpdateAllContent()
        {
            // Re-queues itself onto the UI thread because the text blocks and the grid may only be
            // touched there.
            if (Core.Instance.UISynchronization.IsCurrentThreadNotTheUIThread)
            {
                Core.Instance.UISynchronization.QueueTask(UpdateAllContent);
                return;
            }

            bool visibilityChanged = false;

            if (UpdateContent("os", DeviceDetails.OperatingSystem()))
                visibilityChanged = true;
            if (UpdateContent("cpu", DeviceDetails.CPU()))
                visibilityChanged = true;
            if (UpdateContent("mem", DeviceDetails.Memory()))
                visibilityChanged = true;
            if (UpdateContent("hd", DeviceDetails.HardDrive()))
                visibilityChanged = true;
            if (UpdateContent("vid", DeviceDetails.VideoCard()))
                visibilityChanged = true;

            if (UpdateContent("mdl", BiosInfoCache.Instance.Product()))
                visibilityChanged = true;
            if (UpdateContent("srl", BiosInfoCache.Instance.SerialNumber()))
                visibilityChanged = true;
            if (UpdateContent("bios", Core.Instance.SystemInformation.Devices.GetFirstProperty("SMBIOS_Struct", "t0_ver")))
                visibilityChanged = true;

           
            // If every value is null, the method returns early and the gathering indicator and
            // wait cursor stay in place.
            if (!visibilityChanged)
                return;

            Gathering.Visibility = Visibility.Collapsed;
            Cursor = NormalCursor;


            // Shades even rows light gray by placing a border behind the text in each column.
            // Example: with one instance, totalRows is 8 and counterRow runs from 0 to 7, so rows
            // 0, 2, 4 and 6 are shaded; because counterRow is static, a second pass starts from 8.
            for (int i = 0; i < totalRows; i++)
            {
                if (counterRow % 2 == 0)
                {
                    var border1 = new AccessibleBorder { Background = new SolidColorBrush(Color.FromRgb(245, 245, 245)) };
                    var border2 = new AccessibleBorder { Background = new SolidColorBrush(Color.FromRgb(245, 245, 245)) };
                    InfoPanel.Children.Add(border1);
                    InfoPanel.Children.Add(border2);
                    Grid.SetRow(border1, counterRow);
                    Grid.SetRow(border2, counterRow);
                    Grid.SetColumn(border1, 0);
                    Grid.SetColumn(border2, 1);
                    Panel.SetZIndex(border1, -10);
                    Panel.SetZIndex(border2, -10);
                }

                counterRow++;
            }
           
        }

        /// <summary>
        /// Returns false for an unknown key or a null value; a null still clears the text block to
        /// an empty string.
        /// </summary>
        private bool UpdateContent(string name, string content)
        {
            if (!contentTextBoxes.ContainsKey(name))
                return false;

            contentTextBoxes[name].Text = content ?? string.Empty;
            return content != null;
        }

        /// <summary>
        /// Both text blocks are created before the key is added to contentTextBoxes, so AddText
        /// puts the label and the value in the same new row. Example: for the first row Count is 0,
        /// so both go to row 0, and the Add then raises Count to 1. A repeated key makes
        /// Dictionary.Add throw.
        /// </summary>
        private void AddRow(string nameBase, string label)
        {
            InfoPanel.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            totalRows++;
            
            AddText(nameBase + "Label", label, 0, new Thickness(20, 0, 50, 0), "mainSysinfoLabel");
            AccessibleTextBlock textContent = AddText(nameBase + "Content", string.Empty, 1, new Thickness(0, 0, 20, 0), "mainSysinfoContent");
            contentTextBoxes.Add(nameBase, textContent);
        }

        private void AddRowSeparator()
        {
           
        }

        private AccessibleTextBlock AddText(string name, string text, int col, Thickness margin, string style)
        {

            // If the style key is missing or the resource is not a Style, the as cast leaves Style
            // null. Long text is trimmed with an ellipsis instead of wrapping.
            AccessibleTextBlock textBox = new AccessibleTextBlock
            {
                Name = name,
                Text = text,
                VerticalAlignment = VerticalAlignment.Center,
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = margin,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = UIElementHelper.FindResource(style) as Style
            };
            
            InfoPanel.Children.Add(textBox);
            Grid.SetRow(textBox, contentTextBoxes.Count);
            Grid.SetColumn(textBox, col);

            textBox.AddTooltipIfTrimmedOnChanged();

            return textBox;
        }


    }

    [Singleton]
    public class SysinfoAddOn : SingletonViewElementBase<Sysinfo>, ILabeled
    {
     

        public string Label
        {
            get {
                return Core.Instance.Localization.GetString("sysinfoaddon.summary"); ;
                 }
        }
    }
}
