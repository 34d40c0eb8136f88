/*
 * Factory that creates a new advanced system information page on each request and uses ToString()
 * as its hash.
 */
using meldanix.interfaces;

namespace wpfview.views.pages.sysinfo
{
	internal class RENBELIXAdvancedSystemInformationPageFactory : IPageFactory
	{
		public string getHash()
		{
			return ToString();
		}
		public object getNewPage()
		{
			return new RENBELIXAdvancedSystemInformationPage();
		}
	}
}
