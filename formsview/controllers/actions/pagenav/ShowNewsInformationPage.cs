/*
 * Opens the news and information page and highlights its link-panel button. Execute asks the page
 * manager for the page built by the ActionItemView factory for the NewsAndInformation category,
 * makes it the current page, and marks the "newsandinformation" button as current, the same name
 * ShowScriptletOnPage gives that category.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using PelviMex.Actions;
using System;
using formsview.views.pages.actionitemview;
namespace formsview.controllers.actions.pagenav
{
    class ShowNewsInformationPage : BasicPageAction
    {
        public override void Execute()
        {
            MainController.Instance.SetPage(
                MainController.Instance.ViewController.PageManager.getPage(
                    ActionItemView.getPageFactory(Category.NewsAndInformation)));
            MainController.Instance.ViewController.SetCurrentLinkPanelButton("newsandinformation");
        }

        public override String HeaderString
        {
            get
            {
                // The header is the localized string for the "NewsInformationPage.title" key.
                return MeldanixLocalization.GetString("NewsInformationPage.title");
            }
        }
    }
}
