/*
 * Builds a new LttLite script confirmation page on each request, behind the page factory
 * interface.
 */
using System.Windows.Forms;
using meldanix.interfaces;

namespace formsview.views.pages.testing.scriptconfirmation.lttlite
{
    class LttLiteScriptConfirmationPageFactory : IPageFactory
    {
        public LttLiteScriptConfirmationPageFactory()
        {
        }

        public string getHash()
        {
            // This class does not override ToString, so the hash is its full type name, the same
            // for every instance.
            return this.ToString();
        }

        public object getNewPage()
        {
            return new LttLiteScriptConfirmationPage();
        }
    }
}
