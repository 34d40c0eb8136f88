/*
 * Supplies new advanced system information pages on request, together with a string key for them
 * that comes from the factory's own ToString.
 */
using meldanix.interfaces;
using System;

namespace wpfview.views.pages.sysinfo
{
    #region PageFactory code - factory class for each page.

    class AdvancedSystemInformationPageFactory :
        IPageFactory
    {
        #region Public methods

        public String getHash()
        {
            return ToString();
        }

        public Object getNewPage()
        {
            return new JALDALIXAdvancedSystemInformationPage();
        }

        #endregion
    }

    #endregion
}
