/*
 * Builds a panel of check boxes and radio buttons from a ScriptSpecificationHelper and turns the
 * checked ones into one combined script. The constructor keeps a map from each button to the
 * script it selects, and every click raises ScriptChanged so listeners can read ResultingScript or
 * HasScript again. ResultingScript walks the checked buttons, moves the writable DVD-RAM entry
 * next to the DVD-RAM one, and appends each script, restricted to the helper's device where the
 * selection asks for it. Buttons in each wrap panel are given one common width so they line up in
 * columns.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using meldanix.models.device;
using meldanix.models.script;
using meldanix.models.script.conditionalscripts;
using meldanix.models.test;
using PelviMex.Utilities.Ui.Presentation;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    /// <summary>
    /// Adapts a TextBlock to ITestNameHolder, so reading or writing TestName goes straight to the
    /// block's Text.
    /// </summary>
    class TestNameHolderShim : ITestNameHolder
    {
        private readonly TextBlock block;
        public TestNameHolderShim(TextBlock textblock) { block = textblock; }
        public string TestName { get { return block.Text; } set { block.Text = value; } }
    }
    
    
    
    public class ScriptSpecificationControl : UserControl
    {
        /// <summary>
        /// ResultingScript appends scripts in the order this map enumerates its checked buttons,
        /// and HasScript reads it as well.
        /// </summary>
        private readonly Dictionary<System.Windows.Controls.Primitives.ToggleButton, ScriptContainer> scriptSelections = new Dictionary<System.Windows.Controls.Primitives.ToggleButton, ScriptContainer>();
        private wpfview.views.pages.testing.scriptconfirmation.RENBELIX.ScriptSpecificationHelper ScriptSpecificationHelper
        {
            get;
            set;
        }

        /// <summary>
        /// Carries no details about which button changed, so handlers must query the control again.
        /// </summary>
        public event System.EventHandler ScriptChanged;

        public ScriptSpecificationControl(wpfview.views.pages.testing.scriptconfirmation.RENBELIX.ScriptSpecificationHelper scriptSpecificationHelper)
        {
            ScriptSpecificationHelper = scriptSpecificationHelper;

            Margin = new Thickness(0, 5, 0, 0);

            StackPanel stackPanel = new StackPanel();
            Content = stackPanel;
            WrapPanel wrapPanel = new WrapPanel();
            stackPanel.Children.Add(wrapPanel);

            foreach (var globalScript in scriptSpecificationHelper.GlobalScripts)
            {
                // Global scripts are shown checked and disabled, so the user cannot clear them,
                // and ResultingScript and HasScript always include them.
                var checkBox = new CheckBox { IsChecked = true, IsEnabled = false, Content = globalScript.Name, Margin = new Thickness(0, 2, 5, 0) };
                checkBox.Click += checkBox_Click;
                scriptSelections.Add(checkBox, globalScript);
                wrapPanel.Children.Add(checkBox);
            }
            EqualizeWrapPanelChildrenWidth(wrapPanel);

            wrapPanel = new WrapPanel();
            stackPanel.Children.Add(wrapPanel);
            // CheckBoxScripts mixes containers and groups; a group ends the current wrap panel and
            // starts a labelled, indented one that holds the containers after it.
            foreach (var element in scriptSpecificationHelper.CheckBoxScripts)
            {
                var container = element as ScriptContainer;
                if (container != null)
                {
                    var checkBox = new CheckBox { IsChecked = container.Checked, Content = container.Name, Margin = new Thickness(0, 2, 5, 0) };
                    checkBox.Click += checkBox_Click;
                    scriptSelections.Add(checkBox, container);
                    wrapPanel.Children.Add(checkBox);
                }
                var group = element as ScriptGroup;
                if (group != null)
                {
                    stackPanel.Children.Add(new Label { Content = group.Name, Margin = new Thickness(0, 2, 5, 0) });
                    // The finished panel is sized before it is replaced, because the variable is
                    // about to point at the new panel.
                    EqualizeWrapPanelChildrenWidth(wrapPanel);
                    wrapPanel = new WrapPanel();
                    stackPanel.Children.Add(wrapPanel);
                    wrapPanel.Margin = new Thickness(10, 0, 0, 0);
                }
            }
            EqualizeWrapPanelChildrenWidth(wrapPanel);

            wrapPanel = new WrapPanel();
            stackPanel.Children.Add(wrapPanel);
            foreach (var optionScript in scriptSpecificationHelper.RadioButtonScripts)
            {
                // No GroupName is set, so WPF groups these radio buttons by their shared parent
                // panel and only one can be checked.
                var button = new RadioButton { IsChecked = optionScript.Checked, Content = optionScript.Name, Margin = new Thickness(0, 2, 5, 0) };
                button.Click += checkBox_Click;
                scriptSelections.Add(button, optionScript);
                wrapPanel.Children.Add(button);
            }
            EqualizeWrapPanelChildrenWidth(wrapPanel);
        }

        private void checkBox_Click(object sender, RoutedEventArgs e)
        {
            if (ScriptChanged != null)
            {
                ScriptChanged(this, System.EventArgs.Empty);
            }
        }

        public zalnono.Script ResultingScript
        {
            get
            {
                zalnono.Script result = new zalnono.Script();
                // A null IsChecked counts as unchecked.
                var realScripts = scriptSelections.Where(p => p.Key.IsChecked.GetValueOrDefault()).ToList();

                // Patching the thing up for dvdRam
                if (realScripts.Any(o => o.Value.Key == "AbstractTestConfirmationPage.dvdRamCheckBox"))
                {
                    // With both DVD-RAM entries checked, a copy of the writable one is inserted
                    // right after DVD-RAM and the old slot is removed; for [A, dvdRam, B,
                    // writable] the insert gives [A, dvdRam, writable, B, writable] and removing
                    // index 4 leaves [A, dvdRam, writable, B].
                    if (realScripts.Any(o => o.Value.Key == "AbstractTestConfirmationPage.dvdRamWritableCheckBox"))
                    {
                        int dvdRamIndex = realScripts.FindIndex(o => o.Value.Key == "AbstractTestConfirmationPage.dvdRamCheckBox");
                        int dvdRamWritableIndex = realScripts.FindIndex(o => o.Value.Key == "AbstractTestConfirmationPage.dvdRamWritableCheckBox");
                        realScripts.Insert(dvdRamIndex + 1, realScripts[dvdRamWritableIndex]);
                        realScripts.RemoveAt(dvdRamWritableIndex + 1);
                    }
                }

                foreach (var keyValuePair in realScripts)
                {
                    var selection = keyValuePair.Value;
                    result = ScriptUtility.Append(result, ScriptUtility.RestrictToDevice(selection.Script, selection.LockToDevice ? ScriptSpecificationHelper.Device : null));
                    // A checked radio button sets the combined script's name and description from
                    // its own script.
                    if (keyValuePair.Key is System.Windows.Controls.RadioButton)
                    {
                        result.setDescription(selection.Script.description());
                        result.setName(selection.Script.name());
                    }
                }

                // If no selection supplied a description, the device name is used.
                if (string.IsNullOrEmpty(ScriptUtility.GetDescription(result)))
                {
                    result.setDescription(ScriptSpecificationHelper.Device.name());
                }

                return result;
            }
        }

        public bool HasScript { get { return scriptSelections.Keys.Any(button => button.IsChecked.GetValueOrDefault(false)); } }

        /// <summary>
        /// Measures each child with unlimited space to get its natural width, then gives every
        /// child the widest value; widths 60, 85 and 72 all become 85, and an empty panel is left
        /// unchanged.
        /// </summary>
        private static void EqualizeWrapPanelChildrenWidth(Panel wrapPanel)
        {
            var maxWidth = 0.0;
            foreach (FrameworkElement element in wrapPanel.Children.OfType<FrameworkElement>())
            {
                element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
                maxWidth = System.Math.Max(maxWidth, element.DesiredSize.Width);
            }

            foreach (FrameworkElement element in wrapPanel.Children.OfType<FrameworkElement>())
            {
                element.Width = maxWidth;
            }
        }
    }
}
