/*
 * Hosts a view supplied by the add-on with a fixed identifier and loads it only when the control
 * is visible and ContentGrid is still empty. The add-on is used right away if the loader already
 * has it; otherwise OnHubAdded is handed to the loader under the same identifier. AddHubToContent
 * takes the add-on's IViewElement as a FrameworkElement and moves it into ContentGrid. It also
 * lets the BackButton and HomeButton inside it receive input in the window chrome. Navigation is
 * forwarded to the hosted element when it implements INavigable; otherwise it is kept in
 * currentNavigationPending and replayed after the element is attached.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.View;
using meldanix.controllers;
using PelviMex.Utilities;

namespace wpfview.views.linkpanels
{
    /// <summary>
    /// Interaction logic for RENBELIXHub.xaml
    /// </summary>
    public partial class RENBELIXHub : UserControl, INavigable
    {
        /// <summary>
        /// The hosted add-on view; CurrentNavigation and BackButton fall back to defaults while it
        /// is null.
        /// </summary>
        private FrameworkElement frameworkElement;
        /// <summary>
        /// Navigation set before a view is attached; AddHubToContent replays it once and resets it
        /// to empty.
        /// </summary>
        private string currentNavigationPending = "";

        public RENBELIXHub()
        {
            InitializeComponent();
            // LoadHub returns early while the control is not visible, so each visibility change
            // retries it.
            IsVisibleChanged += OnIsVisibleChanged;
            LoadHub();
        }

        private void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            LoadHub();
        }

        public string CurrentNavigation
        {
            get
            {
                INavigable navigable = frameworkElement as INavigable;
                // Reports "Home" when nothing is hosted or the hosted element is not INavigable.
                if(navigable == null)
                    return "Home";
                return navigable.CurrentNavigation;
            }
            set
            {
                INavigable navigable = frameworkElement as INavigable;
                if (navigable != null)
                {
                    navigable.CurrentNavigation = value;
                    return;
                }
                currentNavigationPending = value;
            }
        }

        private void LoadHub()
        {
            if(!IsVisible)
                return;
            // A child in the grid means the hub view is already attached, so later visibility
            // changes do not load it again.
            if(ContentGrid.Children.Count !=0)
                return;

            var loadedAddOnById = Core.Instance.AddOnLoader.GetLoadedAddOnById(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.LinkPanels.RENBELIXHubAddOn"));
            if (loadedAddOnById != null)
            {
                AddHubToContent(loadedAddOnById);
                return;
            }

            Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(new StringToIProcessUniqueIdentification("PelviMex.AddOns.Renbelix.LinkPanels.RENBELIXHubAddOn"),OnHubAdded);
        }

        private void AddHubToContent(ITypeProvider typeProvider)
        {
            //Check in which thread we in
            if (MainController.Instance.InvokeRequired)
            {
                // When MainController reports InvokeRequired, this same call is queued through it
                // and the current invocation returns without touching the grid.
                MainController.Instance.QueueAsynchronousProcess(delegate
                {
                    AddHubToContent(typeProvider);
                });
                return;
            }
            
            //Get addOn from addOnTypeProvider
            frameworkElement = typeProvider.ProvideType<IViewElement>().UIElement as FrameworkElement;
            
            // A provided element that is not a FrameworkElement leaves the grid unchanged.
            if (frameworkElement == null)
                return;

            ContentGrid.Children.Clear();

            //Ensure that frameworkElement is not a child
            Panel parent = frameworkElement.Parent as Panel;
            if(parent != null)
            {
                // A WPF element can have only one logical parent, so adding it to ContentGrid
                // while it is still in another Panel would throw.
                parent.Children.Remove(frameworkElement);
            }
                
            ContentGrid.Children.Add(frameworkElement);

            //Buttons set up for interactivity
            SetElementAsHitTestable(frameworkElement.FindName("BackButton"));
            SetElementAsHitTestable(frameworkElement.FindName("HomeButton"));

            if (string.IsNullOrEmpty(currentNavigationPending))
                return;
            // Goes through the setter, which now forwards the value to the hosted view if that
            // view is INavigable.
            CurrentNavigation = currentNavigationPending;
            currentNavigationPending = "";
        }

        private static void SetElementAsHitTestable(object element)
        {
            if(element == null)
                return;
            // FindName results that are null or not UIElements are ignored.
            var uiElement = element as UIElement;
            if(uiElement!=null)
                WindowChrome.SetIsHitTestVisibleInChrome(uiElement, true);
        }

        public UIElement BackButton
        {
            get
            {
                if(frameworkElement == null)
                    return null;
                // Looked up by name in the hosted view on each call; returns null if it is not
                // found or is not a UIElement.
                return frameworkElement.FindName("BackButton") as UIElement;
            }
        }

        private void OnHubAdded(ITypeProvider addon)
        {
            AddHubToContent(addon);
        }
    }
}
