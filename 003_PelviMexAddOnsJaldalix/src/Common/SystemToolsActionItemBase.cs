/*
 * Base for action items that accept only the expander container. It builds an ActionItemTemplate
 * from a subclass's content and buttons. It then appends an ignore or re-enable link chosen from
 * IsIgnored and the proposed status. Subclasses supply SetTemplateData(ViewTemplateData) and
 * GetButtons. The base redraws whenever IsIgnored changes, and after loading it registers for
 * updates and refreshes its status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using PelviMex.AddOn;
using PelviMex.AddOns.Templates.ActionItem;
using PelviMex.Utilities.AddOn;
using PelviMex.Utilities.AddOn.Navigation;
using PelviMex.Utilities;

namespace PelviMex.AddOns.Jaldalix.Common
{
    public abstract class SystemToolsActionItemBase : SingletonActionItemBaseWithTemplate2
    {
        protected SystemToolsActionItemBase()
        {
            // Toggling ignore changes which link GetModifiedNavigationLinks adds, so the template
            // is rebuilt and redrawn on each change.
            IsIgnoredChanged += delegate { UpdateTemplateAndCallRedrawDelegates(); };
        }

        /// <summary>Once loaded, the item follows the engine's properties it registers for: its status again on each change.</summary>
        public override void OnAfterLoaded()
        {
            base.OnAfterLoaded();
            RegisterForUpdates(OnUpdates);
            // The status is read once right away rather than only when the first update arrives.
            GetAndUpdateStatus();
        }

        /// <summary>
        /// viewContainerType is not used here. The subclass's buttons become the only row passed to
        /// GetModifiedNavigationLinks.
        /// </summary>
        protected override void SetTemplateData(string viewContainerType, ActionItemStatus proposedStatus, ViewTemplateData templateData)
        {
            templateData.TemplateType = typeof(ActionItemTemplate);

            SetTemplateData(templateData);
            templateData.NavigationLinks = GetModifiedNavigationLinks(new[] { GetButtons().ToArray() }, proposedStatus);
        }

        protected override bool IsValidViewContainer(string viewContainerType)
        {
            return viewContainerType == "wpfview.views.CustomControls.Expander.AddOnExpanderContainerType";
        }

        protected bool IsValidViewContainer(IViewContainer viewContainer)
        {
            return IsValidViewContainer(MissingInterfaceHandler2.GetProcessUniqueId(viewContainer.ViewContainerType));
        }

        private IEnumerable<IViewNavigationLink[]> GetModifiedNavigationLinks(IEnumerable<IViewNavigationLink[]> navigationLinks, ActionItemStatus proposedStatus)
        {
            var navLinksEnumerator = navigationLinks.GetEnumerator();

            // The result of MoveNext is not checked, so at least one row is required;
            // SetTemplateData always passes exactly one.
            navLinksEnumerator.MoveNext();

            var curr = new List<IViewNavigationLink>(navLinksEnumerator.Current);

                // Example: an ignored item with status Info gets the re-enable link. A non-ignored
                // item with Info gets nothing, because Info appears only in the first list. None
                // adds no link in either case.
                if (IsIgnored)
                {
                    if (proposedStatus == ActionItemStatus.Complete || proposedStatus == ActionItemStatus.Fail || proposedStatus == ActionItemStatus.Warning || proposedStatus == ActionItemStatus.Info)
                    {
                        curr.Add(new Link(GetFormatedEnglishString("Scriptlet.Button.reenablenotify")) { Label = GetLocalizedString("Scriptlet.Button.reenablenotify"), Action = Core.Instance.ActionFactory.CreateSetIsIgnored(this, false) });
                    }
                }
                else
                {
                    if (proposedStatus == ActionItemStatus.Complete || proposedStatus == ActionItemStatus.Warning || proposedStatus == ActionItemStatus.Fail)
                    {
                        curr.Add(new Link(GetFormatedEnglishString("Scriptlet.Button.ignoreissues")) { Label = GetLocalizedString("Scriptlet.Button.ignoreissues"), Action = Core.Instance.ActionFactory.CreateSetIsIgnored(this, true) });
                    }
                }

            // The result always has two rows. The first holds the buttons plus any added link. The
            // second is the input's second row if one exists, else an empty array.
            return new List<IViewNavigationLink[]>
                                                {
                                                    curr.ToArray(), 
                                                    navLinksEnumerator.MoveNext() 
                                                        ? navLinksEnumerator.Current 
                                                        : new IViewNavigationLink[] { }
                                                };
        }

        void OnIsIgnoredChanged(ITypeProvider addon, bool isIgnored)
        {
            UpdateTemplateAndCallRedrawDelegates();
        }

        /// <summary>The text without its characters other than letters and digits: a button's tracking name.</summary>
        protected static string RemoveNonAlphaNumericCharacters(string text)
        {
            // Example: "Save & Exit!" becomes "SaveExit"; letters outside ASCII, such as accented
            // ones, are removed as well.
            return Regex.Replace(text, "[^0-9a-zA-Z]", "");
        }

        /// <summary>
        /// Fills the background and elements; the navigation links are set after it returns.
        /// </summary>
        protected abstract void SetTemplateData(ViewTemplateData templateData);
        protected abstract IEnumerable<IViewNavigationLink> GetButtons();
    }
}
