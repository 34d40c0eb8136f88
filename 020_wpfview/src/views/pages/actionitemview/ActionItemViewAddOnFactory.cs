/*
 * Creates an ActionItemAddOnView for one category; getHash joins the type name and the category
 * id, so each category gets its own key.
 */
using meldanix.interfaces;

namespace wpfview.views.pages.actionitemview
{
    class ActionItemViewAddOnFactory : IPageFactory
    {
        private readonly string viewCategoryId;

        public ActionItemViewAddOnFactory(string viewCategoryId)
        {
            this.viewCategoryId = viewCategoryId;
        }

        public string getHash()
        {
            return ToString() + "_" + viewCategoryId;
        }

        public object getNewPage()
        {
            return new ActionItemAddOnView(viewCategoryId);
        }
    }
}
