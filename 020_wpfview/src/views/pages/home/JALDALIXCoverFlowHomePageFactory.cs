/*
 * Implements IPageFactory: each getNewPage call creates a new JALDALIXCoverFlowHomePage, and
 * getHash returns this object's ToString text.
 */
using wpfview.views.pages.home;
using meldanix.interfaces;

namespace wpfview.views.pages.home
{
    class JALDALIXCoverFlowHomePageFactory : IPageFactory
    {
        public string getHash()
        {
            return ToString();
        }

        public object getNewPage()
        {
            return new JALDALIXCoverFlowHomePage();
        }
    }
}
