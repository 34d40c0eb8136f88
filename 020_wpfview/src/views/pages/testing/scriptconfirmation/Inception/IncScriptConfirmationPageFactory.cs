/*
 * Gives page navigation a new IncScriptConfirmationPage on every getNewPage call, along with a
 * fixed hash string.
 */
using wpfview.views.pages;

namespace wpfview.views.pages.testing.scriptconfirmation.Inception
{
    class IncScriptConfirmationPageFactory : meldanix.interfaces.IPageFactory
    {
        public string getHash()
        {
            // ToString is not overridden here, so this returns the type's full name, which is the
            // same for every instance.
            return ToString();
        }

        public object getNewPage()
        {
            return new IncScriptConfirmationPage();
        }
    }
}
