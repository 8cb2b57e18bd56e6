/*
 * Handles system information navigation. In the cross-brand, redesign and MoBo styles it builds a
 * new SystemInformationPage in a CareCenterPage with a back button; otherwise it reuses the page
 * held by the page manager cache. The footer and link panel visibility it reports also depend on
 * the page style.
 */
using meldanix.controllers;
using meldanix.interfaces;
using meldanix.views.pages;
using meldanix.views.pages.sysinfo;
using meldanix.helpers.externalinterfaces;
using formsview.views.custom.controls.carecenter;
using meldanix.controllers.actions;
using PelviMex.Actions;
using formsview.views.pages.sysinfo;

namespace formsview.controllers.actions.pagenav
{
	class ShowSystemInformationPage : CareCenterCheckPageAction
	{
        #region IAction Members
        public override void Execute()
        {
            if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.NewCCCrossBrand ||
				meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.LttRedesign ||
				meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.LttMoBo)
            {
				MainController.Instance.SetPage(new CareCenterPage(new SystemInformationPage(), CareCenterPage.ShowBackButton.Yes));
            }
            else
            {
                // The cached page is shared between visits, so its state carries over from one
                // visit to the next.
                MainController.Instance.SetPage(MainController.Instance.ViewController.PageManager.getPage(SystemInformationPage.getPageFactory()));
            }
        }

        public override string HeaderString
        {
            get 
            {
                return meldanix.models.properties.MeldanixLocalization.GetString("systemInformation");
            }
        }
        public override bool NeedsFooterHidden
        {
            get
            {
				// Only the NewCCCrossBrand style keeps the footer; every other style, including
				// the other care center styles, hides it.
				if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.NewCCCrossBrand)
					return false;
                return true;
            }
        }

		/// <summary>
		/// Touch style and IS_ZALVOLOR hide the link panel in addition to what the base class hides.
		/// </summary>
		public override bool NeedsLinkPanelHidden
		{
			get
			{
				// The base class is asked first, so anything it hides stays hidden whatever the
				// style.
				if (base.NeedsLinkPanelHidden)
					return true;
				if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.Touch)
					return true;
				if (meldanix.models.properties.AppSetting.IS_ZALVOLOR.BoolValue)
					return true;
				return false;
			}
		}
		#endregion
	}
}
