using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using meldanix;
using meldanix.controllers;
using meldanix.controllers.telrivo;

using meldanix.helpers.alert;
using meldanix.helpers.commands;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;

using meldanix.models.messages;
using meldanix.models.scriptlet.controller;
using meldanix.models.properties;

using meldanix.models.scriptlet;

namespace formsview.views.pages.home.lttlite
{
    /// <summary>
    /// Summary description for HomePage.
    /// </summary>
    internal class LttLiteHomePage : UserControl, ICachedPage
    {
        // Constants

        private class HomePageConstants
        {
            // quick access to some of our constants
            public static string ValueCategoryId = "evritra_value";
            /// <summary>
            /// This tab shows the summary panel instead of the coverflow, and it counts every new
            /// message.
            /// </summary>
            public static string MessagesCategoryId = "messages";

            // declared here for convenience and performance - no need to call getters repeatedly
            public static int ElementHeight = GetElementHeight();
            public static int ElementWidth = GetElementWidth();

            private static int GetElementHeight()
            {
                // A setting of zero or less falls back to 277.
                int ElementHeight = AppSetting.HOMEPAGE_ELEMENT_HEIGHT.IntValue;
                if (ElementHeight <= 0)
                {                    
                    ElementHeight = 277;
                }

                return ElementHeight;
            }

            private static int GetElementWidth()
            {
                // A setting of zero or less falls back to 453.
                int ElementWidth = AppSetting.HOMEPAGE_ELEMENT_WIDTH.IntValue;
                if (ElementWidth <= 0)
                {                    
                    ElementWidth = 453;
                }

                return ElementWidth;
            }
        }
        // Factory method

        public static IPageFactory getPageFactory()
        {
            return new LttLiteHomePageFactory();
        }
 
        // Members

        /// <summary>
        /// Stores lists of renderes that persist for the life of the home page. Keys are
        /// category ids, values are lists of message renderers for that category.
        /// Null values indicate categories which have not been loaded yet.
        /// </summary>
        Dictionary<string, List<HomePageMessageRenderer>> renderers;
        /// <summary>
        /// Stores any alert panels that are currently visible, and the alert state is tracked
        /// </summary>
        Dictionary<string, IAlertPanel> alertPanels;
        HomePageWelcomePanel welcomePanel;

        /// <summary>
        /// Keeps track of the number of slides currently showing in the summary list.
        /// </summary>
        int currentNumberOfSlides = 0;
        /// <summary>
        /// When a new category is loaded, this counter keeps track of how many of the slides
        /// have been rendered as html in the local temp directory.
        /// </summary>
        int numberOfRenderedSlides = 0;
        /// <summary>
        /// Slide to select after the next full render, or -1 for the middle slide.
        /// </summary>
        int firstRunIndex = -1;

        /// <summary>
        /// Names that AlreadyAdded has approved but that are not yet in a renderer list. Access is
        /// locked on the list itself.
        /// </summary>
        List<string> newMessageQueue = new List<string>();

        private System.ComponentModel.IContainer components;
        private LttLiteCategoryBar categoryBar;
        private formsview.views.custom.controls.webbrowser.WebBrowserCoverflow coverFlow;
        private HomePageSummaryPanel summaryPanel;
        /// <summary>
        /// How much smaller than the page its anchors keep the summary panel. Mono lays out no
        /// hidden anchored control, so the panel takes this size again when it is shown.
        /// </summary>
        private Size summaryPanelInset;

        // Construct/dispose

        string lastSelectedCategory = ""; //this is used to make sure we dont reload the same tab

        public LttLiteHomePage()
        {
            InitializeComponent();
            summaryPanelInset = ClientSize - summaryPanel.Size;

            renderers = new Dictionary<string, List<HomePageMessageRenderer>>();
            alertPanels = new Dictionary<string, IAlertPanel>();

            // The callbacks re-run tab setup only when the loaded category is the selected one.
            MessageCollection.Instance.
                LoadCategory(Category.Value, delegate { OnCategoryLoaded(Category.Value); });
            MessageCollection.Instance.
                LoadCategory(Category.Accessories, delegate { OnCategoryLoaded(Category.Accessories); });

            categoryBar.InitalizeCategories();

            foreach (Pair<string, string> pair in categoryBar.Categories)
            {
                renderers.Add(pair.first, null); //init while its all on the same thread to prevent race conditrions
            }

            categoryBar.SelectionChanged += new EventHandler(OnTabChanged);
            categoryBar.LeftArrowClicked += delegate(object a, EventArgs b) { ArrowClicked(true); };
            categoryBar.RightArrowClicked += delegate(object a, EventArgs b) { ArrowClicked(false); };

            welcomePanel = new HomePageWelcomePanel(HomePageConstants.ElementWidth,
                HomePageConstants.ElementHeight);

            bool selectValueCategory = false;
            // Each getter passes its caller back as the change callback, so future changes re-run
            // these checks.
            if (TelrivoSettings.Get.GlobalDisplayContent)
            {
                OnAlertMessagesChanged();
                OnNewMessagesChanged();
            }

            // Select the value category, which forces the rendering of the welcomePanel.
            if (!selectValueCategory)
            {
                // Selecting the value category builds its list, and that list contains the welcome
                // panel.
                categoryBar.SelectCategory(HomePageConstants.ValueCategoryId);
            }

            // Finally, register for the panel selected event.
            WelcomePanelLink.RegisterForTabNavigation(
                delegate(string categoryId)
                {
                    categoryBar.SelectCategory(categoryId);
                });

            PanelMessage.RegisterForNavigation(new ExecuteMessageOperationDelegate(OnNavigateToMessage));
        }

        /// <summary>
        /// This occurs when a MessageCollection adds a new category loader, and awaits it to finish loading
        /// </summary>
        /// <param name="category"></param>
        private void OnCategoryLoaded(Category category)
        {
            //We only update the messages if the current tab is loaded.
            if (category.Name == categoryBar.SelectedCategoryId)
            {
                StopWatchLogger.NoteClock("Coverflow page rendered (approximation)", StopWatchLogger.Clock());

                // A category's renderer list can only be built once the category is loaded.
                OnTabChanged(this, new EventArgs());
            }
        }

        private void OnPanelMessagesChanged(string categoryId)
        {
            List<PanelMessage> messages =
                MessageCollection.Instance.GetPanelMessages
                    (categoryId, new ExecuteCategoryOperationDelegate(OnPanelMessagesChanged));
            foreach (PanelMessage m in messages)
            {
                // Every message CategoryId must be a key in renderers, i.e. a category of the bar,
                // or the indexer throws. A null list is built in full later by GetRenderers.
                if (renderers[m.CategoryId] != null)
                {
                    if (!AlreadyAdded(m))
                    {
                        AddPanelMessage(m);
                    }
                }
                else
                {
                    // do nothing. The loader will handle it in due time.
                }
            }
        }

        private void OnAlertMessagesChanged()
        {
            List<PanelMessage> messages =
                MessageCollection.Instance.
                        GetAlertMessages(new ExecuteOperationDelegate(OnAlertMessagesChanged));

            bool isNewAlert;
            foreach (PanelMessage message in messages)
            {
                isNewAlert = false;

                lock (alertPanels)
                {
                    // A null entry reserves the name under the lock, so repeated callbacks show
                    // each alert only once. ShowAlertPanel fills in the panel later.
                    if (!alertPanels.ContainsKey(message.Name))
                    {
                        alertPanels.Add(message.Name, null);
                        isNewAlert = true;
                    }
                }

                if (isNewAlert)
                {
                    ShowAlertPanel(message);
                }
            }
        }

        private void OnNewMessagesChanged()
        {
            List<ISummarizableMessage> messages =
                MessageCollection.Instance.
                    GetAllNewMessages(new ExecuteOperationDelegate(OnNewMessagesChanged));

            Dictionary<string, int> numNew = new Dictionary<string, int>();
            int numNewPanels = 0;
            // Every tab starts at zero, so tabs with no new messages have their count cleared.
            foreach (string s in renderers.Keys)
            {
                numNew.Add(s, 0);
            }
            foreach (ISummarizableMessage message in messages)
            {
                if (message is PanelMessage)
                {
                    PanelMessage panel = message as PanelMessage;
                    if (panel.IsNew)
                    {
                        numNewPanels++;
                        // New value-category panels only add to the welcome panel total and get no
                        // tab badge.
                        if (panel.CategoryId != HomePageConstants.ValueCategoryId)
                        {
                            numNew[panel.CategoryId]++;
                        }
                    }
                }
                // Every new message, whether a panel or not, is counted on the messages tab. That
                // tab's id must therefore be among the bar categories.
                if (message.IsNew)
                {
                    numNew[HomePageConstants.MessagesCategoryId]++;
                }
            }

            // All control updates are batched into one Invoke after counting.
            MainController.Instance.Invoke(
                delegate
                {
                    foreach (KeyValuePair<string, int> kvp in numNew)
                    {
                        categoryBar.SetNumberOfNew(kvp.Key, kvp.Value);
                    }
                    welcomePanel.SetNumNewPanels(numNewPanels);
                });
        }

        /// <summary>
        /// This is invoked every time we find a new unadded message. Add the panels
        /// to the respective renderers, mat the slide when rendered.
        /// </summary>
        /// <param name="message"></param>
        private void AddPanelMessage(PanelMessage message)
        {

            MainController.Instance.Invoke(
                delegate
                {

                    // insert is true only for the visible category. Its capture then calls
                    // InsertSlide instead of AddSlide.
                    HomePageMessageRenderer renderer = CreateRenderer(message, (categoryBar.SelectedCategoryId == message.CategoryId));

                    int size = renderers[message.CategoryId].Count;

                    int idx;
                    // Middle slot for the new renderer: size 4 gives 3, size 5 gives 2, an empty
                    // list gives 0.
                    if (size != 0)
                        idx = size / 2 + (size % 2 != 0 ? 0 : 1);
                    else
                        idx = 0;

                    if (idx >= 0 && idx <= size)
                    {
                        // It is inserted because the default behavior of this method
                        // is to insert the renderer into the coverflow in the middle
                        // of its position.
                        lock (newMessageQueue)
                        {
                            renderers[message.CategoryId].Insert(idx, renderer);

                            // once we add the message we can remove it from the newElementsQueue
                            if (this.newMessageQueue.Contains(message.Name))
                                this.newMessageQueue.Remove(message.Name);
                        }

                        // This supports categories that we dynamically add
                        // after they've been discovered
                        if (categoryBar.SelectedCategoryId == message.CategoryId)
                        {
                            // Keeps the slide total in step with the extra capture, so the
                            // start-slide selection still fires.
                            this.currentNumberOfSlides++;
                            renderer.RenderImage();
                        }
                    }
                });
        }

        /// <summary>
        /// Check if the message corresponds to a panel that is already rendered or in the process of rendering.
        /// </summary>
        /// <param name="m"></param>
        /// <returns></returns>
        private bool AlreadyAdded(PanelMessage m)
        {
            // Reserves the name in newMessageQueue when returning false, so a second call before
            // AddPanelMessage finishes returns true. Categories without a built list are never
            // reserved.
            if (renderers.ContainsKey(m.CategoryId) && renderers[m.CategoryId] != null)
            {
                lock (newMessageQueue)
                {
                    // if we are in the process of rendering the renderer, dont add it.
                    if (newMessageQueue.Contains(m.Name))
                    {
                        return true;
                    }

                    // if we already rendered it into the renderer, dont add it.
                    foreach (HomePageMessageRenderer renderer in renderers[m.CategoryId])
                    {
                        if (renderer.MessageName == m.Name)
                        {
                            return true;
                        }
                    }

                    // if we are going to render it, let the queue know so that we dont add it twice
                    this.newMessageQueue.Add(m.Name);
                }
            }
            return false;
        }

        // Satisfy ICachedPage interface
        public void HidePage() { }
        public void ShowPage() { }
        
        /// <summary>
        /// used by the coverflow buttons to trigger coverflowing
        /// </summary>
        /// <param name="left"></param>
        private void ArrowClicked(bool left)
        {
            // left true moves to the slide on the left.
            coverFlow.SelectAdjacentSlide(left);
        }

        private void OnNavigateToMessage(PanelMessage message)
        {
            if (message == null)
            {
                return;
            }
            // Alert messages are shown as an overlay instead of navigating to a tab.
            if (message.AlertType != MessageAlertType.None)
            {
                ShowAlertPanel(message);
            }
            else
            {
                if (renderers.ContainsKey(message.CategoryId))
                {
                    // GetRenderers builds the list if the category has not been shown yet.
                    List<HomePageMessageRenderer> renderers = GetRenderers(message.CategoryId);
                    {
                        // -1 means no target. When a slide matches, imageCaptured selects it
                        // instead of the middle slide once rendering completes. The last match
                        // wins.
                        firstRunIndex = -1;
                        for (int i = 0; i < renderers.Count; i++)
                        {
                            if (renderers[i].MessageName == message.Name)
                            {
                                firstRunIndex = i;
                                categoryBar.SelectCategory(message.CategoryId);
                            }
                        }
                    }
                }
            }
        }

        private void ShowAlertPanel(PanelMessage message)
        {
            MainController.Instance.Invoke(
                delegate
                {
                    IAlertPanel alertPanel = null;
                    // Critical alerts use their own panel size. Other alerts match the slide size.
                    if (message.AlertType == MessageAlertType.Critical)
                        alertPanel = new CriticalAlertPanel(message);
                    else
                        alertPanel = new AlertPanel(message, 
                            HomePageConstants.ElementWidth, HomePageConstants.ElementHeight);

                    Control alertControl = alertPanel.GetControl() as Control;

                    this.Controls.Add(alertControl);
                    // An empty point means there is no selected slide to align with. For a 453×277
                    // panel, a 703-wide page and a 50/366 coverflow, the fallback gives (125, 94).
                    Point alertPosition = coverFlow.GetSelectedSlideLocation();
                    // alert panel should be roughly positioned in the centre of the coverflow control
                    // but may kindly defer to the size and position of the selected slide if it 
                    // is centrally located. (hence this bit)
                    if (alertPosition.IsEmpty)
                    {
                        alertPosition = new Point(
                            (this.Width - alertControl.Width) / 2,
                            coverFlow.Top + ((coverFlow.Height - alertControl.Height) / 2));
                    }
                    else
                    {
                        // PointToClient converts a screen point to page coordinates.
                        alertPosition = this.PointToClient(alertPosition);
                    }

                    alertControl.Location = alertPosition;
                    // no anchoring - if we are in the centre for one size, let's stay there.
                    alertControl.Anchor = AnchorStyles.None;
                    alertControl.BringToFront();

                    // The coverflow, summary and bar stay disabled while any alert panel is open.
                    EnableControls(false);
                    // Replaces the null placeholder added by OnAlertMessagesChanged.
                    alertPanels[alertPanel.MessageName] = alertPanel;
                    alertPanel.Close += new EventHandler(OnAlertPanelClosed);

                    categoryBar.SelectCategory(HomePageConstants.ValueCategoryId);
                });

            OnAlertStatusChanged();
        }

        private void OnAlertPanelClosed(object sender, EventArgs e)
        {
            IAlertPanel alertPanel = sender as IAlertPanel;

            if (sender != null)
            {
                this.Controls.Remove(alertPanel.GetControl() as Control);

                lock (alertPanels)
                {
                    // Removing the entry lets the same alert be shown again on a later
                    // alert-message change. The controls come back only once no alert remains.
                    alertPanels.Remove(alertPanel.MessageName);
                    if (alertPanels.Count == 0)
                    {
                        EnableControls(true);
                    }
                }

                OnAlertStatusChanged();
            }
        }


        private void OnAlertStatusChanged()
        {
            List<MessageAlertType> alertTypes = new List<MessageAlertType>();
            lock (alertPanels)
            {
                foreach (IAlertPanel panel in alertPanels.Values)
                {
                    alertTypes.Add(panel.AlertType);
                }
            }
        }


        private void EnableControls(bool enable)
        {
            coverFlow.Enabled = enable;
            summaryPanel.Enabled = enable;
            categoryBar.Enabled = enable;
        }

        // Fetching renderer lists

        // To avoid doing extra work, we build the renderer lists for a category
        // only when it is needed. This method returns the list for the given
        // category id, building it first if needed.
        List<HomePageMessageRenderer> GetRenderers(string categoryId)
        {
            // An unknown or still-loading category gets a throwaway empty list. The null entry
            // stays in place, so the real list is built on a later call after loading.
            if (!
                    (renderers.ContainsKey(categoryId) && 
                      MessageCollection.Instance.IsCategoryLoaded(categoryId)))
            {
                return new List<HomePageMessageRenderer>();    
            }

            if (renderers[categoryId] == null)
            {
                renderers[categoryId] = new List<HomePageMessageRenderer>();

                // Passing OnPanelMessagesChanged keeps this category updated after its initial
                // build.
                foreach (PanelMessage message in
                    MessageCollection.Instance.GetPanelMessages(categoryId, new ExecuteCategoryOperationDelegate(OnPanelMessagesChanged)))
                {
                    // Initial slides use insert false, so their captures call AddSlide.
                    renderers[categoryId].Add(CreateRenderer(message, false));
                }

                if (categoryId == HomePageConstants.ValueCategoryId)
                {
                    HomePageMessageRenderer welcomePanelRenderer =
                            new HomePageMessageRenderer(welcomePanel,
                                HomePageConstants.ElementWidth, HomePageConstants.ElementHeight);
                    // The welcome renderer is always captured with insert true.
                    welcomePanelRenderer.ImageCaptured += new EventHandler(
                        delegate(object a, EventArgs b) { imageCaptured(welcomePanelRenderer, true); });

                    // Figure out the middle of the host list. Need to insert here.
                    int size = renderers[categoryId].Count;
                    renderers[categoryId].Insert(size/2 + (size%2 == 1 ? 1 : 0), welcomePanelRenderer);
                }


            }
            return renderers[categoryId];
        }


        // Builds a message renderer for a panel
        // Having a helper method ensures we create panel renderers uniformly
        HomePageMessageRenderer CreateRenderer(PanelMessage message, bool insert)
        {
            // Subscribes to dismiss-flag changes for the message group. RemovePanel only finds
            // renderers already in a category list.
            OnDismissFlagChanged(message);
            // This subscription is added on every CreateRenderer call for the message.
            message.Replaced += new EventHandler(OnMessageReplaced);

            HomePageMessageRenderer r =
                new HomePageMessageRenderer(message, HomePageConstants.ElementWidth, HomePageConstants.ElementHeight);
            r.ImageCaptured += new EventHandler(
                delegate(object a, EventArgs b) { imageCaptured(r, insert); });
            return r;
        }

        void OnMessageReplaced(object sender, EventArgs e)
        {
            PanelMessage pm = sender as PanelMessage;
            if (pm != null)
            {
                MainController.Instance.Invoke(
                    delegate
                    {
                        RemovePanel(pm);
                    });
            }
        }

        private void RemovePanel(PanelMessage message)
        {
            if (renderers.ContainsKey(message.CategoryId) && renderers[message.CategoryId] != null)
            {
                List<HomePageMessageRenderer> renderers = this.renderers[message.CategoryId];
                // The list index equals the coverflow slide index only while this category is
                // selected. Only the first match is removed.
                for (int i = 0; i < renderers.Count; i++)
                {
                    if (message.Name == renderers[i].MessageName)
                    {
                        lock (newMessageQueue)
                        {
                            renderers.RemoveAt(i);
                        }
                        if (categoryBar.SelectedCategoryId == message.CategoryId)
                        {
                            coverFlow.RemoveAt(i);
                        }
                        return;
                    }                    
                }
            }
        }

        void OnDismissFlagChanged(PanelMessage message)
        {
            if (DismissFlag.Get(message.Group, new ExecuteOperationDelegate(delegate {OnDismissFlagChanged(message);})))
            {
                RemovePanel(message);
            }
        }



        /// <summary>
        /// When individual renderers notified us that they have a captured an image, we let
        /// the coverflow take over.
        /// </summary>
        /// <param name="renderer"></param>
        void imageCaptured(HomePageMessageRenderer renderer, bool insert)
        {
            if (renderer != null)
            {
                // Only renderers of the selected category are found here. A capture from another
                // category gives -1 and adds no slide, but it still advances the rendered-slide
                // counter below.
                List<HomePageMessageRenderer> selectedRenderers = renderers[categoryBar.SelectedCategoryId];
                int index = selectedRenderers != null ? selectedRenderers.IndexOf(renderer) : -1;
                if (index >= 0)
                {
                	if (insert)
                	{
                		coverFlow.InsertSlide(renderer, index);
                	}
                	else
                	{
                		coverFlow.AddSlide(renderer, index);
                	}
                }
            }

            // once the last slide has been rendered, select the starting slide.
            if (++this.numberOfRenderedSlides == this.currentNumberOfSlides)
            {            
                if (this.firstRunIndex >= 0)
                {
                    coverFlow.SelectSlide(this.firstRunIndex);
                    this.firstRunIndex = -1;
                }
                else
                {
                    coverFlow.SelectSlide(this.currentNumberOfSlides / 2);
                }
            }
        }



        // COVERFLOW MOVEMENT LOGIC



        /// <summary>
        /// When we select a new tab, we need to setup the coverflow
        /// </summary>
        private void OnTabChanged(object sender, EventArgs e)
        {   
            // lastSelectedCategory is only updated once a category has loaded. An unloaded tab
            // therefore rebuilds when OnCategoryLoaded calls back in.
            if ( lastSelectedCategory != categoryBar.SelectedCategoryId ) //we dont want to select the same tab if its unnecesary
            {
                coverFlow.Clear();

                // Switching to the 'messages' tab means we're loading the
                // html summary page (WebBrowser version) and not messing with coverflow.
                // We do this so the coverflow control is not loaded until we actually need it.
                if (categoryBar.SelectedCategoryId == HomePageConstants.MessagesCategoryId)
                {
                    lastSelectedCategory = categoryBar.SelectedCategoryId; //store the last loaded tab
                    coverFlow.Visible = false;
                    summaryPanel.Size = ClientSize - summaryPanelInset;
                    summaryPanel.Visible = true;
                    categoryBar.ArrowsVisible = false;
                }
                else
                {
                    //if this category is loaded already we dont want to log it again
                    if (MessageCollection.Instance.IsCategoryLoaded(categoryBar.SelectedCategoryId))
                    {
                        lastSelectedCategory = categoryBar.SelectedCategoryId;
                    }
                    // only enable arrow buttons when coverflow is visible
                    categoryBar.ArrowsVisible = true;
                    // toggle views
                    coverFlow.Visible = true;
                    summaryPanel.Visible = false;
                    List<HomePageMessageRenderer> renderers = GetRenderers(categoryBar.SelectedCategoryId);
                    currentNumberOfSlides = renderers.Count;
                    // The value category list holds the welcome panel renderer, which is left out
                    // of the count given to the coverflow.
                    coverFlow.SetNumberOfSlides(categoryBar.SelectedCategoryId == HomePageConstants.ValueCategoryId ? renderers.Count - 1 : renderers.Count);
                    // Reset before RenderImage so that the captures for this tab count from zero.
                    numberOfRenderedSlides = 0;

                    foreach (HomePageMessageRenderer renderer in renderers)
                    {
                        renderer.RenderImage();
                    }
                }
            }
        }



        /// <summary>
        /// This auto generated method is where you will declare child controls
        /// and attribute them instance variable of this class and layout
        /// </summary>
        private void InitializeComponent()
        {
            this.coverFlow = new formsview.views.custom.controls.webbrowser.WebBrowserCoverflow();
            this.categoryBar = new LttLiteCategoryBar();
            this.summaryPanel = new HomePageSummaryPanel();
            this.SuspendLayout();
            // 
            // coverFlow
            // 
            this.coverFlow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.coverFlow.BackColor = System.Drawing.Color.Transparent;
            this.coverFlow.Location = new System.Drawing.Point(61, 50);
            this.coverFlow.Name = "coverFlow";
            this.coverFlow.Size = new System.Drawing.Size(577, 366);
            this.coverFlow.TabIndex = 3;
            // 
            // categoryBar
            // 
            this.categoryBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryBar.BackColor = System.Drawing.Color.Transparent;
            this.categoryBar.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.categoryBar.Location = new System.Drawing.Point(8, 3);
            this.categoryBar.Name = "categoryBar";
            this.categoryBar.Size = new System.Drawing.Size(687, 393);
            this.categoryBar.TabIndex = 2;
            this.categoryBar.Text = "categoryBar";
            // 
            // summaryPanel
            // 
            this.summaryPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.summaryPanel.BackColor = System.Drawing.Color.Transparent;
            this.summaryPanel.Location = new System.Drawing.Point(40, 57);
            this.summaryPanel.Name = "summaryPanel";
            this.summaryPanel.Size = new System.Drawing.Size(623, 350);
            this.summaryPanel.TabIndex = 5;
            this.summaryPanel.Visible = false;
            // 
            // LttLiteHomePage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.summaryPanel);
            this.Controls.Add(this.coverFlow);
            this.Controls.Add(this.categoryBar);
            this.Name = "LttLiteHomePage";
            this.Size = new System.Drawing.Size(703, 416);
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
