/*
 * Builds a diagnostics page from a title, one fixed hardware-test row and up to three script rows,
 * each shown only when a script is found for its group key. Every item is appended to itemTable in
 * call order, so the constructor's sequence fixes the on-screen order. Each row stores an action
 * object as its tag. Clicking a row's link passes that object, if it is an IAction, to the main
 * controller's action manager.
 */
namespace formsview.views.pages.devicepage
{
    internal partial class SystemToolsDiagnosticPage : meldanix.views.panels.ElementPanel
    {
        /// <summary>
        /// Walks from the key to its specification, then to the first child as a ScriptGroup, then
        /// to that group's first child as a ScriptContainer. Any missing step or wrong type returns
        /// null, because the `as` casts give null on a mismatch. Example: a key with no
        /// specification returns null before any children are read.
        /// </summary>
        public static asapi.Script GetFirstScriptOnGroupKey(string key)
        {
            var specs = meldanix.models.script.conditionalscripts.ScriptSpecificationCache.Instance.GetSpecificationByKey(key);
            if (specs is null)
            {
                return null;
            }

            // Only the first child and its first child are consulted; any further groups or
            // containers under the key are ignored. An empty child list yields null.
            var group = specs.Children.Count == 0 ? null : specs.Children[0] as meldanix.models.script.conditionalscripts.ScriptGroup;
            if (group is null)
            {
                return null;
            }

            var scriptContainer = group.Children.Count == 0 ? null : group.Children[0] as meldanix.models.script.conditionalscripts.ScriptContainer;
            if (scriptContainer is null)
            {
                return null;
            }

            return scriptContainer.Script;
        }

        public SystemToolsDiagnosticPage()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because biPanel is only created there.
            biPanel.BackColor = meldanix.models.properties.AppSetting.THEME_COLOR_BACKGROUND.ColorValue;

            // The title goes in first so it sits above every row in the single-column table.
            this.AddTitle(meldanix.models.properties.MeldanixLocalization.GetString("Homebutton.diagntools.title"));

            this.AddImageRowsAsIAction(
                meldanix.models.properties.MeldanixLocalization.GetString("Diagntools.category.hardware.test"),
                meldanix.models.properties.MeldanixLocalization.GetString("Diagntools.category.hardware"),
                "systemtools\\test_device",
                new formsview.controllers.actions.pagenav.ShowDeviceLandingPage(),
                "systemtools_test_device");

            // A null result skips the row entirely, so the page shows between one and four
            // navigation rows.
            var script = GetFirstScriptOnGroupKey("monthlyScriptKey");
            if (!(script is null))
            {
                this.AddImageRowsAsIAction(
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.hardware.text"),
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.hardware.title"),
                    "systemtools\\scheduled_check",
                    new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(script, null, null),
                    "systemtools_scheduled_check");
            }

            script = GetFirstScriptOnGroupKey("systemStressTestKey");
            if (!(script is null))
            {
                this.AddImageRowsAsIAction(
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.stresstest.text"),
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.stresstest.title"),
                    "systemtools\\stress_test",
                    new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(script, null, null),
                    "systemtools_stress_test");
            }

            script = GetFirstScriptOnGroupKey("fullScriptKey");
            if (!(script is null))
            {
                this.AddImageRowsAsIAction(
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.systemtest.text"),
                    meldanix.models.properties.MeldanixLocalization.GetString("RunScriptPage.systemtest.title"),
                    "systemtools\\full_test",
                    new formsview.controllers.actions.pagenav.ShowScriptConfirmationPage(script, null, null),
                    "systemtools_full_test");
            }

            // Runs last, after every row is already in itemTable.
            this.ElementInfoProviderInitOnPaintEvent(this);
        }

        /// <summary>
        /// Adds no element infos of its own.
        /// </summary>
        public override void DerivedAddElementInfos()
        {
        }

        private void AddTitle(string p)
        {
            var label = new meldanix.views.custom.controls.SmartLabel();
            label.Text = p;
            label.AutoSize = true;
            label.Dock = System.Windows.Forms.DockStyle.Fill;
            label.SmartFont = new meldanix.views.custom.utilities.SmartFont(meldanix.views.custom.utilities.SmartFontSize.Header2);
            itemTable.Controls.Add(label);
        }

        /// <summary>
        /// Call sites pass the localized *.text string as the description and the *.title string as
        /// the link text. The tag set here is the object that Link_Click_IAction later reads back
        /// from the sender's Tag and runs.
        /// </summary>
        private void AddImageRowsAsIAction(string descript, string link, string image, object tag, string name)
        {

            var row = new meldanix.views.custom.controls.systemtools.RowNavigationControl();
            row.Description = descript;
            row.LeftImage = image;
            row.LinkText = link;
            row.Name = name;
            row.SetTag(tag);
            row.LinkAction += Link_Click_IAction;
            // The left and bottom margins indent each row and space it from the next.
            row.Margin = new System.Windows.Forms.Padding(10, 0, 0, 10);

            this.itemTable.Controls.Add(row);
        }

        /// <summary>
        /// The explicit cast throws if the sender is not a Control, while a null sender passes
        /// through the cast and is then skipped. A tag that is not an IAction is ignored without
        /// notice.
        /// </summary>
        private void Link_Click_IAction(object sender, System.EventArgs e)
        {
            var c = (System.Windows.Forms.Control)sender;
            if (!(c is null))
            {
                if (c.Tag is PelviMex.Actions.IAction a)
                {
                    meldanix.controllers.MainController.Instance.ActionManager.Execute(a);
                }
            }
        }
    }
}
