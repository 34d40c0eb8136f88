/*
 * Hosts a view supplied by a loaded add-on inside this panel's grid and passes navigation state
 * through to it. SetSubLinkPanel looks up the add-on for an id, takes the UI element of its
 * IViewElement, detaches it from any earlier parent panel and makes it the grid's only child.
 * CurrentNavigation reads and writes through the hosted element when that element implements
 * INavigable.
 */
using System.Windows;
using System.Windows.Controls;
using PelviMex;
using PelviMex.AddOn;
using PelviMex.View;

namespace wpfview.views.linkpanels
{
    public partial class RENBELIXSubLinkPanel : UserControl, INavigable
    {
        private FrameworkElement frameworkElement;
        
		private IProcessUniqueIdentification currentId;

        public RENBELIXSubLinkPanel()
        {
            InitializeComponent();
        }

        public void SetSubLinkPanel(IProcessUniqueIdentification newId)
        {
            // Passing the id already shown returns early, so repeated calls don't rebuild the
            // grid.
            if (newId == null || (currentId != null && currentId.Id == newId.Id)) return;
            
			ITypeProvider typeProvider = Core.Instance.AddOnLoader.GetLoadedAddOnById(newId);

            if (typeProvider == null)
            {
                return;
            }

            frameworkElement = typeProvider.ProvideType<IViewElement>().UIElement as FrameworkElement;

            if (frameworkElement == null) return;

			// Set only once a usable element exists, so a failed add-on lookup or a missing
			// element leaves currentId and the grid unchanged.
			currentId = newId;

			grid.Children.Clear();
			
			// A WPF element can have only one logical parent, so adding it to the grid while
			// another panel still holds it would throw.
			Panel panel = frameworkElement.Parent as Panel;
			
			if (panel != null)
			{
				panel.Children.Remove(frameworkElement);
			}
			
			grid.Children.Add(frameworkElement);
        }

		public string CurrentNavigation
        {
            get
            {
                INavigable navigableFrameworkElement = frameworkElement as INavigable;

                if (navigableFrameworkElement == null)
                {
                    // Fallback used when nothing is hosted or the hosted element is not navigable.
                    return "RunPCCheckupItem";
                }

                return navigableFrameworkElement.CurrentNavigation;
            }

            set
            {
                INavigable navigableFrameworkElement = frameworkElement as INavigable;

                // Without a navigable element the assigned value is dropped.
                if (navigableFrameworkElement != null)
                {
                    navigableFrameworkElement.CurrentNavigation = value;
                }
            }
        }
    }
}
