/*
 * Hosts one child add-on's attention view: content from a view template is placed in ContentGrid,
 * and the control records whether that content is worth showing, then raises ContentChanged after
 * every change. SetActionItem and SetView ignore their input; content arrives only through
 * SetTemplate, where ViewContainerHelper calls back into SetContent.
 */
using System;
using System.Windows.Controls;
using PelviMex.AddOn;
using PelviMex.Utilities.Ui.Presentation.Helpers;

namespace PelviMex.AddOns.Inc.Pages.CategoryAddOn
{
    public class AttentionSubItemContainerType : IViewContainerType, ITypeIsIdentity
    {
        /// <summary>
        /// Shared instance that ViewContainerType returns to identify this kind of container.
        /// </summary>
        public static AttentionSubItemContainerType Instance = new AttentionSubItemContainerType();
    }

    public partial class AttentionSubItemContainer : UserControl, IViewContainer
    {
        private ITypeProvider addOn;

        public AttentionSubItemContainer(ITypeProvider addOn)
        {
            this.InitializeComponent();
            this.addOn = addOn;
        }

        #region IViewContainer Members

        public void SetActionItem(IActionItem actionItem)
        {
        }

        public void SetView(PelviMex.AddOn.IView view)
        {
        }

        public IViewContainerType ViewContainerType
        {
            get { return AttentionSubItemContainerType.Instance; }
        }

        /// <summary>
        /// ViewContainerHelper gets SetContent as its callback, and the delegate it returns is
        /// handed back to the caller.
        /// </summary>
        public virtual Action<IViewTemplateData> SetTemplate(IViewTemplateData templateData)
        {
            return
                new ViewContainerHelper(
                    SetContent)
                    .SetTemplate(templateData);
        }

        #endregion

        public event ExecuteOperationDelegate ContentChanged;

        public bool ContainsValidContent { get; private set; }

        private void SetContent(System.Windows.UIElement content)
        {
            ContentGrid.Children.Clear();

            if (content != null)
            {
                ContentGrid.Children.Add(content);

                // A Panel counts as valid only when it has children, so an empty StackPanel gives
                // false; any other non-null element gives true, and null gives false.
                if (content is Panel)
                {
                    ContainsValidContent = (content as Panel).Children.Count > 0;
                }
                else
                {
                    ContainsValidContent = true;
                }
            }
            else
            {
                ContainsValidContent = false;
            }

            // Raised even when validity did not change, so subscribers re-check on every content
            // set.
            OnContentChanged();
        }

        private void OnContentChanged()
        {
            if (this.ContentChanged != null)
            {
                this.ContentChanged();
            }
        }
    }
}
