/*
 * Builds a link that switches an add-on between ignored and not ignored. It reads the current
 * status of the add-on's action item once and sets the link name, localized label and action from
 * it.
 */
using PelviMex.AddOn;
using PelviMex.AddOns.Common;
using PelviMex.Utilities.AddOn.Navigation;

namespace PelviMex.AddOns.Inc.Common.UIElements
{
    internal class IgnoreAttentionLink : Link
    {
        #region Constructors

        public IgnoreAttentionLink(IContextUniqueIdentification addOnId)
            : base("IgnoreUnignoreLink")
        {
            // Status is read once here, so the link does not change if the status changes later.
            if (Core.Instance.AddOnLoader.GetLoadedAddOnById(addOnId).ProvideType<IActionItem>().Status != ActionItemStatus.Ignored)
            {
                Name = "Ignore" + addOnId.Name;
                Label = Core.Instance.Localization.GetString("AddOn.issue.ignore");
                Action = Core.Instance.ActionFactory.CreateSetIsIgnored(addOnId, true);
            }
            else
            {
                Name = "Unignore" + addOnId.Name;
                Label = Core.Instance.Localization.GetString("AddOn.issue.reenable");
                Action = Core.Instance.ActionFactory.CreateSetIsIgnored(addOnId, false);
            }
        }

        #endregion
    }
}
