/*
 * Builds a scrolling one-column list of scenario links from a fixed table of keys. Only those
 * scenarios are kept whose specification the ScriptSpecificationCache returns and which have
 * enumerated tests. Each link carries its specification in its Tag, so one shared click handler
 * serves every link and passes that specification on to the confirmation-page action.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;

namespace formsview.views.pages.systemscripts.touch
{
    /// <summary>
    /// The Touch style's test scripts: the preset scenarios (scheduled hardware check, system
    /// stress test, full system test) that have tests on this machine, each a link with what it
    /// does; a link opens the scenario's confirmation page.
    /// </summary>
    internal class TouchSystemScriptsPage : UserControl
    {
        /// <summary>
        /// Each entry is {specification key, title text key, description text key}, read by index
        /// 0, 1 and 2 in the constructor; the order of entries here is the order of the links on
        /// the page.
        /// </summary>
        private static readonly string[][] Scenarios =
        {
            new[] { "monthlyScriptKey", "RunScriptPage.hardware.title", "RunScriptPage.hardware.text" },
            new[] { "systemStressTestKey", "RunScriptPage.stresstest.title", "RunScriptPage.stresstest.text" },
            new[] { "fullScriptKey", "RunScriptPage.systemtest.title", "RunScriptPage.systemtest.text" }
        };

        public TouchSystemScriptsPage()
        {
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Transparent;
            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            table.AutoScroll = true;
            table.ColumnCount = 1;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            table.Dock = DockStyle.Fill;
            table.Padding = new Padding(20);

            SmartLabel title = new SmartLabel();
            title.AutoSize = true;
            title.SmartFont = new SmartFont(SmartFontSize.Large, SmartFontStyle.Bold);
            title.Text = MeldanixLocalization.GetString("CUIWindow.testScripts");
            table.Controls.Add(title);

            // When none of the three specifications is found with tests, the page shows only its
            // title.
            foreach (string[] scenario in Scenarios)
            {
                ScriptSpecification specification = ScriptSpecificationCache.Instance.GetSpecificationByKey(scenario[0]);
                // A null specification, or one without enumerated tests, is skipped together with
                // its description, so each title stays paired with its own text.
                if (specification == null || !specification.HasEnumeratedTests)
                {
                    continue;
                }
                SmartLinkLabel link = new SmartLinkLabel();
                link.AutoSize = true;
                // The top margin of 15 separates each link-and-description pair from the pair
                // above it.
                link.Margin = new Padding(3, 15, 3, 0);
                link.SmartFont = new SmartFont(SmartFontSize.Large);
                link.Text = MeldanixLocalization.GetString(scenario[1]);
                link.Tag = specification;
                link.LinkClicked += new LinkLabelLinkClickedEventHandler(scenarioLink_LinkClicked);
                table.Controls.Add(link);

                SmartLabel description = new SmartLabel();
                description.AutoSize = true;
                description.Text = MeldanixLocalization.GetString(scenario[2]);
                table.Controls.Add(description);
            }
            Controls.Add(table);
        }

        private void scenarioLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The handler is attached only to the links built above, whose Tag is set to a
            // ScriptSpecification, so this cast holds.
            ScriptSpecification specification = (ScriptSpecification)((Control)sender).Tag;
            // Only the specification is passed; device and category node go as null.
            MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(specification, null, null));
        }
    }
}
