/*
 * Creates a new SystemInformationPage for each request, with the factory's ToString result serving
 * as its hash.
 */
using meldanix.interfaces;
using meldanix.views.pages;

namespace wpfview.views.pages.sysinfo
{
    internal class SystemInformationPageFactory : IPageFactory
    {
        public string getHash()
        {
            return ToString();
        }

        public object getNewPage()
        {
            return new SystemInformationPage();
        }
    }
}
