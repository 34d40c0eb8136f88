/*
 * Hosts one child add-on's information view. Template content arrives through ViewContainerHelper
 * into SetContent, which places it in ContentGrid. When the add-on provides mutable content that
 * is not empty, the container raises OnNonEmptyChildLoaded, which the category container uses to
 * hide its gathering cue.
 */
using System;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    internal class InfoSubItemContainerType : IViewContainerType, ITypeIsIdentity
    {
        public static InfoSubItemContainerType Instance = new InfoSubItemContainerType();
    }

    public partial class InfoSubItemContainer : UserControl, IViewContainer
    {
        private readonly ITypeProvider addOn;
        /// <summary>
        /// Starts with an empty handler, so it can be raised without a null check.
        /// </summary>
        public event Action OnNonEmptyChildLoaded = () => { };
       
        public InfoSubItemContainer(ITypeProvider addOn)
        {
            this.InitializeComponent();
            this.addOn = addOn;
        }

        #region IViewContainer Members

        public IViewContainerType ViewContainerType
        {
            get { return InfoSubItemContainerType.Instance; }
        }

        public void SetActionItem(IActionItem actionItem)
        {
        }

        public void SetView(PelviMex.AddOn.IView view)
        {
        }

        public Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            return new ViewContainerHelper(SetContent).SetTemplate(templateData);
        }

        #endregion

        private void SetContent(System.Windows.UIElement content)
        {
            ContentGrid.Children.Clear();
            if (content == null)
            {
                return;
            }

            ContentGrid.Children.Add(content);
            var mutableContent = addOn.ProvideType<IMutableContent>();
            // Null content, no mutable-content provider, or empty content all return without
            // raising the event; each later non-empty set raises it again.
            if (mutableContent == null || mutableContent.IsContentEmpty == true)
            {
                return;
            }
            OnNonEmptyChildLoaded();
        }
    }
}
