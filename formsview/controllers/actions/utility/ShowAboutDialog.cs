/*
 * Opens the about dialog. In the Touch style this is a non-modal LttLiteAboutDialog and Execute
 * returns at once; otherwise it is a modal AboutDialog that blocks until it is closed. CacheAction
 * reports false and CanExecute always reports true.
 */
using System;
using PelviMex.Actions;
using formsview.views.windows.about;
using meldanix.views.windows.about;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.models.scriptlet;


namespace formsview.controllers.actions.utility
{
	class ShowAboutDialog : IAction
	{
		#region IAction Members
		public void Execute()
		{
			if (meldanix.models.properties.AppSetting.MAIN_PAGE_STYLE.EnumValue<meldanix.models.properties.PageStyle>() == meldanix.models.properties.PageStyle.Touch)
			{
				// Show does not wait, so Execute returns while this dialog is still open.
				LttLiteAboutDialog d = new LttLiteAboutDialog();
				d.Show();
				return;
			}

			AboutDialog d2 = new AboutDialog();
			d2.ShowDialog();
		}

		public Boolean CacheAction()
		{
			return false;
		}

		public String HeaderString
		{
			get { return "ShowAboutDialog"; }
		}

		public Boolean CanExecute()
		{
			return true;
		}
		#endregion
	}
}
