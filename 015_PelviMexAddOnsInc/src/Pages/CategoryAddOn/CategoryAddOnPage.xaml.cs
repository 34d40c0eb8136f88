/*
 * Shows one category add-on at a time. Setting the explicit Content property with an add-on id
 * swaps ContentGrid to that add-on's CategoryAddOnContainer. On first use the container is
 * created, cached and registered with the add-on loader; after that it is reused. The UI
 * framework's header is replaced with the container's header, and the page takes the add-on's
 * context name when one is provided.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.AddOns.Common.Controls;
using PelviMex.AddOns.Inc.Common;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.Ui.Presentation;
using PelviMex.Utilities.Ui.Presentation.Helpers;
using PelviMex.View;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    public partial class CategoryAddOnPage : UserControl, IContainer<IProcessUniqueIdentification>
    {
        private IProcessUniqueIdentification currentAddOnId;
        /// <summary>
        /// Keyed by the identification's Id; entries are added but never removed here.
        /// </summary>
        private readonly Dictionary<string, CategoryAddOnContainer> addOnContainers =
            new Dictionary<string, CategoryAddOnContainer>();

        public CategoryAddOnPage()
        {
            this.InitializeComponent();
        }

        IProcessUniqueIdentification IContainer<IProcessUniqueIdentification>.Content
        {
            get
            {
                return currentAddOnId;
            }
            set
            {
                ContentGrid.Children.Clear();

                ITypeProvider addOn = null;
                CategoryAddOnContainer container;

                // First visit: look up the loaded add-on, build its container, cache it, then
                // register it with the loader.
                if (!addOnContainers.ContainsKey(value.Id))
                {
                    addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(value);

                    container = new CategoryAddOnContainer(addOn);
                    addOnContainers.Add(value.Id, container);

                    Core.Instance.AddOnLoader.AddAddOnToContainer(addOn, container);
                }
                else
                {
                    container = addOnContainers[value.Id];
                }

                ContentGrid.Children.Add(container);

                Core.Instance.UIFramework.SetHeaderContent(container.Header, false);

                currentAddOnId = value;

                // On a cached visit the add-on was not looked up above, so it is fetched here to
                // read its name.
                if (addOn == null)
                {
                    addOn = Core.Instance.AddOnLoader.GetLoadedAddOnById(value);
                }

                var idProvider = addOn.ProvideType<IContextUniqueIdentification>();
                if (idProvider != null)
                {
                    this.Name = idProvider.Name;
                }
            }
        }
    }
}
