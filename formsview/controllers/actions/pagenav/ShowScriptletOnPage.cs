/*
 * Opens the action-item page for a category and can jump straight to a named scriptlet on it.
 * Execute fetches the category's page from the page manager, shows it, and highlights the
 * link-panel button mapped from the category. Scriptlet navigation only runs when the page really
 * is an ActionItemView and a name was given. The footer is always hidden, and the header is a
 * fixed per-category identifier that is not passed through localization.
 */
using meldanix.controllers;
using meldanix.controllers.actions;
using meldanix.models.scriptlet;
using formsview.views.pages.actionitemview;
namespace formsview.controllers.actions.pagenav
{
    class ShowScriptletOnPage : BasicPageAction
    {
        private Category category_;
        private string scriptletName_;

        /// <summary>
        /// scriptletName may be null or empty, in which case only the category page is shown.
        /// </summary>
        public ShowScriptletOnPage(Category category, string scriptletName)
        {
            category_ = category;
            scriptletName_ = scriptletName;
        }

        public override bool NeedsFooterHidden
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // The page is made current and its button marked before any scriptlet navigation
            // happens.
            object page = MainController.Instance.ViewController.PageManager.getPage(ActionItemView.getPageFactory(category_));
            MainController.Instance.SetPage(page);
            MainController.Instance.ViewController.SetCurrentLinkPanelButton(GetButtonName());
            // A page of another type, or an empty name, skips navigation silently.
            if (page is ActionItemView && !string.IsNullOrEmpty(scriptletName_))
            {
                (page as ActionItemView).NavigateToScriptlet(scriptletName_);
            }
        }

        private string GetButtonName()
        {
            // Four categories map to button names; any other category yields "", and that empty
            // name is still passed to SetCurrentLinkPanelButton.
            if (category_ == Category.NewsAndInformation)
            {
                return "newsandinformation";
            }
            else if (category_ == Category.SecurityActionItem)
            {
                return "security";
            }
            else if (category_ == Category.HealthActionItem)
            {
                return "health";
            }
            else if (category_ == Category.Diagnostics)
            {
                return "diagntools";
            }
            else
            {
                return "";
            }
        }

        public override string HeaderString
        {
            get
            {
                // These header values are returned as-is, unlike other actions that look up
                // localized titles; unknown categories give "".
                if (category_ == Category.NewsAndInformation)
                {
                    return "NewsInformationPage";
                }
                else if (category_ == Category.SecurityActionItem)
                {
                    return "SystemSecurityPage";
                }
                else if (category_ == Category.HealthActionItem)
                {
                    return "SystemHealthPage";
                }
                else if (category_ == Category.Diagnostics)
                {
                    return "DevicePage";
                }
                else
                {
                    return "";
                }
            }
        }
    }
}
