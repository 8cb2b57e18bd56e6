/*
 * Shows one category's child devices and subcategories as clickable icons in a horizontal slider,
 * and lets the user slide the page content up to reveal a panel of tools for that category. The
 * constructor builds one icon per displayable node and stores the node in the icon's Tag. The
 * shared click handler reads that Tag to choose between confirming a script run and opening a
 * nested device page. The show/hide button starts five parallel position animations that share one
 * progress handler. animationState, advanced by the button animation's finish event, gates further
 * clicks until the slide completes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using asapi;
using formsview.controllers.actions.pagenav;
using PelviMex.Actions;
using meldanix.controllers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.models.categorizer;
using meldanix.models.device;
using meldanix.models.properties;
using meldanix.models.script.conditionalscripts;
using meldanix.views.custom.controls;
using meldanix.views.custom.controls.iconslider;
using meldanix.views.custom.utilities;
using meldanix.models;

namespace formsview.views.pages.device.touch
{
    /// <summary>
    /// TouchInterface version of the device page after the proper tree
    /// node has been selected
    /// </summary>
    internal class TouchDevicePage : UserControl
    {
        private static readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(TouchDevicePage));

        /// <summary>
        /// Category whose top-level nodes fill the slider; it is also handed to the tools control
        /// the first time the tools are shown.
        /// </summary>
        private readonly CategoryNode category;
        /// <summary>
        /// Set once the tools control has been filled, so SetTools runs at most once per page
        /// however often the tools are toggled.
        /// </summary>
        private bool toolsSet;

        /// <summary>
        /// Pixels each animated control moves up when opening and back down when closing; the
        /// constructor overwrites this initial value with 179.
        /// </summary>
        private int ammountToMoveUpOnAnimation = 180;
        /// <summary>
        /// Starts CLOSED, so the first button click opens the tools.
        /// </summary>
        private AnimationStates animationState = AnimationStates.CLOSED;

        private IContainer components;
        private StaticIconSliderControl devicesSliderControl;
        private GlossyButton showHideToolsButton;
        private ToolsForCategoryControl toolsForCategoryControl1;
        private SmartLabel toolCoverPanel;
        private SmartLabel showHideToolsButtonCover;
        private SmartLabel titleLabel;

        /// <summary>
        /// CLOSED and OPEN are resting states that accept a click; GROWING and SHRINKING last while
        /// a slide runs, and a click then matches neither branch of the button handler and is
        /// ignored.
        /// </summary>
        public enum AnimationStates
        {
            GROWING,
            SHRINKING,
            CLOSED,
            OPEN
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="category">CategoryNode for the category to display</param>
        public TouchDevicePage(CategoryNode category)
        {
            this.InitializeComponent();

            this.category = category;
            // Title
            titleLabel.SmartFont = new meldanix.views.custom.utilities.SmartFont(meldanix.views.custom.utilities.SmartFontSize.MEDIUM);
            // Replaces the field's initial 180; with the button at Top 549 from the designer
            // layout, opening moves it to 549 - 179 = 370.
            ammountToMoveUpOnAnimation = 179;

            // tool
            showHideToolsButton.Text = MeldanixLocalization.GetString("AbstractDevicePage.showTools");
            showHideToolsButton.Image = ImageManager.GetImage24("arrow_up");

            titleLabel.Text = category.title();

            this.devicesSliderControl.LeftArrowImage = ImageManager.GetImage("jan\\nav_arrow_left_small");
            this.devicesSliderControl.RightArrowImage = ImageManager.GetImage("jan\\nav_arrow_right_small");
            this.devicesSliderControl.BackDropImage = ImageManager.GetImage("icon_channel_backdrop");

            // Get the list of CategoryNodes and DeviceNodes and add them as icons to the slider
            List<ICategoryNode> devicesAndCategoryNodes = CategorizerUtility.GetListOfTopLevelNodes(category);

            // Device nodes pass through their own filters in AddDeviceNode, category nodes are
            // added only when the categorizer allows them to be displayed, and nodes of any other
            // type are skipped.
            foreach (ICategoryNode node in devicesAndCategoryNodes)
            {
                // Add device nodes
                if (node is DeviceNode)
                {
                    DeviceNode d = node as DeviceNode;
                    AddDeviceNode(d);
                }
                else if (node is CategoryNode)
                {
                    // Add category nodes that are ok to display
                    CategoryNode c = node as CategoryNode;

                    if (CategorizerUtility.IsCategoryNodeOkToDisplay(c))
                    {
                        AddCategoryNode(c);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a slider icon for a subcategory, taking image, title and subtitle from the node
        /// and storing the node in Tag so the click handler can tell it apart from a device icon.
        /// </summary>
        private void AddCategoryNode(CategoryNode c)
        {
            StaticSlidingIcon icon = new StaticSlidingIcon();

            icon.Image = ImageManager.GetImage("jan\\" + c.icon());

            icon.Tag = c;

            icon.Title = c.name();
            icon.SubTitle = c.description();
            icon.OnIconClicked += OnDeviceIconClicked;

            this.devicesSliderControl.AddStaticSlidingIcon(icon);
        }

        /// <summary>
        /// Generates the icon to be displayed for a DeviceNode
        /// </summary>
        /// <param name="deviceNode">device node</param>
        private void AddDeviceNode(DeviceNode deviceNode)
        {
            // Devices rejected by this filter get no icon at all, rather than a disabled one.
            if (!UtilIncludeDeviceNodeHacks.IncludeDeviceNode(deviceNode))
            {
                return;
            }

            Test firstTest = deviceNode.device().firstTest();
            DeviceState devState = deviceNode.device().deviceState();

            ScriptSpecification specification = meldanix.models.script.conditionalscripts.ScriptSpecificationCache.Instance.GetSpecificationByDevice(deviceNode.device());
            // An icon is made only when the device has a first test or its state compares as not
            // equal to FUNCTIONAL; otherwise the device is left out of the slider.
            if (firstTest != null || devState.operatorNotEquals(DeviceState.FUNCTIONAL()))
            {
                StaticSlidingIcon icon = new StaticSlidingIcon();

                icon.Image = ImageManager.GetImage("jan\\" + deviceNode.device().deviceType().iconName());

                // OVERRIDE IF SPECIFICATION ICON
                if (specification != null && specification.IconName != null)
                {
                    // A script specification with an icon name wins over the device type's icon; a
                    // specification without one leaves the type icon in place.
                    icon.Image = ImageManager.GetImage("jan\\" + specification.IconName);
                }

                icon.Tag = deviceNode;

                icon.Title = deviceNode.device().description();
                icon.SubTitle = deviceNode.device().name();
                icon.OnIconClicked += OnDeviceIconClicked;

                // The icon is still shown when tests cannot run, but it is marked disabled, with
                // the device status given as the reason.
                icon.Disabled = !DeviceUtility.CanRunTests(deviceNode.device());
                icon.DisabledReason = DeviceUtility.DeviceStatus(deviceNode.device());

                this.devicesSliderControl.AddStaticSlidingIcon(icon);
            }
        }

        /// <summary>
        /// Shared by device and subcategory icons; the node stored in the icon's Tag decides what
        /// happens. A device opens a confirmation page for its cached specification if one exists,
        /// or else for its own script. A subcategory with an explicit script also opens a
        /// confirmation page, while one without a script opens a nested device page for that
        /// subcategory.
        /// </summary>
        private void OnDeviceIconClicked(object source, StaticSlidingIconEventArgs args)
        {
            StaticSlidingIcon sourceIcon = (StaticSlidingIcon)source;

            if (sourceIcon.Tag is DeviceNode)
            {
                DeviceNode deviceNode = (DeviceNode)sourceIcon.Tag;
                IAction action;
                
                ScriptSpecification specification = meldanix.models.script.conditionalscripts.ScriptSpecificationCache.Instance.GetSpecificationByDevice(deviceNode.device());

                if (specification != null)
                {
                    action = new ShowScriptConfirmationPage(specification, deviceNode.device(), null);
                }
                else
                {
                    Script script = deviceNode.script();
                    //we need to name the script so that it can get the right images for the logs
                    script.setDescription(deviceNode.device().name());

                    action = new ShowScriptConfirmationPage(script, deviceNode.device(), null);
                }

                MainController.Instance.ActionManager.Execute(action);
            }
            else if (sourceIcon.Tag is CategoryNode)
            {
                CategoryNode categoryNode = (CategoryNode)sourceIcon.Tag;

                if (categoryNode.hasExplicitScript())
                {
                    // An empty description marks a plain script, which is named after the category
                    // and confirmed directly. A non-empty description is used as the key of a
                    // cached specification, and that specification is confirmed instead of the
                    // script.
                    if (categoryNode.script().description() == "")
                    {
                        Script script = categoryNode.script();
                        script.setDescription(categoryNode.description());

                        MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(script, null, categoryNode));
                    }
                    else
                    {
                        ScriptSpecification specification = meldanix.models.script.conditionalscripts.ScriptSpecificationCache.Instance.GetSpecificationByKey(categoryNode.script().description());
                        MainController.Instance.ActionManager.Execute(new ShowScriptConfirmationPage(specification, null, categoryNode));
                    }
                }
                else
                {
                    MainController.Instance.ActionManager.Execute(new ShowDevicePage(categoryNode));
                }
            }
        }


        /// <summary>
        /// Fills the tools control on the first click only, then starts a slide in the direction
        /// given by animationState. Each of the five moving controls gets its own animation from
        /// its current Top to Top minus (opening) or plus (closing) the move amount. Only the
        /// button's animation reports completion, so the state switches once per slide.
        /// </summary>
        private void glossyButton1_Click(object sender, EventArgs e)
        {
            if (!this.toolsSet)
            {
                this.toolsForCategoryControl1.SetTools(this.category);
                this.toolsSet = true;
            }

            if (this.animationState == AnimationStates.CLOSED)
            {
                //This does everything for us! 
                AnimationUtility animation = AnimationUtility.StepBasedAnimationUtility(this.showHideToolsButton.Top, this.showHideToolsButton.Top - this.ammountToMoveUpOnAnimation, 10, 10);
                animation.Tag = showHideToolsButton;
                animation.AnimationProgress += aUtil_AnimationProgress;
                animation.AnimationFinished += aUtil_AnimationFinished;


                AnimationUtility cover = AnimationUtility.StepBasedAnimationUtility(this.showHideToolsButtonCover.Top, this.showHideToolsButtonCover.Top - this.ammountToMoveUpOnAnimation, 10, 10);
                cover.Tag = showHideToolsButtonCover;
                cover.AnimationProgress += aUtil_AnimationProgress;

                AnimationUtility icons = AnimationUtility.StepBasedAnimationUtility(this.devicesSliderControl.Top, this.devicesSliderControl.Top - this.ammountToMoveUpOnAnimation, 10, 10);
                icons.Tag = devicesSliderControl;
                icons.AnimationProgress += aUtil_AnimationProgress;

                // With the designer layout, this cover panel lies over the tools control at the
                // same place and size. Moving it from Top 413 to 234 leaves it ending at 419,
                // which uncovers all but the top 6 pixels of the tools control; the tools control
                // itself never moves.
                AnimationUtility toolCoverPanelAnimation = AnimationUtility.StepBasedAnimationUtility(this.toolCoverPanel.Top, this.toolCoverPanel.Top - this.ammountToMoveUpOnAnimation, 10, 10);
                toolCoverPanelAnimation.Tag = toolCoverPanel;
                toolCoverPanelAnimation.AnimationProgress += aUtil_AnimationProgress;

                AnimationUtility titleLabelAnimation = AnimationUtility.StepBasedAnimationUtility(this.titleLabel.Top, this.titleLabel.Top - this.ammountToMoveUpOnAnimation, 10, 10);
                titleLabelAnimation.Tag = titleLabel;
                titleLabelAnimation.AnimationProgress += aUtil_AnimationProgress;

                // Slide everything up at the same time
                animation.Start();
                cover.Start();
                icons.Start();
                toolCoverPanelAnimation.Start();
                titleLabelAnimation.Start();

                // Set after starting, so clicks during the slide are ignored until
                // aUtil_AnimationFinished marks the page OPEN.
                this.animationState = AnimationStates.GROWING;
            }
            else if (this.animationState == AnimationStates.OPEN)
            {
                // Reverses the opening slide from each control's current Top; with no resize in
                // between, every control returns to where it started.
                AnimationUtility animation = AnimationUtility.StepBasedAnimationUtility(this.showHideToolsButton.Top, this.showHideToolsButton.Top + this.ammountToMoveUpOnAnimation, 10, 10);
                animation.Tag = showHideToolsButton;
                animation.AnimationProgress += aUtil_AnimationProgress;
                animation.AnimationFinished += aUtil_AnimationFinished;


                AnimationUtility cover = AnimationUtility.StepBasedAnimationUtility(this.showHideToolsButtonCover.Top, this.showHideToolsButtonCover.Top + this.ammountToMoveUpOnAnimation, 10, 10);
                cover.Tag = showHideToolsButtonCover;
                cover.AnimationProgress += aUtil_AnimationProgress;

                AnimationUtility icons = AnimationUtility.StepBasedAnimationUtility(this.devicesSliderControl.Top, this.devicesSliderControl.Top + this.ammountToMoveUpOnAnimation, 10, 10);
                icons.Tag = devicesSliderControl;
                icons.AnimationProgress += aUtil_AnimationProgress;

                AnimationUtility toolCoverPanelAnimation = AnimationUtility.StepBasedAnimationUtility(this.toolCoverPanel.Top, this.toolCoverPanel.Top + this.ammountToMoveUpOnAnimation, 10, 10);
                toolCoverPanelAnimation.Tag = toolCoverPanel;
                toolCoverPanelAnimation.AnimationProgress += aUtil_AnimationProgress;

                AnimationUtility titleLabelAnimation = AnimationUtility.StepBasedAnimationUtility(this.titleLabel.Top, this.titleLabel.Top + this.ammountToMoveUpOnAnimation, 10, 10);
                titleLabelAnimation.Tag = titleLabel;
                titleLabelAnimation.AnimationProgress += aUtil_AnimationProgress;


                // Slide everything down at the same time
                animation.Start();
                cover.Start();
                icons.Start();
                toolCoverPanelAnimation.Start();
                titleLabelAnimation.Start();

                // Clicks are ignored from here until the button animation finishes and the page
                // becomes CLOSED.
                this.animationState = AnimationStates.SHRINKING;
            }
        }


        /// <summary>
        /// Runs when the button's animation ends, since only that animation subscribes. It
        /// completes the pending transition: GROWING becomes OPEN with the hide label and down
        /// arrow, and SHRINKING becomes CLOSED with the show label and up arrow. A sender whose Tag
        /// is not a control changes nothing.
        /// </summary>
        private void aUtil_AnimationFinished(object sender)
        {
            Control control = ((AnimationUtility)sender).Tag as Control;

            if (control != null)
            {
                if (animationState == AnimationStates.GROWING)
                {
                    this.showHideToolsButton.Text = MeldanixLocalization.GetString("AbstractDevicePage.hideTools");
                    this.showHideToolsButton.Image = ImageManager.GetImage24("arrow_down");

                    this.animationState = AnimationStates.OPEN;
                }
                else if (animationState == AnimationStates.SHRINKING)
                {
                    this.showHideToolsButton.Text = MeldanixLocalization.GetString("AbstractDevicePage.showTools");
                    this.showHideToolsButton.Image = ImageManager.GetImage24("arrow_up");

                    this.animationState = AnimationStates.CLOSED;
                }
            }
        }

        /// <summary>
        /// Moves the control stored in the animation's Tag to the reported position, truncating
        /// toward zero, so 452.7 becomes 452.
        /// </summary>
        private void aUtil_AnimationProgress(object sender, double value)
        {
            Control control = ((AnimationUtility)sender).Tag as Control;

            if (control != null)
            {
                control.Top = (int)value;
            }
        }

        /// <summary>
        /// The slider is loaded on the first client size change only, after the constructor has
        /// added all icons to it; later resizes do nothing here.
        /// </summary>
        bool loaded = false;
        private void TouchDevicePage_ClientSizeChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                this.devicesSliderControl.Load();
                this.loaded = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls added earlier sit in front, so the cover panel, added before the tools control
        /// at the same location and size, hides the tools until the slide moves the cover up.
        /// </summary>
        private void InitializeComponent()
        {
            this.titleLabel = new SmartLabel();
            this.showHideToolsButtonCover = new SmartLabel();
            this.showHideToolsButton = new GlossyButton();
            this.devicesSliderControl = new StaticIconSliderControl();
            this.toolCoverPanel = new SmartLabel();
            this.toolsForCategoryControl1 = new ToolsForCategoryControl();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.titleLabel.Antialiased = true;
            this.titleLabel.AutoSizeVertical = true;
            this.titleLabel.Location = new Point(0, 270);
            this.titleLabel.Margin = new Padding(0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(800, 24);
            this.titleLabel.TabIndex = 8;
            this.titleLabel.Text = "titleLabel";
            this.titleLabel.TextAlign = ContentAlignment.TopCenter;
            this.titleLabel.TitleStyle = false;
            this.titleLabel.ToolTipText = "";
            // 
            // showHideToolsButtonCover
            // 
            this.showHideToolsButtonCover.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.showHideToolsButtonCover.Location = new Point(327, 598);
            this.showHideToolsButtonCover.Name = "showHideToolsButtonCover";
            this.showHideToolsButtonCover.Size = new Size(146, 12);
            this.showHideToolsButtonCover.TabIndex = 7;
            this.showHideToolsButtonCover.TitleStyle = false;
            this.showHideToolsButtonCover.ToolTipText = "";
            this.showHideToolsButtonCover.Visible = false;
            // 
            // showHideToolsButton
            // 
            this.showHideToolsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.showHideToolsButton.ImageAlign = ContentAlignment.MiddleRight;
            this.showHideToolsButton.Location = new Point(327, 549);
            this.showHideToolsButton.Name = "showHideToolsButton";
            this.showHideToolsButton.Size = new Size(146, 61);
            this.showHideToolsButton.TabIndex = 4;
            this.showHideToolsButton.Text = "Show Tools";
            this.showHideToolsButton.TextAlign = ContentAlignment.MiddleLeft;
            this.showHideToolsButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.showHideToolsButton.ToolTipText = "";
            this.showHideToolsButton.Click += new EventHandler(this.glossyButton1_Click);
            // 
            // devicesSliderControl
            // 
            this.devicesSliderControl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.devicesSliderControl.BackColor = Color.Transparent;
            this.devicesSliderControl.BackDropImage = null;
            this.devicesSliderControl.LeftArrowImage = null;
            this.devicesSliderControl.Location = new Point(20, 290);
            this.devicesSliderControl.Name = "devicesSliderControl";
            this.devicesSliderControl.RightArrowImage = null;
            this.devicesSliderControl.Size = new Size(760, 250);
            this.devicesSliderControl.TabIndex = 1;
            this.devicesSliderControl.Text = "iconSliderControl1";
            // 
            // toolCoverPanel
            // 
            this.toolCoverPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.toolCoverPanel.Location = new Point(3, 413);
            this.toolCoverPanel.Margin = new Padding(3);
            this.toolCoverPanel.Name = "toolCoverPanel";
            this.toolCoverPanel.Size = new Size(797, 185);
            this.toolCoverPanel.TabIndex = 6;
            this.toolCoverPanel.TitleStyle = false;
            this.toolCoverPanel.ToolTipText = "";
            // 
            // toolsForCategoryControl1
            // 
            this.toolsForCategoryControl1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.toolsForCategoryControl1.AutoSize = true;
            this.toolsForCategoryControl1.BackColor = Color.Transparent;
            this.toolsForCategoryControl1.Location = new Point(3, 413);
            this.toolsForCategoryControl1.Name = "toolsForCategoryControl1";
            this.toolsForCategoryControl1.Size = new Size(797, 185);
            this.toolsForCategoryControl1.TabIndex = 5;
            // 
            // TouchDevicePage
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.showHideToolsButtonCover);
            this.Controls.Add(this.showHideToolsButton);
            this.Controls.Add(this.devicesSliderControl);
            this.Controls.Add(this.toolCoverPanel);
            this.Controls.Add(this.toolsForCategoryControl1);
            this.DoubleBuffered = true;
            this.Name = "TouchDevicePage";
            this.Size = new Size(800, 600);
            this.ClientSizeChanged += new EventHandler(this.TouchDevicePage_ClientSizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
