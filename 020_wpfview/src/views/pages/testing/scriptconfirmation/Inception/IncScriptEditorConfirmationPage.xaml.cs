using zalnono;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using meldanix.controllers.actions.pagenav;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using wpfview.controllers.actions.pagenav;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    /// <summary>
    /// Interaction logic for IncScriptEditorConfirmationPage.xaml
    /// </summary>
    public partial class IncScriptEditorConfirmationPage
    {
        // List of all the checkboxes for this particular implementation of the testing page.
        private readonly List<CheckBox> testRunSpecCheckBoxes = new List<CheckBox>();

        public IncScriptEditorConfirmationPage()
        {
            InitializeComponent();
            runScriptButton.Content = MeldanixLocalization.GetString("generic_TEST_CONFIRMATION_TITLE");
            
            foreach (CategoryNode cn in CategorizerUtility.GetListOfTopLevelNodes().OfType<CategoryNode>())
            {
                AddCategory(cn);
            }
        }

        /// <summary>
        /// This will add the actual Category - e.g. Audio Devices.
        /// It will also add a grid for the button results inside it.
        /// </summary>
        private void AddCategory(CategoryNode cn)
        {
            // Add the actual category to the define space.
            mainGrid.RowDefinitions.Add(new RowDefinition());

            // Add the button and header.
            Grid topOfCategoryGrid = new Grid(){ Margin = new Thickness(15)};
            topOfCategoryGrid.RowDefinitions.Add(new RowDefinition());

            AccessibleBorder border = new AccessibleBorder {Style = UIElementHelper.FindResource("FirstRowBackground") as Style};
            topOfCategoryGrid.Children.Add(border);

            string textToShow = cn.name();
            
            Label l = new Label(){ Content=textToShow, FontWeight = FontWeights.Bold, Margin = new Thickness(10, 0, 0, 0) };
            topOfCategoryGrid.Children.Add(l);

            // Add the grid area for the devices
            AccessibleBorder gridBorder = new AccessibleBorder {Style = UIElementHelper.FindResource("AddOnGridBorder") as Style, Margin=new Thickness(15)};
            mainGrid.Children.Add(gridBorder);
            Grid.SetRow(gridBorder, mainGrid.RowDefinitions.Count - 1);

            mainGrid.Children.Add(topOfCategoryGrid);
            Grid.SetRow(topOfCategoryGrid, mainGrid.RowDefinitions.Count - 1);

            foreach (DeviceNode dn in CategorizerUtility.GetListOfTopLevelNodes(cn).OfType<DeviceNode>())
            {
                AddDevice(topOfCategoryGrid, dn);
            }
        }

        /// <summary>
        /// This adds a line of checkboxes for a device
        /// </summary>
        private void AddDevice(Grid categoryGrid, DeviceNode dn)
        {
            Device myDevice = dn.device();

            Test_Vector testVec = myDevice.tests();
            if (testVec.Count <= 0) return;

            Grid deviceGrid = new Grid { Margin = new Thickness(10)};

            deviceGrid.RowDefinitions.Add(new RowDefinition());
            deviceGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(50, GridUnitType.Star) });
            deviceGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(50, GridUnitType.Star) });
           
            CheckBox deviceNameCb = new CheckBox { Content = dn.device().name(),  Margin = new Thickness(5)};
            deviceNameCb.Click += (sender, e) => SetCheckBoxesInGrid(deviceGrid, deviceNameCb.IsChecked);

            categoryGrid.RowDefinitions.Add(new RowDefinition());
            categoryGrid.Children.Add(deviceNameCb);
            Grid.SetRow(deviceNameCb, categoryGrid.RowDefinitions.Count - 1);
            Grid.SetColumnSpan(deviceNameCb, 2);

            categoryGrid.RowDefinitions.Add(new RowDefinition());

            categoryGrid.Children.Add(deviceGrid);
            Grid.SetRow(deviceGrid, categoryGrid.RowDefinitions.Count - 1);

            foreach (Test t in testVec)
            {
                if (t != null)
                {
                    AddTest(deviceGrid, myDevice, t);
                }
            }
        }

        private static void SetCheckBoxesInGrid(Panel deviceGrid, bool? nullable)
        {
            deviceGrid.Children.OfType<CheckBox>().ToList().ForEach(x => { x.IsChecked = nullable; });
        }

        /// <summary>
        /// This will add a checkbox for a particular test in a specific device.
        /// </summary>
        private void AddTest(Grid deviceGrid, Device d, Test t)
        {
            // Add a new row if required.
            if ((deviceGrid.Children.Count%2) == 0)
            {
                deviceGrid.RowDefinitions.Add(new RowDefinition());
            }

            CheckBox cb = new CheckBox() { Content = t.localizedName(), Margin = new Thickness(5) };
            TestRunSpec trs = new TestRunSpec(d, t);
            cb.Tag = trs;
            testRunSpecCheckBoxes.Add(cb);

            //add checkbox to grid and set properties.
            deviceGrid.Children.Add(cb);
            Grid.SetRow(cb, deviceGrid.RowDefinitions.Count - 1);
            Grid.SetColumn(cb, (deviceGrid.Children.Count + 1) % 2);
        }

        // Build a script from the checked tests, then show the script running page.
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Script script = new Script();
            foreach(CheckBox cb in testRunSpecCheckBoxes.Where(cb => cb.IsChecked.HasValue && cb.IsChecked.Value))
            {
                script.append(cb.Tag as TestRunSpec);
            }
            meldanix.controllers.MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(script));
        }

    }
}
