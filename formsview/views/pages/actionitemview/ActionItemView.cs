/*
 * Shows one category's scriptlets as expandable rows in a scrolling table, with links to expand or
 * collapse every row. The constructor asks the scriptlet loader to load the category and passes
 * LoadScriptlets as the completion callback. That callback sorts the scriptlets by descending
 * priority, adds an expander for each, and returns a facade through which later trigger changes
 * reach ScriptletTriggerChanged. When GAPIProvider is enabled, a registration transaction opened
 * in the constructor is closed at the end of LoadScriptlets, and each expander's element data
 * flows into the shared actionableElementHelper and elementContainer. Navigation requested before
 * loading finishes is queued and run by OnScriptletsLoaded.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

using PelviMex.Actions;
using PelviMex.GAPI;

using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.ui;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.externalinterfaces.gapi;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.loader;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.views.helpers;
using meldanix.views.pages.actionitemview;
using meldanix.views.panels;

using ScriptletCommon;

using AsapiCommon;

#endregion

namespace formsview.views.pages.actionitemview
{
	/// <summary>
	/// Summary description for ActionItemView.
	/// </summary>
	internal class ActionItemView : ElementPanel, meldanix.interfaces.ICachedPage
	{

		private DoubleBufferedTableLayoutPanel bodyLayout;
		private SmartLinkLabel expandLink;
		private SmartLabel seperator1;
		private SmartLinkLabel collapseLink;
		private DoubleBufferedPanel scrollingPanel;
		private DoubleBufferedTableLayoutPanel scriptletTable;
		private Category category;
		/// <summary>
		/// Returned to the loader by LoadScriptlets; its trigger callback is
		/// ScriptletTriggerChanged, so rows are added or removed when a scriptlet's trigger changes
		/// later.
		/// </summary>
		private TriggerChangeDisplayFacade thisFacade_;
		/// <summary>
		/// Set by OnScriptletsLoaded; NavigateToScriptlet acts at once when it is true and queues
		/// its work otherwise.
		/// </summary>
		private bool scriptletsLoaded = false;
		/// <summary>
		/// Set when loading finished while the page was hidden, so ShowPage runs the standard
		/// initialization instead of reregistering infos that were never set up.
		/// </summary>
		private bool skippedStandardElementInfoProviderInitialization = false;
		/// <summary>
		/// Guarded by locking the list itself; OnScriptletsLoaded drains and clears it.
		/// </summary>
		private List<ExecuteOperationDelegate> onScriptletsLoadedDelegates =
			new List<ExecuteOperationDelegate>();
		private System.ComponentModel.IContainer components = null;

		public static meldanix.interfaces.IPageFactory getPageFactory(Category cat)
		{
			return new ActionItemViewFactory(cat);
		}

		public ActionItemView(Category category) : base(true)
		{
			InitializeComponent();
			// The page stays hidden until ShowPage, and LoadScriptlets reads Visible to decide
			// whether to initialize GAPI infos now or defer them.
			Visible = false;

			Name = category.Name;

			expandLink.SmartFont = seperator1.SmartFont = collapseLink.SmartFont =
				new SmartFont(SmartFontSize.Small);
			expandLink.SmartColor = seperator1.SmartColor = collapseLink.SmartColor =
				Color.White;

			expandLink.Text = MeldanixLocalization.GetString("SystemInformation.expandAllDetails");
			expandLink.Action = new SubpageSimple(expandLink.Name, SubpageUpdates.Expanded, expandLink.Text);

			collapseLink.Text = MeldanixLocalization.GetString("SystemInformation.collapseAllDetails");
			collapseLink.Action = new SubpageSimple(collapseLink.Name, SubpageUpdates.Collapsed, collapseLink.Text);
			
			this.category = category;
			ActionItemRows.AddToTable(scriptletTable, category);

			// Must exist before LoadCategory is called, because LoadScriptlets returns it when it
			// completes.
			thisFacade_ = new TriggerChangeDisplayFacade(null, new TriggerValueChangeDelegate(ScriptletTriggerChanged));
			MainController.Instance.ScriptletLoader.LoadCategory(category, new OnCompleteDelegate(LoadScriptlets));

			base.Initialize(scrollingPanel, new ActionableElementHelper(new Control[] { expandLink, collapseLink },
				new List<List<IAction>>(new List<IAction>[] { new List<IAction>(new IAction[] { collapseLink.Action }) })));

			// Opens the page-level transaction that LoadScriptlets closes once every expander has
			// been added.
			if (GAPIProvider.IsEnabled)
				GAPIProvider.BeginRegistrationTransaction(this, "Constructor and LoadScriplets");
		}

		/// <summary>
		/// Only checks anything while a debugger is attached, and then breaks on an Id that appears
		/// more than once, a width of zero or less, or a point outside the expander. For example,
		/// with Ids [a, a], FindAll returns 2 for each entry, so it breaks twice.
		/// </summary>
		private void ValidateGapiDatas(List<GapiDataInterface> gapiDatas, ScriptletExpander expander)
		{
			foreach (GapiDataInterface gapiData in gapiDatas)
			{
				if (Debugger.IsAttached)
				{
					// Duplicates
					if (gapiDatas.FindAll(delegate(GapiDataInterface toCheck) {
						return toCheck.Id == gapiData.Id;
					}).Count != 1)
					{
						Debugger.Break();
					}

					// Invalid Width
					if (gapiData.Width <= 0)
					{
						Debugger.Break();
					}

					if (!expander.IsPointInBounds(new Point(gapiData.X, gapiData.Y)))
					{
						Debugger.Break();
					}
				}
			}
		}

		private void BeginScriptletElementsUpdate(ScriptletExpander expander)
		{
			GAPIProvider.BeginRegistrationTransaction(expander, "Scriplet Elements Should Update");
			// The flag makes sure exactly one matching End call closes this expander's
			// transaction.
			expander.UpdateNeedToEndRegistrationTransaction = true;
		}

		private void EndScriptletElementsUpdate(ScriptletExpander expander)
		{
			// The lock makes the check-and-clear atomic with the handlers, which test the flag and
			// begin under the same lock. When the flag is false, a call does nothing, so repeated
			// calls are harmless.
			lock (expander)
			{
				if (expander.UpdateNeedToEndRegistrationTransaction)
				{
					GAPIProvider.EndRegistrationTransaction(expander, "Scriplet Elements Should Update");
					expander.UpdateNeedToEndRegistrationTransaction = false;
				}
			}
		}

		private ScriptletDisplayer LoadScriptlets(List<ViewableScriptlet> scripts)
		{           
			// Comparing y to x gives descending priority: priorities 1, 5, 3 end up as 5, 3, 1.
			// List.Sort is not stable, so scriptlets with equal priority may swap places.
			scripts.Sort(delegate(ViewableScriptlet x, ViewableScriptlet y) {
				return (y.Scriptlet.Priority).CompareTo(x.Scriptlet.Priority);
			});

			foreach (ViewableScriptlet script in scripts)
			{
				ScriptletExpander expander = ScriptletExpander.AddToTable(scriptletTable, script, "LTTExpanderTemplate", new TriggerValueChangeDelegate(ScriptletTriggerChanged), this);
				
				if (GAPIProvider.IsEnabled)
				{
					// Wraps each element in a holder and replaces the expander's group, keyed by
					// its Name, with these holders. A transaction is begun only if none is already
					// open.
					expander.OnGapiDataUpdate += delegate(List<GapiDataInterface> scriptletElements) {
						if (this.Visible)
						{
							lock (expander)
							{
								if (!expander.UpdateNeedToEndRegistrationTransaction)
									BeginScriptletElementsUpdate(expander);
							}

							List<ScriptletElementHolder> holders = new List<ScriptletElementHolder>();
							foreach (GapiDataInterface gapiData in scriptletElements)
							{
								ScriptletElementHolder holder = new
									ScriptletElementHolder(gapiData, expander);
								holders.Add(holder);
							}

							lock (actionableElementHelper)
							{
								actionableElementHelper.ReplaceActionableElementsToGroup(expander.Name, holders, expander.GetType().FullName);
								elementContainer.UpdateElementInfos();
							}
						}
						// Runs even when the page is hidden, closing any transaction still open on
						// this expander.
						EndScriptletElementsUpdate(expander);
					};
					// Begins a transaction and starts a one-second timer. Its tick marshals
					// through MainController.Invoke, refreshes the infos if the page is visible,
					// and ends the transaction. Stop makes the timer fire only once. Nothing
					// happens if a transaction is already open.
					expander.Expanded += delegate(object sender, EventArgs e) {
						// This will cause the current scriptlet ScriptletElementInfo(s) to be overwritten with 
						// the same values.
						lock (expander)
						{
							if (!expander.UpdateNeedToEndRegistrationTransaction)
							{
								BeginScriptletElementsUpdate(expander);

								System.Windows.Forms.Timer updateTimer = new System.Windows.Forms.Timer();
								updateTimer.Interval = 1000;

								updateTimer.Tick += new EventHandler(delegate(object sender2, EventArgs e2) {
									MainController.Instance.Invoke(new ExecuteOperationDelegate(delegate() {
										if (this.Visible)
										{
											lock (actionableElementHelper)
											{
                                                elementContainer.UpdateElementInfos();
											}
										}
										EndScriptletElementsUpdate(expander);
									}));
									updateTimer.Stop();
								});

								updateTimer.Start();
							}
						}
					};
					// Drops the collapsed expander's element group and reregisters what remains.
					expander.Collapsed += delegate(object sender, EventArgs e) {
						elementContainer.RemoveElementInfoGroup(expander.Name);
						elementContainer.ReregisterElementInfos();
					};
				}

				// Expand-all, collapse-all, trigger removal and navigation all iterate this type
				// group, so every expander must join it.
				actionableElementHelper.AddActionableElementToTypeGroup(expander);
			}

			// Runs queued navigation only after every expander is in the group it searches.
			OnScriptletsLoaded();

			if (GAPIProvider.IsEnabled)
			{
				if (Visible)
				{
					StandardElementInfoProviderInitialization();
				}
				else
				{
					// While hidden, initialization is deferred to ShowPage through this flag.
					skippedStandardElementInfoProviderInitialization = true;
				}
				GAPIProvider.EndRegistrationTransaction(this, "Constructor and LoadScriplets");
			}
			double clock = StopWatchLogger.Clock();
			StopWatchLogger.NoteClock(StopWatchLogger.noteAIVPageLoadedForCat + Name, clock);
			return thisFacade_;
		}

		/// <summary>
		/// A true trigger converts the scriptlet and appends a new expander. A false trigger
		/// removes the first expander whose scriptlet with that name matches, taking it out of both
		/// the table and the helper.
		/// </summary>
		private void ScriptletTriggerChanged(Scriptlet script, bool newTrigger)
		{
			if (newTrigger)
			{
				ViewableScriptlet vs = ViewableScriptlet.CompleteScriptletConversion(script);

				ScriptletExpander expander = ScriptletExpander.AddToTable(scriptletTable, vs, "LTTExpanderTemplate", new TriggerValueChangeDelegate(ScriptletTriggerChanged), this);
				actionableElementHelper.AddActionableElementToTypeGroup(expander);
			}
			else
			{
				foreach(object o in 
					actionableElementHelper.GetActionableElementsInGroup(typeof(ScriptletExpander)))
				{
					ScriptletExpander expander = o as ScriptletExpander;

					if (expander.GetScriptlet(script.Name).Scriptlet.Name
						== script.Name)
					{
						ScriptletExpander.RemoveFromTable(expander, scriptletTable);
						actionableElementHelper.RemoveActionableElement(expander);
						break;
					}
				}
			}
		}

		#region ICachedPage Members

		/// <summary>
		/// Revokes the element infos before the page is hidden.
		/// </summary>
		public void HidePage()
		{
			if (GAPIProvider.IsEnabled)
				RevokeElementInfos();
			Visible = false;
		}

		public void ShowPage()
		{
			// Set before the GAPI work so that Visible checks in the handlers see the page as
			// shown.
			Visible = true;
			if (GAPIProvider.IsEnabled)
			{
				if (!skippedStandardElementInfoProviderInitialization)
				{
					ReregisterElementInfos();
				}
				else
				{
					StandardElementInfoProviderInitialization();
				}
			}
			double clock = StopWatchLogger.Clock();
			StopWatchLogger.NoteClock(StopWatchLogger.noteAIVPageShownForCat + Name, clock);
		}

		#endregion

		/// <summary>
		/// The links are white for the skins' dark page backgrounds; on a plain light one (the
		/// classic skin's) they take the body's colours, so that they can be read.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			// Climbs past ancestors that have no background image and are not fully opaque (alpha
			// below 255) to find the one that actually paints what lies behind the links.
			Control back = Parent;
			while (back != null && back.BackgroundImage == null && back.BackColor.A < 255)
				back = back.Parent;
			// The background counts as light only for a plain colour with brightness above 0.5. A
			// white BackColor, with brightness 1.0, is light. An image background or no ancestor
			// keeps the links white.
			bool light = back != null && back.BackgroundImage == null && back.BackColor.GetBrightness() > 0.5f;
			expandLink.SmartColor = collapseLink.SmartColor = light ? AppSetting.COLOR_CPANEL_BODY_LINKCOLOR.ColorValue : Color.White;
			seperator1.SmartColor = light ? AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue : Color.White;
		}

		#region Event handlers

		private void expandLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
		{
			// The using block disposes the transaction even if an expander throws while it is
			// being expanded.
			using (UpdateTransaction t = new UpdateTransaction(this, "expandAll"))
			{
				MainController.Instance.ActionManager.Execute(expandLink.Action);
				foreach(object o in 
					actionableElementHelper.GetActionableElementsInGroup(typeof(ScriptletExpander)))
				{
					(o as ScriptletExpander).IsExpanded = true;
				}
			}
		}

		private void collapseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
		{
			using (UpdateTransaction t = new UpdateTransaction(this, "collapseAll"))
			{
				MainController.Instance.ActionManager.Execute(collapseLink.Action);
				foreach(object o in 
					actionableElementHelper.GetActionableElementsInGroup(typeof(ScriptletExpander)))
				{
					(o as ScriptletExpander).IsExpanded = false;
				}
			}
		}

		#endregion

		private void OnScriptletsLoaded()
		{
			// Set before draining, so a NavigateToScriptlet call from this point on acts directly
			// instead of queueing into a list that has already been emptied.
			this.scriptletsLoaded = true;

			List<ExecuteOperationDelegate> copy = new List<ExecuteOperationDelegate>();
			lock (onScriptletsLoadedDelegates)
			{
				onScriptletsLoadedDelegates.ForEach(delegate(ExecuteOperationDelegate cur) {
					copy.Add(cur);
				});
				onScriptletsLoadedDelegates.Clear();
			}
			// The callbacks run outside the lock, so they cannot hold up other callers that queue
			// work while they run.
			copy.ForEach(delegate(ExecuteOperationDelegate cur) {
				cur();
			});
		}

		public void NavigateToScriptlet(string name)
		{
			// Expands the first expander whose scriptlet name matches. If nothing matches, nothing
			// happens.
			if (scriptletsLoaded)
			{
				foreach (object o in actionableElementHelper.GetActionableElementsInGroup(typeof(ScriptletExpander)))
				{
					ScriptletExpander expander = o as ScriptletExpander;

					if (expander.GetScriptlet(name).Scriptlet.Name == name)
					{
						expander.IsExpanded = true;
						break;
					}
				}
			}
			else
			{
				lock (onScriptletsLoadedDelegates)
				{
					onScriptletsLoadedDelegates.Add(delegate() {
						foreach (object o in actionableElementHelper.GetActionableElementsInGroup(typeof(ScriptletExpander)))
						{
							ScriptletExpander expander = o as ScriptletExpander;

							if (expander.GetScriptlet(name).Scriptlet.Name == name)
							{
								// The queued form waits until the expander's status has been set
								// before expanding it.
								expander.AddOnStatusSetDelegate(delegate() {
									expander.IsExpanded = true;
								});
								break;
							}
						}
					});
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.bodyLayout = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.expandLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.seperator1 = new meldanix.views.custom.controls.SmartLabel();
			this.collapseLink = new meldanix.views.custom.controls.SmartLinkLabel();
			this.scrollingPanel = new meldanix.views.custom.controls.DoubleBufferedPanel(this.components);
			this.scriptletTable = new meldanix.views.custom.controls.DoubleBufferedTableLayoutPanel(this.components);
			this.bodyLayout.SuspendLayout();
			this.scrollingPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// bodyLayout
			// 
			this.bodyLayout.ColumnCount = 3;
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.bodyLayout.Controls.Add(this.expandLink, 0, 0);
			this.bodyLayout.Controls.Add(this.seperator1, 1, 0);
			this.bodyLayout.Controls.Add(this.collapseLink, 2, 0);
			this.bodyLayout.Controls.Add(this.scrollingPanel, 0, 1);
			this.bodyLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bodyLayout.Location = new System.Drawing.Point(0, 0);
			this.bodyLayout.Name = "bodyLayout";
			this.bodyLayout.RowCount = 2;
			this.bodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.bodyLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.bodyLayout.Size = new System.Drawing.Size(498, 402);
			this.bodyLayout.TabIndex = 0;
			// 
			// expandLink
			// 
			this.expandLink.Action = null;
			this.expandLink.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.expandLink.ApplyDialogStyle = true;
			this.expandLink.AutoSize = true;
			this.expandLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.expandLink.Location = new System.Drawing.Point(343, 0);
			this.expandLink.Name = "expandLink";
			this.expandLink.Size = new System.Drawing.Size(62, 13);
			this.expandLink.TabIndex = 0;
			this.expandLink.TabStop = true;
			this.expandLink.Text = "expandLink";
			this.expandLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.expandLink_LinkClicked);
			// 
			// seperator1
			// 
			this.seperator1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.seperator1.ApplyDialogStyle = true;
			this.seperator1.AutoSize = true;
			this.seperator1.Location = new System.Drawing.Point(411, 0);
			this.seperator1.Name = "seperator1";
			this.seperator1.Size = new System.Drawing.Size(12, 13);
			this.seperator1.TabIndex = 1;
			this.seperator1.Text = "/";
			this.seperator1.UseMnemonic = false;
			// 
			// collapseLink
			// 
			this.collapseLink.Action = null;
			this.collapseLink.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.collapseLink.ApplyDialogStyle = true;
			this.collapseLink.AutoSize = true;
			this.collapseLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.collapseLink.Location = new System.Drawing.Point(429, 0);
			this.collapseLink.Name = "collapseLink";
			this.collapseLink.Size = new System.Drawing.Size(66, 13);
			this.collapseLink.TabIndex = 2;
			this.collapseLink.TabStop = true;
			this.collapseLink.Text = "collapseLink";
			this.collapseLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.collapseLink_LinkClicked);
			// 
			// scrollingPanel
			// 
			this.scrollingPanel.AutoScroll = true;
			this.bodyLayout.SetColumnSpan(this.scrollingPanel, 3);
			this.scrollingPanel.Controls.Add(this.scriptletTable);
			this.scrollingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollingPanel.Location = new System.Drawing.Point(3, 16);
			this.scrollingPanel.Name = "scrollingPanel";
			this.scrollingPanel.Size = new System.Drawing.Size(492, 383);
			this.scrollingPanel.TabIndex = 3;
			this.scrollingPanel.ThisThumbScroll = true;
			// 
			// scriptletTable
			// 
			this.scriptletTable.AutoSize = true;
			this.scriptletTable.ColumnCount = 1;
			this.scriptletTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.scriptletTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.scriptletTable.Location = new System.Drawing.Point(0, 0);
			this.scriptletTable.Name = "scriptletTable";
			this.scriptletTable.RowCount = 1;
			this.scriptletTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.scriptletTable.Size = new System.Drawing.Size(492, 0);
			this.scriptletTable.TabIndex = 0;
			// 
			// ActionItemView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.bodyLayout);
			this.Name = "ActionItemView";
			this.Size = new System.Drawing.Size(498, 402);
			this.bodyLayout.ResumeLayout(false);
			this.bodyLayout.PerformLayout();
			this.scrollingPanel.ResumeLayout(false);
			this.scrollingPanel.PerformLayout();
			this.ResumeLayout(false);

		}
	
		#endregion
	}

	internal class ActionItemViewFactory : meldanix.interfaces.IPageFactory
	{
		private meldanix.models.scriptlet.Category cat;

		public ActionItemViewFactory(meldanix.models.scriptlet.Category cat)
		{
			this.cat = cat;
		}

		#region IPageFactory Members

		/// <summary>
		/// Without an override, ToString gives the factory's full type name. Four categories add a
		/// suffix: Diagnostics gives
		/// "formsview.views.pages.actionitemview.ActionItemViewFactory_Diagnostics". Any other
		/// category gets the bare type name, so all such categories share one hash.
		/// </summary>
		public string getHash()
		{
			string hash = this.ToString();
			if (cat == Category.NewsAndInformation)
				hash += "_NewsAndInformation";
			else if (cat == Category.HealthActionItem)
				hash += "_SystemHealth";
			else if (cat == Category.SecurityActionItem)
				hash += "_Security";
			else if (cat == Category.Diagnostics)
				hash += "_Diagnostics";
			return hash;
		}

		public object getNewPage()
		{
			// Builds a fresh page on every call, which starts a new load of the category.
			return new ActionItemView(cat);
		}

		#endregion
	}
}
