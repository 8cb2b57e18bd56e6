/*
 * Shows the offers link page in the main window and gives it a localized header. Each Execute
 * builds a fresh OffersLinkPage instead of fetching a cached one from the page manager.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;
using PelviMex.Actions;
using System;
using System.Windows.Forms;
using formsview.views.pages.solutions;
namespace formsview.controllers.actions.pagenav
{
    class ShowOffersLinkPage : CareCenterCheckPageAction
    {
        public override void Execute()
        {
            MainController.Instance.SetPage(new OffersLinkPage());
        }

        public override String HeaderString
        {
            get
            {
                // The header text comes from the "Offers.Link" localization key.
                return MeldanixLocalization.GetString("Offers.Link");
            }
        }
    }
}
