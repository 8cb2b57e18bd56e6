/*
 * Shows the disk utility app in a frame with a back button, using CurvedCareCenterPage for the
 * Curved style and CareCenterPage otherwise. It also overrides whether the footer and link panel
 * are hidden. Both start from the base class answer and add their own style and netbook-resolution
 * cases.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.apps.diskutilityapp;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    class ShowDiskUtilityAppPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {

            // Curved style needs its own frame type, with its own ShowBackButton enum.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
            {

                MainController.Instance.SetPage(new CurvedCareCenterPage(
                    new DiskUtilityApp(), CurvedCareCenterPage.ShowBackButton.Yes));
            }
            else
            {
                // Every other style, not only the CareCenter ones, uses the standard frame.
                MainController.Instance.SetPage(new CareCenterPage(
                    new DiskUtilityApp(), CareCenterPage.ShowBackButton.Yes));
            }

            
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("DiskUtilityPage.title"); }
        }

        /// <summary>
        /// True when the base class already hides the footer, when the style is Curved, or when the
        /// style is CareCenter or LogoCertification at netbook resolution; otherwise false.
        /// </summary>
        public override bool NeedsFooterHidden
        {
            get
            {
                // The base answer is checked first, so this override can only add cases where the
                // footer is hidden, never remove them.
                if (base.NeedsFooterHidden)
                {
                    return true;
                }

                // if RedLine Style don't show footer
                else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
                {
                    return true;
                }
                else if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter) ||
                         (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification))
                {
                    // The netbook check applies only inside the CareCenter/LogoCertification
                    // branch. At other resolutions those styles fall through to false.
                    if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                    {
                        return true;
                    }
                }
                
                return false;
            }
        }

        /// <summary>
        /// Same pattern as NeedsFooterHidden, except that the netbook case covers only CareCenter.
        /// LogoCertification at netbook resolution keeps its link panel while its footer is hidden.
        /// </summary>
        public override bool NeedsLinkPanelHidden
        {
            get
            {
                if (base.NeedsLinkPanelHidden)
                {
                    return true;
                }

                // if RedLine Style don't show links
                else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Curved)
                {
                    return true;
                }

                else if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter) &&
                    (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution))
                {
                    return true;
                }

                return false;

            }
        }
        #endregion
    }
}
