/*
 * Builds one row of a test-confirmation list, for either a device or a category node. Each row has
 * a 32-pixel icon, a title and a panel of links that launch test scripts. For a device, the row
 * reads the device's script specification and turns each group into one of two forms. Choose-one
 * groups get one link per selectable script; choose-any groups get an expander of checkboxes with
 * run, run-all and cancel buttons. Scripts marked global are collected into a shared list and
 * appended to what gets launched. Every launch wraps a script with the device and parent category
 * and executes a page-navigation action through the clicked element's tag.
 */
using System;
using meldanix.models.script.conditionalscripts;
using wpfview.views.helpers;
using System.Collections.Generic;
using meldanix.helpers.Utilities;
using meldanix.models.script;
using System.Windows;
using wpfview.models.properties;
using meldanix.models.device;
using System.Windows.Media;
using System.Windows.Controls;
using meldanix.models.properties;
using PelviMex.Actions;
using wpfview.controllers.actions.pagenav;



namespace wpfview.views.pages.testing.scriptconfirmation {
    public partial class DeviceRow : UserControl {
        
        /// <summary>
        /// Global containers collected from every group handled so far. Choose-one links read this
        /// list when they are built, so they see only globals found up to that point. Checkbox
        /// buttons read it when clicked, so they see every global.
        /// </summary>
        private List<ScriptContainer> globalScripts = new List<ScriptContainer>();
        
        /// <summary>
        /// Null for category rows. HasTests and every RestrictToDevice call depend on it.
        /// </summary>
        private zalnono.Device device;
        
        /// <summary>
        /// Script run by the plain "run test" link. It is the device's default script or the
        /// category's own script.
        /// </summary>
        private zalnono.Script script;
        
        private zalnono.CategoryNode parentCategoryNode;
        
        /// <summary>
        /// The shared pass count. It is read at click time through Passes, so later changes to it
        /// still apply to runs.
        /// </summary>
        private PassCountHolder passes;
        
        /// <summary>
        /// Created in code rather than markup so that its source can be set after construction. It
        /// spans two rows of the first column.
        /// </summary>
        private System.Windows.Controls.Image deviceImage;
        
        /// <summary>
        /// Kept for the row's lifetime. Its callback raises DeviceRemoved.
        /// </summary>
        private DeviceRemovalObserver deviceObserver;
        
        public event System.EventHandler DeviceRemoved;
        
        /// <summary>
        /// Shared setup that both public constructors chain to. It lays out the icon and title and
        /// stores the pass holder.
        /// </summary>
        private DeviceRow(System.Windows.Media.ImageSource image, 
                string title, 
                PassCountHolder pass) {
            // Must run first, because layoutGrid, deviceName and runLinksPanel come from the
            // markup.
            this.InitializeComponent();
            this.deviceImage = new System.Windows.Controls.Image();
            this.deviceImage.Source = image;
            this.deviceImage.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            this.deviceImage.Margin = new System.Windows.Thickness(3);
            this.deviceImage.Height = 32;
            this.deviceImage.Width = 32;
            System.Windows.Controls.Grid.SetRow(this.deviceImage, 0);
            System.Windows.Controls.Grid.SetColumn(this.deviceImage, 0);
            System.Windows.Controls.Grid.SetRowSpan(this.deviceImage, 2);
            this.layoutGrid.Children.Add(this.deviceImage);
            this.deviceName.Content = title;
            this.passes = pass;
        }
        
        /// <summary>
        /// The title is the device type's description, then " - ", then the device name. The image
        /// starts as null and is filled in later by the deferred call at the end.
        /// </summary>
        public DeviceRow(zalnono.Device device, 
                zalnono.Script defaultScript, 
                zalnono.CategoryNode parentCategoryNode, 
                PassCountHolder pass) : 
                this(((System.Windows.Media.ImageSource)(null)), (device.deviceType().localizedDescription() + (" - " + device.name())), pass) {
            this.device = device;
            this.script = defaultScript;
            this.parentCategoryNode = parentCategoryNode;
            this.deviceObserver = new DeviceRemovalObserver(device, () => this.OnDeviceRemoved());
            ScriptSpecification spec = ScriptSpecificationCache.Instance.GetSpecificationByDevice(device);
            // The checks run in order. A device that cannot run tests gets only the disabled link,
            // even when a specification exists. A specification yields links per group, and
            // without one the default script gets a single link. Specification children that are
            // not groups are skipped.
            if ((DeviceUtility.CanRunTests(device) == false)) {
                this.AddRunTestLinkDisabled();
            }
            else if ((spec != null)) {
                foreach (IScriptSpecificationElement specElement in spec.Children) {
                    if ((specElement is ScriptGroup)) {
                        this.HandleScriptGroup(((ScriptGroup)(specElement)));
                    }
                }
            }
            else {
                this.AddRunTestLink("AbstractDevicePage.runTest");
            }

            // Added after the test links in every branch. The delegate opens the info dialog, and
            // no element tag is supplied.
            DevicePropFilterHelper visibilityHelper = new DevicePropFilterHelper(device);
            if (visibilityHelper.DisplayDevice()) {
                this.AddRunTestLink("deviceInformation", null, meldanix.models.properties.MeldanixLocalization.GetString("AbstractDevicePage.deviceInformation"), new Action(() => {
                    new RENBELIX.RENBELIXDeviceInfoDialog(device).ShowDialog();
                }));
            }

            // The icon lookup is queued at ContextIdle priority, behind higher-priority dispatcher
            // work. The row appears without its image until the lookup runs.
            Dispatcher.BeginInvoke(new Action(() => {
                this.deviceImage.Source = ImageManager.GetImage32(device.deviceType().iconName());
            }), System.Windows.Threading.DispatcherPriority.ContextIdle);
        }
        
        /// <summary>
        /// Category rows have no device. Their icon loads at once, and they always get exactly one
        /// run link for the category's script.
        /// </summary>
        public DeviceRow(zalnono.CategoryNode categoryNode, 
                zalnono.CategoryNode parentCategoryNode, 
                PassCountHolder pass) : 
                this(ImageManager.GetImage32(categoryNode.icon()), categoryNode.title(), pass) {
            this.parentCategoryNode = parentCategoryNode;
            this.script = categoryNode.script();
            device = null;
            // If no description for the script (from xml file), but one provided for the category (from xml file), use that.
            if (String.IsNullOrEmpty(ScriptUtility.GetDescription(this.script))) {
                this.script.setDescription(categoryNode.description());
            }
            this.AddRunTestLink("AbstractDevicePage.runTest");
        }
        
        /// <summary>
        /// Core link builder that the other overloads end in. Every link after the first is
        /// preceded by a "|" separator, so three links read "A | B | C". A null action leaves the
        /// link disabled. A tag is attached only when internalTag is non-null.
        /// </summary>
        private void AddRunTestLink(string name, 
                PelviMex.GAPI.ISingleActionContainer internalTag, 
                string text, 
                System.Delegate action, 
                params object[] args) {
            if ((this.runLinksPanel.Children.Count > 0)) {
                System.Windows.Controls.TextBlock bar = new System.Windows.Controls.TextBlock();
                bar.Text = "|";
                bar.Margin = new System.Windows.Thickness(0);
                bar.Padding = new System.Windows.Thickness(0, 3, 0, 3);
                this.runLinksPanel.Children.Add(bar);
            }
            System.Windows.Controls.TextBlock block = new System.Windows.Controls.TextBlock();
            PelviMex.Utilities.Ui.Presentation.AccessibleHyperlink runTestLink = new PelviMex.Utilities.Ui.Presentation.AccessibleHyperlink();
            runTestLink.Name = name;
            runTestLink.TextDecorations = null;
            if ((internalTag != null)) {
                runTestLink.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(internalTag, runTestLink);
            }
            runTestLink.Inlines.Add(text);
            block.Inlines.Add(runTestLink);
            block.Margin = new System.Windows.Thickness(3);
            if ((action != null)) {
                runTestLink.Cursor = System.Windows.Input.Cursors.Hand;
                // The delegate runs before the tagged action. This lets script links set the pass
                // count on their script before navigation starts with it.
                runTestLink.Click += ((object a, RoutedEventArgs b) => {
                    // Callers pass null args, which suits the parameterless Action delegates they
                    // supply.
                    action.DynamicInvoke(args);
                    PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(runTestLink);
                });
            }
            else {
                runTestLink.IsEnabled = false;
            }
            this.runLinksPanel.Children.Add(block);
        }
        
        /// <summary>
        /// Builds the element name and the navigation action for one script. The name is the
        /// script's XML name, or "" when it has none. Device rows then add "_", the type's icon
        /// name, "_" and the device name.
        /// </summary>
        private void AddRunTestLink(zalnono.Script scriptToRun, 
                string stringKey, 
                string text) {
            zalnono.XmlScript xml = scriptToRun.getXmlScript();
            string name = ((xml != null) ? xml.getName() : "");
            if ((this.device != null)) {
                zalnono.DeviceCapability deviceType = this.device.deviceType();
                name = ((name + "_") 
                            + (deviceType.iconName() + ("_" + this.device.name())));
            }
            char[] charName = name.ToCharArray();
            // Replaces each character outside 0-9, A-Z, a-z and '_' with '_', including non-ASCII
            // letters. For example, "Disk Test_hdd_C:" becomes "Disk_Test_hdd_C_".
            for (int i = 0; (i < charName.Length); i++) {
                char c = charName[i];
                if (((c < '0') 
                            || (((c > '9') 
                                && (c < 'A')) 
                                || (((c > 'Z') 
                                    && ((c < 'a') 
                                        && (c != '_'))) 
                                    || (c > 'z'))))) {
                    charName[i] = '_';
                }
            }
            name = new string(charName);
            // The hash prefix lets different script objects produce different names. The leading
            // '_' keeps the name from starting with a digit, which WPF element names do not allow.
            // With a hash of 4711 the result is "_4711Disk_Test_hdd_C_".
            name = ("_" + (((object)scriptToRun).GetHashCode() + name));
            // Built once, when the link is made. The action wraps this same object, and each click
            // calls setPasses on it when it has no interactive tests.
            zalnono.Script tmpScript = new zalnono.Script(scriptToRun);
            PelviMex.Actions.IAction action = new ShowScriptRunningPage(new meldanix.models.script.UIScriptContainer(tmpScript, this.device, this.parentCategoryNode), name);
            this.AddRunTestLink(name, new PelviMex.View.ElementTagWithActionAndStringKey(action, stringKey), text, new Action(() => {
                if ((ScriptUtility.HasInteractiveTests(tmpScript) == false)) {
                    tmpScript.setPasses(this.passes.Passes);
                }
            }), null);
        }

        /// <summary>
        /// Uses the localized string for stringKey as the link text.
        /// </summary>
        private void AddRunTestLink(zalnono.Script scriptToRun, string stringKey) {
            this.AddRunTestLink(scriptToRun, stringKey, meldanix.models.properties.MeldanixLocalization.GetString(stringKey));
        }
        
        /// <summary>
        /// Runs the row's own script, using the localized string for stringKey as the link text.
        /// </summary>
        private void AddRunTestLink(string stringKey) {
            this.AddRunTestLink(this.script, stringKey, meldanix.models.properties.MeldanixLocalization.GetString(stringKey));
        }

        /// <summary>
        /// Empty name, no tag and no action, so the result is a disabled link with the localized
        /// "DISABLED" text.
        /// </summary>
        private void AddRunTestLinkDisabled() {
            this.AddRunTestLink("", null, meldanix.models.properties.MeldanixLocalization.GetString("DISABLED"), null, null);
        }

        /// <summary>
        /// Any type other than choose-one or choose-any throws NotSupportedException, and the
        /// exception leaves the constructor.
        /// </summary>
        private void HandleScriptGroup(ScriptGroup scriptGroup) {
            if ((scriptGroup.Type == ScriptGroup.ScriptGroupType.CHOOSE_ONE)) {
                this.HandleRadioScriptSpecElement(scriptGroup);
            }
            else {
                if ((scriptGroup.Type == ScriptGroup.ScriptGroupType.CHOOSE_ANY)) {
                    this.HandleCheckBoxScriptSpecElement(scriptGroup);
                }
                else {
                    throw new System.NotSupportedException("Unexpected script group type");
                }
            }
        }

        /// <summary>
        /// Containers without runnable tests are dropped. Global ones go to the shared list, and
        /// the rest each become one link.
        /// </summary>
        private void HandleRadioScriptSpecElement(ScriptGroup scriptGroup) {
            List<ScriptContainer> selectable = new List<ScriptContainer>();
            foreach (IScriptSpecificationElement specElement in scriptGroup.Children) {
                if ((specElement is ScriptContainer)) {
                    ScriptContainer scriptContainer = ((ScriptContainer)(specElement));
                    if (this.HasTests(scriptContainer)) {
                        if (scriptContainer.Global) {
                            this.globalScripts.Add(scriptContainer);
                        }
                        else {
                            selectable.Add(scriptContainer);
                        }
                    }
                }
            }
            foreach (ScriptContainer scriptContainer in selectable) {
                System.Collections.Generic.Dictionary<string, string> subs = new System.Collections.Generic.Dictionary<string, string>();
                subs.Add("TestName", scriptContainer.Name);
                // Locked containers are restricted to this device; the others pass null and stay
                // unrestricted. Every global collected so far is then appended after the selected
                // script.
                zalnono.Script s = ScriptUtility.RestrictToDevice(new zalnono.Script(scriptContainer.Script), (scriptContainer.LockToDevice ? this.device : null));
                foreach (ScriptContainer container in this.globalScripts) {
                    s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                }
                // The container's name is substituted for TestName in the link text.
                this.AddRunTestLink(s, "AbstractDevicePage.runTestProperName", meldanix.models.properties.MeldanixLocalization.GetString("AbstractDevicePage.runTestProperName", subs));
            }
            // This counts the whole panel, not just this group. The fallback applies only when no
            // earlier group added a link either. If the only containers are globals, one link runs
            // all of them; if there is nothing at all, a disabled link is shown.
            if ((this.runLinksPanel.Children.Count == 0)) {
                if ((this.globalScripts.Count != 0)) {
                    zalnono.Script s = new zalnono.Script();
                    foreach (ScriptContainer container in this.globalScripts) {
                        s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                    }
                    this.AddRunTestLink(s, "AbstractDevicePage.runTest");
                }
                else {
                    this.AddRunTestLinkDisabled();
                }
            }
        }

        /// <summary>
        /// Builds a collapsed, headerless expander in grid row 3 that spans columns 1 and 2. Inside
        /// it, a star column holds the checkboxes and three auto columns hold the buttons. A
        /// "select test options" link toggles the expander.
        /// </summary>
        private void HandleCheckBoxScriptSpecElement(ScriptGroup scriptGroup) {
            Odyssey.Controls.OdcExpander oe = new Odyssey.Controls.OdcExpander();
            oe.IsExpanded = false;
            oe.Margin = new Thickness(0, 0, 0, 0);
            oe.HeaderVisibility = Visibility.Collapsed;
            Grid.SetRow(oe, 3);
            Grid.SetColumn(oe, 1);
            Grid.SetColumnSpan(oe, 2);
            this.layoutGrid.Children.Add(oe);
            Grid grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
            oe.Content = grid;

            StackPanel spVert = new StackPanel();
            spVert.Orientation = Orientation.Vertical;
            grid.Children.Add(spVert);
            Grid.SetColumn(spVert, 0);

            PelviMex.Utilities.Ui.Presentation.AccessibleButton b1 = new PelviMex.Utilities.Ui.Presentation.AccessibleButton();
            b1.Content = meldanix.models.properties.MeldanixLocalization.GetString("AbstractDevicePage.runTest");
            b1.Margin = new Thickness(5, 0, 5, 0);
            b1.Padding = new Thickness(5, 3, 5, 3);
            b1.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            b1.Name = "RunTests";
            // Filled by AddCheckboxGroup. The click handlers read it when clicked, so they see
            // every box that was added.
            List<CheckBox> checkboxes = new List<CheckBox>();
            // The script is assembled at click time from all globals plus each checked box. Boxes
            // with no container tag, such as the default-test placeholder, are skipped, because
            // the globals they stand for are already added.
            b1.Click += new RoutedEventHandler((object a, RoutedEventArgs b) => {
                zalnono.Script s = new zalnono.Script();
                foreach (ScriptContainer container in this.globalScripts) {
                    s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                }
                foreach (CheckBox thisBox in checkboxes) {
                    ScriptContainer container = thisBox.Tag as ScriptContainer;
                    if (container != null) {
                        if (thisBox.IsChecked == true) {
                            s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                        }
                    }
                }
                if ((ScriptUtility.HasInteractiveTests(s) == false)) {
                    s.setPasses(this.passes.Passes);
                }
                // A fresh tag wrapping the new script is set on every click and then executed.
                b1.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new ShowScriptRunningPage(new meldanix.models.script.UIScriptContainer(s, device, parentCategoryNode))), b1);
                PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(b1);
            });
            grid.Children.Add(b1);
            Grid.SetColumn(b1, 1);

            PelviMex.Utilities.Ui.Presentation.AccessibleButton b2 = new PelviMex.Utilities.Ui.Presentation.AccessibleButton();
            b2.Content = meldanix.models.properties.MeldanixLocalization.GetString("AbstractTestConfirmationPage.runAllTestsButton");
            b2.Margin = new Thickness(5, 0, 5, 0);
            b2.Padding = new Thickness(5, 3, 5, 3);
            b2.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            b2.Name = "RunAllTests";
            // Same as Run, but every tagged box is included whatever its checked state.
            b2.Click += new RoutedEventHandler((object a, RoutedEventArgs b) => {
                zalnono.Script s = new zalnono.Script();
                foreach (ScriptContainer container in this.globalScripts) {
                    s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                }
                foreach (CheckBox thisBox in checkboxes) {
                    ScriptContainer container = thisBox.Tag as ScriptContainer;
                    if (container != null) {
                        s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                    }
                }
                if ((ScriptUtility.HasInteractiveTests(s) == false)) {
                    s.setPasses(this.passes.Passes);
                }
                b2.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new ShowScriptRunningPage(new meldanix.models.script.UIScriptContainer(s, device, parentCategoryNode))), b2);
                PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(b2);
            });
            grid.Children.Add(b2);
            Grid.SetColumn(b2, 2);

            PelviMex.Utilities.Ui.Presentation.AccessibleButton b3 = new PelviMex.Utilities.Ui.Presentation.AccessibleButton();
            b3.Content = meldanix.models.properties.MeldanixLocalization.GetString("AbstractTestConfirmationPage.cancel");
            b3.Margin = new Thickness(5, 0, 5, 0);
            b3.Padding = new Thickness(5, 3, 5, 3);
            b3.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            b3.Name = "Cancel";
            // The tag is fixed once. Each click collapses the expander before running it.
            b3.Tag = PelviMex.View.ElementTagHelper.CreateFromElement(new PelviMex.View.ElementTagWithAction(new meldanix.controllers.actions.pagenav.SubpageSimple("Cancel", PelviMex.Actions.SubpageUpdates.NONE, "")), b3);
            b3.Click += new RoutedEventHandler((object a, RoutedEventArgs b) => {
                oe.IsExpanded = false;
                PelviMex.View.ElementTagHelper.ExecuteActionOfTaggedElement(b3);
            });
            grid.Children.Add(b3);
            Grid.SetColumn(b3, 3);

            PelviMex.View.ElementTagWithActionAndStringKey optsBtn = new PelviMex.View.ElementTagWithActionAndStringKey(new meldanix.controllers.actions.pagenav.SubpageSimple("SelectTestOptions", PelviMex.Actions.SubpageUpdates.LOGICAL, "SelectTestOptions"), "AbstractDevicePage.selectTestOptions");
            // The options object's hash code is appended to give the link a distinct name.
            this.AddRunTestLink(("SelectTestOptions_" + ((object)optsBtn).GetHashCode()), optsBtn, meldanix.models.properties.MeldanixLocalization.GetString(optsBtn.MELDANIXStringKey), new Action(() => {
                oe.IsExpanded = !oe.IsExpanded;
            }), null);

            // Containers directly in the group get no indent. Each nested group gets a bold label
            // and a 20-pixel indent, and only one nesting level is read.
            this.AddCheckboxGroup(scriptGroup, spVert, b1, checkboxes, 0);
            foreach (IScriptSpecificationElement specElement in scriptGroup.Children) {
                if (specElement is ScriptGroup) {
                    ScriptGroup thisGroup = specElement as ScriptGroup;
                    Label l = new Label();
                    l.Content = thisGroup.Name;
                    l.FontWeight = FontWeights.Bold;
                    spVert.Children.Add(l);
                    if (!AddCheckboxGroup(thisGroup, spVert, b1, checkboxes, 20)) {
                        // pop off the label because there is nothing in this group
                        spVert.Children.Remove(l);
                    }
                }
            }

            // The placeholder box has IsChecked null, so it never counts as checked here.
            Boolean oneChecked = false;
            foreach (CheckBox checkbox in checkboxes) {
                if (checkbox.IsChecked == true) {
                    oneChecked = true;
                }
            }

            // If none are checked, check the first one.
            if (!oneChecked && checkboxes.Count > 0) {
                // When boxes[0] is a real box, checking it raises Checked, which re-runs
                // CheckRunButtonEnable.
                checkboxes[0].IsChecked = true;
            }

            // if there is only one test selection, we don't want to show all these options...
            if (checkboxes.Count <= 1) {
                // Clear removes every link in the panel, including those added by earlier groups
                // and the options link.
                this.runLinksPanel.Children.Clear();
                this.layoutGrid.Children.Remove(oe);
                // Globals take precedence here: if any exist, the link runs only the globals, even
                // when the single box is a real test.
                if (this.globalScripts.Count != 0) {
                    // If there's one or more default tests and nothing else...
                    zalnono.Script s = new zalnono.Script();
                    foreach (ScriptContainer container in this.globalScripts) {
                        s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                    }
                    this.AddRunTestLink(s, "AbstractDevicePage.runTest");
                }
                else if (checkboxes.Count == 1) {
                    // or there is one test checkbox
                    zalnono.Script s = new zalnono.Script();
                    // The tag is non-null here. The placeholder box is only created together with
                    // a global, and this branch is reached only when globalScripts is empty.
                    ScriptContainer container = checkboxes[0].Tag as ScriptContainer;
                    s = ScriptUtility.Append(s, ScriptUtility.RestrictToDevice(container.Script, (container.LockToDevice ? this.device : null)));
                    this.AddRunTestLink(s, "AbstractDevicePage.runTest");
                }
                else {
                    this.AddRunTestLinkDisabled();
                }
            }
        }

        /// <summary>
        /// The grid is added to spVert before it is filled and stays there even when empty. The
        /// return value tells the caller whether to keep the group's label.
        /// </summary>
        private bool AddCheckboxGroup(ScriptGroup scriptGroup, StackPanel spVert, Button b1, List<CheckBox> checkboxes, int leftMargin) {
            System.Windows.Controls.Primitives.UniformGrid ugMain = new System.Windows.Controls.Primitives.UniformGrid();
            ugMain.Columns = 1;
            ugMain.Margin = new Thickness(leftMargin, 0, 0, 0);
            spVert.Children.Add(ugMain);
            foreach (IScriptSpecificationElement specElement in scriptGroup.Children) {
                if ((specElement is ScriptContainer)) {
                    ScriptContainer scriptContainer = ((ScriptContainer)(specElement));
                    if (this.HasTests(scriptContainer)) {
                        if (scriptContainer.Global) {
                            // The count spans groups. If an earlier choose-one group already
                            // collected globals, no placeholder box appears. Later globals share
                            // the first placeholder.
                            if (globalScripts.Count == 0) {
                                CheckBox cb = new CheckBox();
                                cb.Content = meldanix.models.properties.MeldanixLocalization.GetString("AbstractDevicePage.defaultTest");
                                cb.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                                cb.Margin = new Thickness(3);
                                // Null shows the indeterminate state. The box is not clickable or
                                // focusable, so it only signals that default tests always run.
                                cb.IsChecked = null;
                                cb.IsHitTestVisible = false;
                                cb.Focusable = false;
                                // Inserted at the top of its grid, but appended to the list in
                                // encounter order, so it need not be boxes[0].
                                ugMain.Children.Insert(0, cb);
                                checkboxes.Add(cb);
                            }
                            this.globalScripts.Add(scriptContainer);
                        }
                        else {
                            CheckBox cb = new CheckBox();
                            cb.Content = scriptContainer.Name;
                            cb.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                            cb.IsChecked = new bool?(scriptContainer.Checked);
                            cb.Margin = new Thickness(3);
                            cb.Tag = scriptContainer;
                            // Every real box re-checks whether Run should be enabled when it is
                            // checked or unchecked.
                            cb.Checked += ((a, b) => { CheckRunButtonEnable(checkboxes, b1); });
                            cb.Unchecked += ((a, b) => { CheckRunButtonEnable(checkboxes, b1); });
                            ugMain.Children.Add(cb);
                            checkboxes.Add(cb);
                        }
                    }
                }
            }
            return (ugMain.Children.Count > 0);
        }

        /// <summary>
        /// Enables the button if any box is checked or indeterminate. GetValueOrDefault(true)
        /// treats the placeholder's null as checked. For example, the placeholder plus two
        /// unchecked boxes still leaves Run enabled.
        /// </summary>
        private static void CheckRunButtonEnable(List<CheckBox> checkboxes, Button b1) {
            b1.IsEnabled = false;
            foreach (CheckBox cb in checkboxes) {
                if (cb.IsChecked.GetValueOrDefault(true)) {
                    b1.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// An unlocked container counts when its script has at least one test run spec. A locked
        /// one also needs a spec whose device guid equals this device's. Locked containers on
        /// category rows, where the device is null, never count, and a script with zero specs never
        /// counts.
        /// </summary>
        private bool HasTests(ScriptContainer scriptContainer) {
            // do not allow a script container to be enabled if it has no tests
            // or if it is device-specific and the device isn't supported
            zalnono.Script s = scriptContainer.Script;
            bool lockToDevice = scriptContainer.LockToDevice;
            for (uint i = 0; (i < s.testRunSpecCount()); i = (i + 1)) {
                if (((lockToDevice == false) 
                            || ((this.device != null) 
                                && (s.testRunSpecAtIndex(i).device().guid() == this.device.guid())))) {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Raised through the observer's callback, with this row as the sender.
        /// </summary>
        private void OnDeviceRemoved() {
            if ((this.DeviceRemoved != null)) {
                this.DeviceRemoved(this, new System.EventArgs());
            }
        }
    }
}
