/*
 * Shows the contact-us page directly, with no CareCenterPage frame.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.pages.contact;

namespace formsview.controllers.actions.pagenav
{
    class ShowContactPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            // Set as the page itself, so no frame or back button surrounds it.
            MainController.Instance.SetPage(new ContactUsPage());

        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("Contact.Us"); }
        }
        #endregion
    }
}
