/*
 * Builds a Windows Forms panel showing one category's icon, title and a wrapped row of links to
 * its device types and subcategories. The constructor lays out the child controls, copies the
 * node's name, description and icon, then fills the link row once through DrawLinks. Each link's
 * Tag records what it opens, and CategoryItemClicked turns that into a ShowDevicePage action run
 * by the main controller's action manager. Clicking the icon or title opens the panel's own node
 * instead, and hovering either animates the icon.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using asapi;
using meldanix.controllers;
using formsview.controllers.actions.pagenav;
using meldanix.helpers.externalinterfaces;
using meldanix.models.categorizer;
using meldanix.models.constants;
using meldanix.models.properties;
using meldanix.models.utilities;
using meldanix.views.custom.styles;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.helpers.Utilities;
using PelviMex.Actions;

namespace formsview.views.custom.controls
{
	/// <summary>
	/// Lists one category's testable device types and displayable subcategories as links, all built
	/// once in the constructor.
	/// </summary>
	internal class GroupCategory : UserControl
	{
		private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(GroupCategory));
		private string name;
		private string tipText;
		private string iconName;
		private CategoryNode parentNode;
		private System.ComponentModel.IContainer components;
		private SmartLinkLabel categoryName;
		private FlowLayoutPanel categoryItemHolder;
		private DoubleBufferedTableLayoutPanel tableLayoutPanel1;
		private DynamicPictureBox groupImage;
        /// <summary>
        /// Collects every link built in DrawLinks so they can be sorted as a group before any is
        /// added to the holder.
        /// </summary>
        private List<SmartLinkLabel> links = new List<SmartLinkLabel>();
		/// <summary>
		/// Localized type descriptions already given a link; DrawLinks checks it to drop repeats.
		/// </summary>
		private List<string> capabilities = new List<string>();

		public GroupCategory(CategoryNode node)
			: base()
		{
			// Must run before DrawLinks, which writes to groupImage, categoryName and
			// categoryItemHolder; those fields are only created here.
			InitializeComponent();
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			name = ((ICategoryNode)node).name();
			tipText = ((ICategoryNode)node).description();
			iconName = ((ICategoryNode)node).icon();
			parentNode = node;

			DrawLinks(node);
		}

		/// <summary>
		/// Builds the link list from the node's top-level children, fills the icon and title, then
		/// puts either a header and the sorted links, or a cannot-run label, into the holder.
		/// </summary>
		private void DrawLinks(CategoryNode node)
		{
			List<ICategoryNode> childrenToShow = CategorizerUtility.GetListOfTopLevelNodes(node);

			foreach (ICategoryNode child in childrenToShow)
			{
				if (child is DeviceNode)
				{
					DeviceNode deviceNode = child as DeviceNode;
					// Devices without a first test are skipped, and only the first device of each
					// localized type description gets a link, so two devices of one type share a
					// single link.
					if ((deviceNode.device().firstTest() != null) &&
						(!(capabilities.Contains(deviceNode.device().deviceType().localizedDescription()))) &&
						UtilIncludeDeviceNodeHacks.IncludeDeviceNode(deviceNode))
					{
						DeviceCapability capability = deviceNode.device().deviceType();
						capabilities.Add(capability.localizedDescription());
						SmartLinkLabel deviceNameLink = new SmartLinkLabel();
						deviceNameLink.AutoSize = true;
						deviceNameLink.Text = deviceNode.device().deviceType().localizedDescription();
						// CategoryItemClicked reads this Tag back to pick which page to show.
						deviceNameLink.Tag = deviceNode.device().deviceType();
						deviceNameLink.LinkClicked += CategoryItemClicked;
						links.Add(deviceNameLink);
					}
				}
				else if (child is CategoryNode)
				{
					CategoryNode childCategoryNode = child as CategoryNode;
					// Subcategories the categorizer rejects get no link and are not counted, so a
					// category holding only such children shows the cannot-run label.
					if (CategorizerUtility.IsCategoryNodeOkToDisplay(childCategoryNode))
					{
						SmartLinkLabel subcategoryLink = new SmartLinkLabel();
						subcategoryLink.AutoSize = true;
						subcategoryLink.Text = ((ICategoryNode)childCategoryNode).name();
						subcategoryLink.Tag = childCategoryNode;
						subcategoryLink.LinkClicked += CategoryItemClicked;
						links.Add(subcategoryLink);
					}
					
				}
            }

			groupImage.Image = ImageManager.GetImage64(iconName);
			groupImage.ToolTipText = tipText;
			categoryName.Text = name;
			categoryName.ToolTipText = tipText;
			categoryName.TitleStyle = true;

			// Sorting happens before separators are appended, so the order follows the bare
			// labels, compared culture-sensitively by string.Compare.
			links.Sort(new LinkLabelComparerByText());
			if (links.Count > 0)
			{
				string testYourText = MeldanixLocalization.GetString("testYour");
                // The spaced form is replaced first; otherwise " {0}" would become "  :" with two
                // spaces. Either form ends as " :".
                testYourText = testYourText.Replace(" {0}", " :");
                testYourText = testYourText.Replace("{0}", " :");
                SmartLabel testYourLabel = new SmartLabel();
				testYourLabel.AutoSize = true;
				testYourLabel.Text = testYourText;
				categoryItemHolder.Controls.Add(testYourLabel);
            }
			for (int i = 0; i < links.Count; i++)
			{
				SmartLinkLabel link = links[i];
				link.Margin = new Padding(0);
				categoryItemHolder.Controls.Add(link);
				// The link area is read before the separator is appended and written back after
				// it, so the range stays what it was before the separator was added.
				LinkArea newLinkArea = link.LinkArea;
				// For three sorted links A, B and C the texts become "A ,", "B ," and "C ", so
				// commas come only between items.
				link.Text += (i != (links.Count - 1)) ? " ," : " ";
				link.LinkArea = newLinkArea;
            }
			// With no links, neither the header label nor any separator is added; a single
			// cannot-run label is shown instead.
			if (links.Count == 0)
			{
					SmartLabel cannottestLabel = new SmartLabel();
					cannottestLabel.Text = MeldanixLocalization.GetString("TestConfirmationPage.CannotRun");
					categoryItemHolder.Controls.Add(cannottestLabel);
            }
        }
        protected void CategoryItemClicked(object source, LinkLabelLinkClickedEventArgs e)
		{
            // Only links built in DrawLinks have this handler attached, so the source is one of
            // those labels.
            SmartLinkLabel link = source as SmartLinkLabel;
			// The tag will either be a DeviceCapability representing the device tests
			// or a CategoryNode representing the subcategory
			if (link.Tag is DeviceCapability)
			{
                // Device links pass their DeviceCapability, and subcategory links pass their
                // CategoryNode, to different ShowDevicePage overloads.
                MainController.Instance.ActionManager.Execute((IAction)new ShowDevicePage(link.Tag as DeviceCapability));
			}
			else if (link.Tag is CategoryNode)
			{
                MainController.Instance.ActionManager.Execute((IAction)new ShowDevicePage(link.Tag as CategoryNode));
			}
		}

        #region actions for group images

		/// <summary>
		/// Clicking the icon or the title opens the page of this panel's own category node.
		/// </summary>
		private void category_Click(object sender, EventArgs e)
		{
            MainController.Instance.ActionManager.Execute((IAction)new ShowDevicePage(parentNode));
		}

		/// <summary>
		/// Also wired to the title, so hovering either the title or the icon grows the icon.
		/// </summary>
		private void groupImage_MouseEnter(object sender, EventArgs e)
		{
            groupImage.StartGrow();
		}

		private void groupImage_MouseLeave(object sender, EventArgs e)
		{
            groupImage.StartShrink();
		}

        #endregion

		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit Dispose, not from the finalizer path
			// where disposing is false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a two-column table: the 64-pixel icon spans both rows of column 0, the title
		/// sits in row 0 of column 1, and the link holder fills row 1 below it. The holder's
		/// 600-pixel maximum width makes long link rows wrap onto new lines. Both the icon and the
		/// title share the click and hover handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.categoryName = new SmartLinkLabel();
			this.categoryItemHolder = new FlowLayoutPanel();
			this.tableLayoutPanel1 = new DoubleBufferedTableLayoutPanel();
			this.groupImage = new DynamicPictureBox();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// categoryName
			// 
			this.categoryName.AutoSize = true;
			this.categoryName.LinkBehavior = LinkBehavior.HoverUnderline;
			this.categoryName.Location = new Point(73, 0);
			this.categoryName.Name = "categoryName";
			this.categoryName.Size = new Size(145, 24);
			this.categoryName.SmartFont = new SmartFont(SmartFontSize.Large, SmartFontStyle.Bold);
			this.categoryName.TabIndex = 0;
			this.categoryName.TabStop = true;
			this.categoryName.Text = "categoryName";
			this.categoryName.ToolTipText = "";
			this.categoryName.MouseLeave += new EventHandler(this.groupImage_MouseLeave);
			this.categoryName.Click += new EventHandler(this.category_Click);
			this.categoryName.MouseEnter += new EventHandler(this.groupImage_MouseEnter);
			// 
			// categoryItemHolder
			// 
			this.categoryItemHolder.AutoSize = true;
			this.categoryItemHolder.Dock = DockStyle.Fill;
			this.categoryItemHolder.Location = new Point(73, 34);
			this.categoryItemHolder.Margin = new Padding(3, 10, 3, 3);
			this.categoryItemHolder.MaximumSize = new Size(600, 0);
			this.categoryItemHolder.Name = "categoryItemHolder";
			this.categoryItemHolder.Size = new Size(189, 33);
			this.categoryItemHolder.TabIndex = 0;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.categoryItemHolder, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.categoryName, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.groupImage, 0, 0);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new Size(265, 70);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// groupImage
			// 
			this.groupImage.AnimationInterval = 25;
			this.groupImage.BackColor = Color.Transparent;
			this.groupImage.Cursor = Cursors.Hand;
			this.groupImage.Image = null;
			this.groupImage.Location = new Point(3, 3);
			this.groupImage.Name = "groupImage";
			this.groupImage.PercentageFinal = 100D;
			this.groupImage.PercentageInitial = 75D;
			this.groupImage.PictureAlignment = PictureAlignments.Center;
			this.tableLayoutPanel1.SetRowSpan(this.groupImage, 2);
			this.groupImage.Size = new Size(64, 64);
			this.groupImage.TabIndex = 1;
			this.groupImage.Text = "dynamicPictureBox1";
			this.groupImage.TimeToFinishAnimation = 0.2;
			this.groupImage.ToolTipText = "";
			this.groupImage.MouseLeave += new EventHandler(this.groupImage_MouseLeave);
			this.groupImage.Click += new EventHandler(this.category_Click);
			this.groupImage.MouseEnter += new EventHandler(this.groupImage_MouseEnter);
			// 
			// GroupCategory
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.AutoSize = true;
			this.Controls.Add(this.tableLayoutPanel1);
			this.DoubleBuffered = true;
			this.Name = "GroupCategory";
			this.Size = new Size(265, 70);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Sorts on Text as it stands when called; DrawLinks sorts before adding separators, so the
		/// bare labels are compared.
		/// </summary>
		private class LinkLabelComparerByText : IComparer<SmartLinkLabel>
		{
			public int Compare(SmartLinkLabel x, SmartLinkLabel y)
			{
				return string.Compare(x.Text, y.Text);
			}
		}
    }
}
