/*
 * Defines a fixed singleton panel in the value category whose label, body, background image and
 * single button are all set in the constructor. The button receives a lambda that builds a
 * launch-web-page action for a proxy address when it is called.
 */
using PelviMex.AddOn;
using PelviMex.Utilities;
using PelviMex.AddOns.Jaldalix.Common;
using PelviMex.AddOns.Categories;

namespace PelviMex.AddOns.Jaldalix.Categories.Value
{
    [Singleton]
    [LogicalCategories(new[] { typeof(LogicalCategory<ValueCategoryType>) })]
    public class AccessConnectionsAddOn : SingletonPanelBase, INewInfo
    {
        public AccessConnectionsAddOn()
            : base()
        {
            this.Priority = 9.996361226836582;
            OmitFromLayout = false;
            Label = base.GetLocalizedString("homepage.panel.AccessConnections.title");
            Body = base.GetLocalizedString("homepage.panel.AccessConnections.body");
            BackgroundImage = "access connections";

            AddButton(base.GetFormatedEnglishString("homepage.panel.AccessConnections.button.text"),
                      base.GetLocalizedString("homepage.panel.AccessConnections.button.text"),
                     () => Core.Instance.ActionFactory.CreateLaunchWebPage("proxy://f196de50-2a3d-012d-b978-12313d01e201"));
        }

        #region INewInfo Members

        // Always false for this panel, as reported through INewInfo.
        public bool CanBeNew
        {
            get { return false; }
        }

        #endregion
    }
}
