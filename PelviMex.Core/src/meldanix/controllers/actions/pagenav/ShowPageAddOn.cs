/*
 * Shows a page add-on as a tracked page action. Execute hands Show to the add-on loader, which
 * runs it now or once the page add-on is added. Show optionally sets the page's container content
 * to AddOnId, passes the page's UI element to the host's static ShowPage hook, and then requests
 * the header content add-on the same way. ShowHeaderContent places that view in the header along
 * with the overlay image. Every instance reports the same layout, with all panels visible.
 */
using System;
using PelviMex;
using PelviMex.Actions;
using PelviMex.AddOn;

namespace meldanix.controllers.actions.pagenav
{
    /// <summary>
    /// Shows the page of a page add-on (when the loader has it, or as soon as it does), with the full layout. AddOnId, when
    /// set, is the add-on the page is to show as its content. The program hands in how a page goes on screen with its
    /// link-panel and sub-link-panel buttons selected (ShowPage).
    /// </summary>
    public class ShowPageAddOn : IPageAction
    {
        /// <summary>
        /// One Layout instance is shared by every ShowPageAddOn, and none of its panels is hidden;
        /// NeedsFooterHidden starts false.
        /// </summary>
        private static readonly ILayoutRequirement FullLayout = new Layout();

        public ShowPageAddOn(IProcessUniqueIdentification pageId)
            : this(pageId, null, null)
        {
        }

        /// <summary>
        /// Either button name may be null; both only reach the screen through the ShowPage hook,
        /// which reads them from the action.
        /// </summary>
        public ShowPageAddOn(IProcessUniqueIdentification pageId, string linkPanelButton, string subLinkPanelButton)
        {
            PageId = pageId;
            LinkPanelButton = linkPanelButton;
            SubLinkPanelButton = subLinkPanelButton;
        }

        /// <summary>A page whose header shows the view of another add-on (its header content) over an image.</summary>
        public ShowPageAddOn(IProcessUniqueIdentification pageId, IProcessUniqueIdentification headerContentId,
            object headerOverlayImage, bool hideHeaderButtons, string linkPanelButton)
            : this(pageId, linkPanelButton, null)
        {
            HeaderContentId = headerContentId;
            HeaderOverlayImage = headerOverlayImage;
            HideHeaderButtons = hideHeaderButtons;
        }

        /// <summary>
        /// While this is null, Show still sets the container content and requests the header
        /// content, but puts no page on screen.
        /// </summary>
        public static Action<ShowPageAddOn, object> ShowPage { get; set; }

        public IProcessUniqueIdentification HeaderContentId { get; private set; }
        public object HeaderOverlayImage { get; private set; }
        public bool HideHeaderButtons { get; private set; }

        public IProcessUniqueIdentification PageId { get; private set; }
        /// <summary>
        /// Read only when Show runs, so a value set after Execute but before the loader delivers
        /// the page is still applied.
        /// </summary>
        public IProcessUniqueIdentification AddOnId { get; set; }
        public string LinkPanelButton { get; private set; }
        public string SubLinkPanelButton { get; private set; }

        public string HeaderString
        {
            get { return PageId.Id; }
        }

        public ILayoutRequirement ActionLayoutRequirement
        {
            get { return FullLayout; }
        }

        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        public bool NeedsFooterHidden
        {
            get { return false; }
        }

        [Obsolete("This has been replaced by the ILayoutRequirement interface, do not use", true)]
        public bool NeedsLinkPanelHidden
        {
            get { return false; }
        }

        /// <summary>
        /// Always true, so ActionManager.Execute puts this instance in the page history; going back
        /// or forward executes the same instance again.
        /// </summary>
        public bool RecordInHistory
        {
            get { return true; }
        }

        public bool DiagnosticsTestRun
        {
            get { return false; }
        }

        public ActionItemStatus PageStatus
        {
            get { return ActionItemStatus.None; }
        }

        public bool CanExecute()
        {
            // With a null PageId, ActionManager skips the action entirely, so it is neither
            // executed nor recorded.
            return PageId != null;
        }

        public void Execute()
        {
            Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(PageId, Show);
        }

        private void Show(ITypeProvider page)
        {
            if (page == null)
            {
                return;
            }

            // The content is assigned before the view is handed to ShowPage, so the page is filled
            // in when it goes on screen.
            if (AddOnId != null)
            {
                var container = page.ProvideType<IContainer<IProcessUniqueIdentification>>();
                if (container != null)
                {
                    container.Content = AddOnId;
                }
            }

            var view = page.ProvideType<IViewElement>();
            if (view != null && ShowPage != null)
            {
                ShowPage(this, view.UIElement);
            }

            // Requested after the page step whether or not ShowPage ran, so the header can change
            // even when no page was shown.
            if (HeaderContentId != null)
            {
                Core.Instance.AddOnLoader.ExecuteOrSubscribeToAddition(HeaderContentId, ShowHeaderContent);
            }
        }

        private void ShowHeaderContent(ITypeProvider headerContent)
        {
            // A missing provider or view leaves both the header content and the overlay image as
            // they were.
            var view = headerContent == null ? null : headerContent.ProvideType<IViewElement>();
            if (view != null)
            {
                Core.Instance.UIFramework.SetHeaderContent(view.UIElement, HideHeaderButtons);
                Core.Instance.UIFramework.SetHeaderOverlayImage(HeaderOverlayImage);
            }
        }

        private class Layout : ILayoutRequirement
        {
            public bool NeedsHeaderHidden { get { return false; } }
            public bool NeedsSubHeaderHidden { get { return false; } }
            public bool NeedsLinkPanelHidden { get { return false; } }
            public bool NeedsSubLinkPanelHidden { get { return false; } }
            public bool NeedsFooterHidden { get; set; }
            public IProcessUniqueIdentification SubLinkPanelId { get { return null; } }
        }
    }
}
