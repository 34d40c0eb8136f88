/*
 * Builds a scriptlet debugging page: the constructor puts a header row of "Expand All" and
 * "Collapse All" hyperlinks and a scrollable stack panel into the XAML layoutGrid, and the Loaded
 * handler has the main controller's add-on loader load test add-ons and one category's add-ons.
 * Category add-ons that provide an IActionItem are each wrapped in an AddOnExpander and appended
 * to the panel. A static flag limits the loading to the first Loaded event in the process, across
 * all instances of the page. The loader's async load method is found by reflection on its runtime
 * type rather than called through the IAddOnLoader interface.
 */
using PelviMex;
using PelviMex.Utilities;
using meldanix.controllers;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using wpfview.views.CustomControls.Expander;

namespace wpfview.views.pages.scriptlettesting
{
    /// <summary>
    /// Interaction logic for ScriptletTestingPage.xaml
    /// For use in debugging scriptlets.
    /// </summary>
    public partial class ScriptletTestingPage : UserControl
    {
        private ScrollViewer scrollViewer = new ScrollViewer();
        private StackPanel contentPanel = new StackPanel();

        /// <summary>
        /// Static, so it is shared by every instance of the page; once true, later Loaded events
        /// skip all loading.
        /// </summary>
        private static bool addOnsLoaded = false;

        public ScriptletTestingPage()
        {
            // Must run first, because layoutGrid is created by the XAML and both the header and
            // the scroll viewer are added to it.
            InitializeComponent();

            scrollViewer.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;

            ResourceDictionary resourceDictionary = new ResourceDictionary();
            // Merged into the scroll viewer's resources so elements placed inside it, including
            // the add-on expanders in contentPanel, can resolve the expander theme's styles.
            resourceDictionary.Source = new Uri("pack://application:,,,/wpfview;Component/views/CustomControls/Expander/Themes/Expander/meldanix.xaml");
            scrollViewer.Resources.MergedDictionaries.Add(resourceDictionary);

            AddExpandCollapseLabels();

            layoutGrid.Children.Add(scrollViewer);
            // The header built by AddExpandCollapseLabels takes row 0, so the scrolling content
            // sits below it in row 1.
            Grid.SetRow(scrollViewer, 1);

            scrollViewer.Content = contentPanel;

            // Add-on loading waits until the page is loaded rather than running in the
            // constructor.
            Loaded +=  new RoutedEventHandler(UserControl_Loaded);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MainController mainController = meldanix.controllers.MainController.Instance;
            PelviMex.Loader.IAddOnLoader addOnLoader = mainController.Core.AddOnLoader;

            // Found by name on the loader's runtime type, so the string must match a public method
            // it declares.
            var loadAsyn = addOnLoader.GetType().GetMethod("LoadAddOnSingletonByAssemblyPathAndTypeNameAsync");
            var loadViewAsyn = addOnLoader.GetType().GetMethod("LoadAddOnSingletonWithViewByAssemblyPathAndTypeNameAsync");

            double start = StopWatchLogger.Clock();
            PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedCallback1 = (ITypeProvider addOn) =>
            {
                // AddOnLoader internally tries to add this to an AddOnViewContainer, so just don't call AddOnLoader.AddAddOnToContainer from here.
            };

            PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedCallback2 = (ITypeProvider addOn) =>
            {
                double stop = StopWatchLogger.Clock();
                // Asks the provider for its IActionItem and takes the name of that object's
                // runtime type.
                var a = addOn.ProvideType<PelviMex.AddOn.IActionItem>().GetType().ToString();
            };

            var executionPath = System.Reflection.Assembly.GetExecutingAssembly();
            // The add-on paths below are built by appending a backslash-separated "AddOns"
            // subfolder to this directory.
            string folderPath = System.IO.Path.GetDirectoryName(executionPath.Location);

            if (!addOnsLoaded)
            {
                // Set before any load starts, so a Loaded event raised while loading is under way
                // still sees it as done.
                addOnsLoaded = true;
                // The argument array is matched positionally to the reflected method's parameters:
                // assembly path, full type name, then the loaded callback; a count or type
                // mismatch makes reflection throw.
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.AddOnRejectingHosting", addOnLoadedCallback1 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestObservationAddon", addOnLoadedCallback1 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOn", addOnLoadedCallback2 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOnWithDependency", addOnLoadedCallback2 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOnWithOnAfterLoadedDependency", addOnLoadedCallback2 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestObservationModeExiter", addOnLoadedCallback2 }); // the side effect of this is to make the app end (closes in 1 minute)
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOnCategorized", addOnLoadedCallback2 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOnWithCheck", addOnLoadedCallback2 });
                loadAsyn.Invoke(addOnLoader, new object[] { folderPath + "\\AddOns\\PelviMex.Core.Test.dll", "PelviMex.Test.SimplestAddOnWithDependencyOnCheck", addOnLoadedCallback2 });
                string loadCategoryString = "PelviMex.AddOns.Jaldalix.NewsAndInformation";
                // Only add-ons that provide an IActionItem get a view: a new expander is appended
                // to the bottom of the panel, then handed to the loader as that add-on's
                // container.
                PelviMex.Loader.AddOnLoadedEventHandler addOnLoadedCallback = (ITypeProvider addOnTypeProvider) =>
                {
                    // Pop in the right most new expander
                    var addOn = addOnTypeProvider.ProvideType<PelviMex.AddOn.IActionItem>();
                    if (addOn != null)
                    {
                        var addOnExpander = new AddOnExpander(addOnTypeProvider);
                        contentPanel.Children.Add(addOnExpander);
                        addOnLoader.AddAddOnToContainer(addOnTypeProvider, addOnExpander);
                    }
                };
                ViewCategoryLoader.LoadAddOnsInCategory(loadCategoryString, addOnLoadedCallback, true);
                // Runs right after the category load is started, without waiting for its
                // callbacks.
                MainController.Instance.ViewController.OnStartPageShown();
            }
        }

        private void AddExpandCollapseLabels()
        {
            var widget = new Grid();
            // The star column takes all spare width and the two auto columns shrink to their
            // content, so in a 400-pixel-wide grid whose slash and second link need 60 pixels,
            // column 0 is 340 pixels and its right-aligned link ends next to the slash.
            widget.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            widget.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });
            widget.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

            var textBlock = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            var hyperLink = new System.Windows.Documents.Hyperlink()
            {
                Foreground = new SolidColorBrush(Colors.White),
                TextDecorations = null,
                IsEnabled = true
            };
            hyperLink.Name = "ExpandAll";
            string label = "Expand All";
            // A resource reference rather than a direct value, so the focus style is looked up by
            // key through the element tree and application resources and follows any later change
            // to that resource.
            hyperLink.SetResourceReference(FrameworkContentElement.FocusVisualStyleProperty, "HyperlinkHighlight");
            textBlock.Inlines.Add(hyperLink); hyperLink.Inlines.Add(label);
            widget.Children.Add(textBlock); Grid.SetColumn(textBlock, 0);

            // The slash separator sits in the middle auto column, between the two links.
            TextBlock textBlock2 = new TextBlock() { Text = "/", Foreground = new SolidColorBrush(Colors.White), HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            widget.Children.Add(textBlock2); Grid.SetColumn(textBlock2, 1);

            textBlock = new TextBlock() { HorizontalAlignment = HorizontalAlignment.Right, Margin = new Thickness(5) };
            hyperLink = new System.Windows.Documents.Hyperlink()
            {
                Foreground = new SolidColorBrush(Colors.White),
                TextDecorations = null
            };
            hyperLink.Name = "CollapseAll";
            label = "Collapse All";
            hyperLink.SetResourceReference(FrameworkContentElement.FocusVisualStyleProperty, "HyperlinkHighlight");
            textBlock.Inlines.Add(hyperLink); hyperLink.Inlines.Add(label);
            // The second link goes in the last column, at the right edge of the header.
            widget.Children.Add(textBlock); Grid.SetColumn(textBlock, 2);

            layoutGrid.Children.Add(widget);
            // The finished header row goes into row 0 of layoutGrid, above the scroll viewer.
            Grid.SetRow(widget, 0);
        }

    }
}
