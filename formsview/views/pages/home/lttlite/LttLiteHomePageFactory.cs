/*
 * Supplies the page system with new LttLiteHomePage instances, using the type's name as the
 * factory hash.
 */
using meldanix.interfaces;

namespace formsview.views.pages.home.lttlite
{
    class LttLiteHomePageFactory : IPageFactory
    {
        #region IPageFactory Members

        public string getHash()
        {
            // ToString is not overridden, so this returns the full type name and is the same for
            // every factory instance.
            return this.ToString();
        }

        public object getNewPage()
        {
            return new LttLiteHomePage(); 
        }

        #endregion
    }
}
