/*
 * Shows the page for one device, described either by a DeviceCapability or by a CategoryNode. Each
 * constructor fills only one of the two, so the other stays null. Execute picks the page type from
 * the help-and-support mode first, then from the main page style. In the CareCenter-like and
 * default branches the capability is preferred over the category. The header text follows the same
 * preference.
 */
using meldanix.controllers.actions;
using meldanix.models.properties;
using formsview.views.pages.device;
using asapi;
using meldanix.controllers;
using formsview.views.pages.device.carecenter;
using formsview.views.custom.controls.carecenter;
using formsview.views.pages.device.touch;

namespace formsview.controllers.actions.pagenav
{
    class ShowDevicePage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        /// <summary>
        /// Exactly one of these is set by whichever constructor was used; the other remains null.
        /// </summary>
        CategoryNode category;
        DeviceCapability capability;
        public ShowDevicePage(DeviceCapability cap)
        {
            capability = cap;
        }

        public ShowDevicePage(CategoryNode catNode)
        {
            category = catNode;
        }
        /// <summary>
        /// Checks run in priority order and each branch returns once a page is set. If neither
        /// field is set, no page is set in the style-based branches.
        /// </summary>
        public override void Execute()
        {

            // Help-and-support mode wins over every style. It always uses the capability, which is
            // null when the action was built from a CategoryNode.
            if (MainController.Instance.CustomizationManager.IsHelpAndSupport)
            {
                  MainController.Instance.SetPage(new formsview.views.pages.device.HASDevicePage(capability));
                return;
            }
            
            // Touch style uses only the category; an action built from a capability passes null
            // here.
            if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Touch) )
            {
                MainController.Instance.SetPage(new TouchDevicePage(category));
                return;
            }


            // CareCenter, CareCenterDarkBackground, LogoCertification and Homeflix wrap a
            // CareCenterDevicePage in a CareCenterPage frame.
            if ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenter) ||
                     (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CareCenterDarkBackground) ||
                     (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LogoCertification) ||
                     (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Homeflix)
                     )
            {
                // Capability is tested before category, so it decides the page if both are ever
                // non-null.
                if (capability != null)
                {
                    MainController.Instance.SetPage(new CareCenterPage(
                        new CareCenterDevicePage(capability)));
                    return;
                }

                if (category != null)
                {
                    MainController.Instance.SetPage(new CareCenterPage(
                        new CareCenterDevicePage(category)));
                    return;
                }
            }

            else {
                // Any other style uses the unframed DevicePage, with the same capability-first
                // order.
                if (capability != null)
                {
                    MainController.Instance.SetPage(new DevicePage(capability));
                    return;

                }

                if (category != null)
                {
                    MainController.Instance.SetPage(new DevicePage( category ));
                    return;
                }
            }
        }
            
 

        #region PageAction Members
        /// <summary>
        /// The header is the capability's localized description or the category's name, in that
        /// order of preference. If both are null it is the empty string.
        /// </summary>
        public override string HeaderString
        {
            get
            {
                if (capability != null)
                {
                    return capability.localizedDescription();
                }
                else if (category != null)
                {
                    // The cast to ICategoryNode is how name() is reached on the CategoryNode.
                    return ((ICategoryNode)category).name();
                }

                
                else
                {
                    return string.Empty;
                }
            }
        }
        #endregion
    }
}
