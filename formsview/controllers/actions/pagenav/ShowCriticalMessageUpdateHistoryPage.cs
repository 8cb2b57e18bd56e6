using meldanix.controllers.actions;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.views.custom.controls.carecenter;

namespace formsview.controllers.actions.pagenav
{
    /// <summary>
    /// Always framed in a CareCenterPage with a back button; the inner page comes from the telrivo
    /// views.
    /// </summary>
    class ShowCriticalMessageUpdateHistoryPage : meldanix.controllers.actions.CareCenterCheckPageAction
    {
        public override void Execute()
        {
            MainController.Instance.SetPage(new CareCenterPage(
                new meldanix.views.pages.telrivo.CriticalMessageUpdateHistoryPage(), CareCenterPage.ShowBackButton.Yes));
        }

        #region PageAction Members
        public override string HeaderString
        {
            get { return MeldanixLocalization.GetString("CriticalMesssagePage.title"); }
        }
        #endregion
    }
}
