/*
 * Shows how full a drive volume is as a progress bar and a localized free-space/capacity sentence.
 * The constructor reads both volume properties and stops early when either value is missing, not a
 * number, or the capacity is near zero, leaving only the title filled. Otherwise it sets the bar
 * to the used share and fills the text placeholders. In Hebrew, the values get a left-to-right
 * mark in front.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.SystemInformation;
using meldanix.models.properties;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.sysinfo.inserts
{
    public partial class DrivePartitionInsert : UserControl
    {
        public DrivePartitionInsert()
        {
            InitializeComponent();
        }

        public DrivePartitionInsert(IDevice device)
            : this()
        {
            MessageTextBlock.Text = MeldanixLocalization.GetString("DrivePartition.insert.title");

            IValue capacityValue = device.GetProperty("VolumeCapacity").Value;
            IValue freeSpaceValue = device.GetProperty("VolumeFreeSpace").Value;

            if (capacityValue == null || freeSpaceValue == null)
            {
                return;
            }

            string capacity = capacityValue.ToString();
            string freeSpace = freeSpaceValue.ToString();

            double valueOfFreeSpace = freeSpaceValue.ToDouble();
            double valueOfCapacity = capacityValue.ToDouble();

            // The capacity check keeps the division below away from zero.
            if (Double.IsNaN(valueOfFreeSpace) || Double.IsNaN(valueOfCapacity) || Math.Abs(valueOfCapacity) < 0.001)
            {
                return;
            }

            // With 25 free out of 100 capacity, percent is 25 and the bar shows 75, the used
            // share.
            double percent = 100.0 * (valueOfFreeSpace / valueOfCapacity);
            ProgressBar.Value = (100 - percent);
            SetCapacityTextBlock(MeldanixLocalization.GetAlternateString("scriptlets", "alerts.harddrive.insert.capacity"), freeSpace, capacity);
        }

        private void SetCapacityTextBlock(string text, string freeSpace, string capacity)
        {
            // The placeholders get the values' display strings, not the numeric doubles.
            CapacityTextBlock.Text = text.Replace("{FreeSpace}", LtrUnitsCharacter + freeSpace)
                                         .Replace("{Capacity}", LtrUnitsCharacter + capacity);
        }

        private static string LtrUnitsCharacter
        {
            // For "he", it returns U+200E, the left-to-right mark, so the value and its unit keep
            // their order inside right-to-left text. Every other language gets an empty string.
            get { return Core.Instance.Localization.Language == "he" ? "\u200E" : ""; }
        }
    }
}
