/*
 * Builds a scrolling list of large clickable buttons from the categorizer's top-level nodes. The
 * constructor keeps only UI element nodes of three kinds: script links whose specification is
 * found and has enumerated tests, a script editor link, and a benchmarks action; every other node
 * is ignored. Each kept node becomes a bordered panel with an icon, title and description, placed
 * in the next row of the content table, with all parts sharing one click handler and one hover
 * effect. A trailing blank row, plus a minimum scroll size taken from the table's preferred size,
 * finishes the layout.
 */
using System;
using System.Windows.Forms;
using asapi;
using meldanix.models.script.conditionalscripts;
using meldanix.models.script;
using meldanix.models.categorizer;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.models.properties;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using formsview.views.pages.testing.scriptconfirmation;
using System.Drawing;

namespace formsview.views.pages.home.veldarex
{
    internal partial class VeldarexHomePage : UserControl
    {
        public VeldarexHomePage()
        {
            InitializeComponent();

            // Buttons appear in the order this list returns the nodes, one table row each.
            foreach (ICategoryNode node in CategorizerUtility.GetListOfTopLevelNodes())
            {
                if (node is UIElementNode)
                {
                    UIElementNode uinode = node as UIElementNode;
                    if (uinode.elementType() == "linkpanelscript")
                    {
                        ScriptSpecification ss = ScriptSpecificationCache.Instance.GetSpecificationByKey(uinode.key());
                        // A null specification, or one without enumerated tests, yields no button.
                        if (ss != null && ss.HasEnumeratedTests)
                            addScriptButton(uinode, setButtonClickMethod(ss));
                    }
                    else if (uinode.elementType() == "linkpanelscripteditor")
                    {
                        // Each click executes a new page action through the main controller's
                        // action manager.
                        addScriptButton(uinode, (a, b) => MainController.Instance.ActionManager.Execute(new ShowScriptEditorPage()));
                    }
                    else if (uinode.elementType() == "linkpanelaction" && uinode.elementData() == "benchmarks")
                    {
                        addScriptButton(uinode, (a, b) => MainController.Instance.ActionManager.Execute(new ShowBenchmarksPage()));
                    }
                }
            }

            //create a blank row at the end so all the actions start at the top at the buttons are nicely spaced
            contentPanel.RowCount += 1;
            contentPanel.RowStyles.Add(new RowStyle());

            // once everything is added, scroll panel THINKS it's autosized, but we should really just say the autoscrollminsize
            // is the size of the panel's preferred size
            scrollingPanel.AutoScrollMinSize = contentPanel.PreferredSize;
        }

        private void addScriptButton(UIElementNode uinode, EventHandler buttonClick)
        {
            BorderedImagePanel buttonPanel = new BorderedImagePanel();
            DoubleBufferedTableLayoutPanel table = new DoubleBufferedTableLayoutPanel();
            SmartLabel description = new SmartLabel();
            SmartLinkLabel title = new SmartLinkLabel();
            DynamicPictureBox icon = new DynamicPictureBox();
            // Both hover handlers act only on the icon: entering starts StartGrow and leaving
            // starts StartShrink. They are attached to all five parts because moving the pointer
            // onto a child raises the parent's MouseLeave.
            EventHandler gShrink = (a, b) => icon.StartGrow();
            EventHandler gGrow = (a, b) => icon.StartShrink();

            // The post-increment places the panel at the current RowCount and then grows it. The
            // designer starts with 1 row, so the first button goes in row 1, the second in row 2,
            // and row 0 stays empty.
            contentPanel.Controls.Add(buttonPanel, 0, contentPanel.RowCount++);
            contentPanel.RowStyles.Add(new RowStyle());

            //buttonPanel
            buttonPanel.AutoSize = true;
            buttonPanel.Controls.Add(table);
            buttonPanel.Cursor = Cursors.Hand;
            buttonPanel.Dock = DockStyle.Fill;
            buttonPanel.ImageSet = "tw_button";
            buttonPanel.Margin = new Padding(20);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.MouseEnter += gShrink;
            buttonPanel.MouseLeave += gGrow;
            // The same click handler goes on the panel, table, description and icon; the title
            // gets it through LinkClicked instead.
            buttonPanel.Click += buttonClick;

            //table
            table.AutoSize = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle());
            table.ColumnStyles.Add(new ColumnStyle());
            table.Controls.Add(description, 1, 1);
            // The icon sits in column 0 spanning both rows at 64x64, with the title above the
            // description in column 1.
            table.Controls.Add(icon, 0, 0);
            table.Controls.Add(title, 1, 0);
            table.Cursor = Cursors.Hand;
            table.Dock = DockStyle.Fill;
            table.Name = "table";
            table.RowCount = 2;
            table.RowStyles.Add(new RowStyle());
            table.RowStyles.Add(new RowStyle());
            table.MouseEnter += gShrink;
            table.MouseLeave += gGrow;
            table.Click += buttonClick;

            //description
            description.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            description.AutoSizeVertical = true;
            description.Cursor = Cursors.Hand;
            description.Name = "description";
            description.PostResizeParentLayout = true;
            description.Text = uinode.description();
            description.MouseEnter += gShrink;
            description.MouseLeave += gGrow;
            description.Click += buttonClick;

            //icon
            icon.Cursor = Cursors.Hand;
            // The image is looked up by the node's icon name through the 64-size getter.
            icon.Image = ImageManagerBase<Image, ImageManagerFactory>.GetImage64(uinode.icon());
            icon.Name = "icon";
            table.SetRowSpan(icon, 2);
            icon.Size = new System.Drawing.Size(64, 64);
            icon.MouseEnter += gShrink;
            icon.MouseLeave += gGrow;
            icon.Click += buttonClick;

            //title
            title.AutoSize = true;
            title.Name = "title";
            title.SmartFont = new SmartFont(SmartFontSize.Medium, SmartFontStyle.Bold);
            title.TabIndex = 2;
            title.TabStop = true;
            title.Text = uinode.title();
            title.MouseEnter += gShrink;
            title.MouseLeave += gGrow;
            setButtonClickMethodLinkHack(title, buttonClick);      //link(labels have a crazy ass way of doing mouse events, so it has to be special-ed sometimes)
        }

        /// <summary>
        /// The returned handler captures the specification. Each click builds a new
        /// ScriptSpecificationControl and wraps its script in a new UIScriptContainer for the
        /// running page, so clicks share no state.
        /// </summary>
        private static EventHandler setButtonClickMethod(ScriptSpecification ss)
        {
            EventHandler buttonClick = (a, b) =>
            {
                ScriptSpecificationControl scriptSpecSummary = new ScriptSpecificationControl(ss, null);
                MainController.Instance.ActionManager.Execute(new ShowScriptRunningPage(new UIScriptContainer(scriptSpecSummary.Script)));
            };
            return buttonClick;
        }

        /// <summary>
        /// Forwards the link click to the shared handler, passing the title as sender and
        /// EventArgs.Empty in place of the link event arguments.
        /// </summary>
        private static void setButtonClickMethodLinkHack(SmartLinkLabel title, EventHandler buttonClick)
        {
            title.LinkClicked += ((a, b) =>
            {
                buttonClick(title, EventArgs.Empty);
            });
        }
    }
}
