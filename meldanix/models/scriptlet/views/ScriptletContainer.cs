using System;
using System.Windows.Forms;
using meldanix.helpers.externalinterfaces;
using System.Drawing;
using System.Text;
using System.Collections.Generic;
using meldanix.helpers.externalinterfaces.events;
using System.IO;
using System.Text.RegularExpressions;
using meldanix.models.scriptlet.priority;
using meldanix.models.scriptlet.external;
using meldanix.models.scriptlet.parser.css;
using meldanix.models.scriptlet.loader;
using meldanix.models.scriptlet.actions;
using meldanix.views.custom.controls;

namespace meldanix.models.scriptlet.views
{
    /**
     * Pretends to be a container view for a scriptlet that runs in the presenter. Incapable of showing
     * any content directly, but can send it to Scriptlet.aspx to be displayed. Also may be able to do
     * Dock operations in the future.
     */
    public sealed class ScriptletContainer : ScriptletView, ScriptletDisplayer, ViewEventHandler, IDisposable
    {
        /// <summary>
        /// Where a scriptlet is sent in the page. The order of the checks in DisplayScriptlet
        /// decides this, and Unknown is shown as an action item.
        /// </summary>
        private enum ScriptletLocation
        {
            Unknown,
            ActionItem,
            Offer,
            Message,
            MessageContainer,
            MessagePreview,
            OfferPreview,
            HoverPopup
        }

        // formerly from container in Java:
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(ScriptletContainer));

        /// <summary>
        /// Display state. Offers are keyed by slot position and every displayed scriptlet by name,
        /// so an offer is in both maps.
        /// </summary>
        private ViewAttributes attributes_ = new ViewAttributes();
        private Dictionary<int, ViewableScriptlet> displayedOffers_ = new Dictionary<int, ViewableScriptlet>();
        private Dictionary<string, ViewableScriptlet> displayedScriptlets_ = new Dictionary<string, ViewableScriptlet>();
        /// <summary>
        /// Display commands are queued here and read through GetJavaScriptToExecute. Only hover
        /// popups skip the queue.
        /// </summary>
        private JavaScriptQueue queue_ = new JavaScriptQueue();
        /// <summary>
        /// Event delegates are keyed by event name, one per name. It is locked because events can
        /// be registered and triggered from outside this class.
        /// </summary>
        private Dictionary<string, ViewEventDelegate> events_ = new Dictionary<string, ViewEventDelegate>();

        private DisplayStyle? preferredStyle_ = null;
        private string pageName_ = null;
        private bool showOffers_ = false;
        private IWebBrowser browser_ = null;
        private String tempFilePath_ = null;

        #region Constructors
        /**
         * If pageName is null, it is assumed this container is a container for offers. Passing a
         * null templateName and pageName creates a container that will display the overview page for
         * the sale.
         */
        public ScriptletContainer(string pageName, string templateName, DisplayStyle? style, bool showOffers, IWebBrowser browser)
        {
            if (pageName != null && templateName != null)
            {
                // Logging happens only when both names are given, so the offers and overview
                // containers are created without a log line.
                LOG.Debug("ScriptletContainer created: '" + pageName + "', '" + templateName + "', " + showOffers.ToString());
            }

            MainControllerInterface controller = MainControllerStorage.Get;
            pageName_ = pageName;

            // The page name goes straight into a single-quoted script literal. A null name gives
            // an empty value, and a name with a quote would break the statement.
            DynamicCodeRunnerStorage.Get.Add(
                new DynamicCode("meldanix.pageName = '" + pageName + "';", null)
            );

            this.showOffers_ = showOffers;
            this.preferredStyle_ = style;

            // define variables
            InitializeBrowser(browser, templateName);

            // default mode is expand
            if (preferredStyle_.HasValue)
            {
                // Styles are compared by Name, not by reference. Only ExpandedActionItem starts
                // with the minimize button shown; every other style and a null style start with
                // the expand button shown.
                if (preferredStyle_.Value.Name == DisplayStyle.ExpandedActionItem.Name)
                {
                    queue_.AddJavaScript("meldanix.Show('minimize-button'); meldanix.Hide('expand-button');");
                }
                else
                {
                    queue_.AddJavaScript("meldanix.Show('expand-button'); meldanix.Hide('minimize-button');");
                }
            }
            else
            {
                queue_.AddJavaScript("meldanix.Show('expand-button'); meldanix.Hide('minimize-button');");
            }

            if (showOffers_ && CustomizationManagerStorage.Get.CanUseInternet)
            {
                // Offers are loaded only after every offer has been loaded, and only when internet
                // use is allowed. The registration key includes the page name, so each page's
                // container registers under its own key.
                controller.RegisterAllOffersLoadedEventUnsafe("ScriptletContainer:" + pageName,
                    new ExecuteOperationWithArg(BeginOfferProcess));
            }
        }

        /// <summary>
        /// This overload uses a browser from the factory. The other overload lets a caller pass in
        /// its own IWebBrowser.
        /// </summary>
        public ScriptletContainer(string pageName, string templateName, DisplayStyle? style, bool showOffers)
            : this(pageName, templateName, style, showOffers, WebBrowserAdapaterFactory.CreateInstance())
        {

        }

        /// <summary>
        /// A container with no preferred style that shows no offers.
        /// </summary>
        public ScriptletContainer(string pageName, string templateName)
            : this(pageName, templateName, null, false)
        {
        }

        /**
         * this listens for focus events on the webbrowser to shift focus inside Meldanix
         */
        private void webbrowser_GotFocus(object sender, EventArgs e)
        {
            // if shift is being held down at the time we receive focus,
            // we know that focus is shifting from the end (TaskManager/Proceed button) to the beginning
            // of the current page (start on proceed/taskmanager)
            if (Control.ModifierKeys == Keys.Shift)
            {
                // Shift held while focus comes in means the user tabbed backwards into the page,
                // so focus goes to the last control instead of the first.
                queue_.AddJavaScript("meldanix.SetFocusToLastControl();");
            }
            else
            {
                queue_.AddJavaScript("meldanix.SetFocusToFirstControl();");
            }
        }

        private EmbeddableJscriptObject DefaultEmbeddableJscriptObject()
        {
            return new ComBridge(this);
        }
        #endregion

        #region IScriptletContainerPresenter impl
        /// <summary>
        /// The browser settings must be in place before HtmlForScriptlet is assigned, because that
        /// setter navigates at once.
        /// </summary>
        private void InitializeBrowser(IWebBrowser browser, string templateName)
        {
            browser_ = browser;

            browser_.ScrollBarsEnabled = false;
            browser_.IsWebBrowserContextMenuEnabled = false;
            browser_.AllowWebBrowserDrop = false;
            browser_.WebBrowserShortcutsEnabled = false;
            browser_.PreviewKeyDown += browser__PreviewKeyDown;
            browser_.GotFocus += webbrowser_GotFocus;

            // pageName_ is read here, so the constructor must set it before calling this method.
            HtmlForScriptlet = HtmlGenerator.GenerateMultiScriptletFrameHtml(pageName_, templateName);
            browser_.ObjectForScripting = new ComBridge(this);
        }

        void browser__PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Alt+F4 is suppressed elsewhere as an input key, so closing the window has to be
            // triggered here by hand.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                // We need to handle the this specially here because we've suppressed the normal
                // "alt-f4" key combination by calling e.IsInputKey (see AssociatedView.TranslateNavigationKey)
                ActionFactoryManager.Get.ExecuteAction(ActionFactoryManager.Get.CreateExitAction());
            }

            if (e.KeyCode == Keys.F1)
            {
                ActionFactoryManager.Get.ExecuteAction(ActionFactoryManager.Get.CreateShowHelpWindow());
            }
        }

        public IWebBrowser WebBrowser
        {
            get
            {
                return browser_;
            }
        }

        /// <summary>
        /// Later checks override earlier ones, but the style groups do not overlap, so each style
        /// maps to exactly one location.
        /// </summary>
        public void DisplayScriptlet(ViewableScriptlet scriptlet)
        {
            // this is used to distingush where the scriptlet should be displayed
            ScriptletLocation location = ScriptletLocation.Unknown;

            // determine what kind of scriptlet we're displaying.
            DisplayStyle style = scriptlet.Scriptlet.Style;

            // first, check for hard coded names that should be in particular locations.
            if (style == DisplayStyle.SmallActionItem
                || style == DisplayStyle.ExpandedActionItem)
            {
                location = ScriptletLocation.ActionItem;
            }

            if (style == DisplayStyle.Offer
                || style == DisplayStyle.ExpandedOffer)
            {
                location = ScriptletLocation.Offer;
            }

            if (style == DisplayStyle.Message
                || style == DisplayStyle.PopupOffer)
            {
                location = ScriptletLocation.Message;
            }

            if (style == DisplayStyle.MessageContainer)
            {
                location = ScriptletLocation.MessageContainer;
            }

            if (style == DisplayStyle.MessagePreview)
            {
                location = ScriptletLocation.MessagePreview;
            }

            if (style == DisplayStyle.OfferPreview)
            {
                location = ScriptletLocation.OfferPreview;
            }

            if (style == DisplayStyle.HoverPopup)
            {
                location = ScriptletLocation.HoverPopup;
            }

            // then, see if we find the style...
            if (location == ScriptletLocation.Offer)
            {
                // The position must contain digits somewhere and parse as a whole number. A
                // missing or unparsable attribute is treated as having no numeric position.
                string posString = scriptlet.Scriptlet.ScriptletController.getAttribute("position");

                Regex isNumber = new Regex(@"\d+");
                int position;
                if (posString != null && isNumber.IsMatch(posString) && int.TryParse(posString, out position))
                {
                    DisplayOffer(scriptlet, position);
                }
                else
                {
                    // With no numeric position the offer goes to slot 0.
                    DisplayOffer(scriptlet, 0);
                }
            }
            else if (location == ScriptletLocation.Message)
            {
                DisplayMessage(scriptlet);
            }
            else if(location == ScriptletLocation.MessageContainer)
            {
                DisplayMessageContainer(scriptlet);
            }
            else if (location == ScriptletLocation.MessagePreview)
            {
                DisplayMessagePreview(scriptlet);
            }
            else if (location == ScriptletLocation.OfferPreview)
            {
                DisplayOfferPreview(scriptlet);
            }
            else if (location == ScriptletLocation.HoverPopup)
            {
                DisplayHoverPopup(scriptlet);
            }
            else
            {
                DisplayActionItem(scriptlet);
            }
        }

        public void DisplayScriptlet(object scriptlet)
        {
            DisplayScriptlet((ViewableScriptlet)scriptlet);
        }

        /// <summary>
        /// Offers are never restyled. Every other displayed scriptlet gets newStyle and is routed
        /// again, and offers are only re-emitted in the slots they already hold.
        /// </summary>
        public void ResizeAllScriptlets(DisplayStyle newStyle)
        {
            // resize any scriptlets that are not offers...
            List<string> toPurge = new List<string>();
            // The names are collected first because DisplayScriptlet writes to
            // displayedScriptlets_, and changing a dictionary while enumerating it throws.
            foreach (string name in displayedScriptlets_.Keys)
            {
                bool purge = false;

                // find if this is an offer...
                foreach (ViewableScriptlet scriptlet in displayedOffers_.Values)
                {
                    if (scriptlet.Name == name)
                    {
                        purge = true;
                    }
                }

                // if it wasn't an offer, resize it right now
                if (!purge)
                {
                    // Despite its name, toPurge holds the names of the non-offer scriptlets, and
                    // these are the ones restyled.
                    toPurge.Add(name);
                }
            }

            foreach (string name in toPurge)
            {
                ViewableScriptlet scriptlet = displayedScriptlets_[name];
                scriptlet.Scriptlet.Style = newStyle;
                DisplayScriptlet(scriptlet);
            }

            // resize any scriptlets that are offers
            foreach (KeyValuePair<int,ViewableScriptlet> kvp in displayedOffers_)
            {
                RedisplayOffer(kvp.Value, kvp.Key);
            }
        }

        public DisplayStyle GetStyle(String scriptletName)
        {
            // find the scriptlet in our list of scriptlets and return its style.
            if (displayedScriptlets_.ContainsKey(scriptletName))
            {
                return displayedScriptlets_[scriptletName].Scriptlet.Style;
            }

            // A name that is not displayed reports Invisible rather than null.
            return DisplayStyle.Invisible;
        }

        public string GetStyleName(string scriptletName)
        {
            return GetStyle(scriptletName).Name;
        }

        public void SetStyle(String scriptletName, DisplayStyle style)
        {
            if (displayedScriptlets_.ContainsKey(scriptletName))
            {
                displayedScriptlets_[scriptletName].Scriptlet.Style = style;
            }
            else
            {
                string message = "Attempt was made to set a style for an undisplayed scriptlet: " + scriptletName;
                LOG.Error(message);
                // Unlike GetStyle, setting a style on an undisplayed name throws.
                throw new ApplicationException(message);
            }
        }

        public void SetStyleName(string scriptletName, string styleName)
        {
            SetStyle(scriptletName, DisplayStyle.Lookup(styleName));
        }

        public string GetBrowserAttribute(string name)
        {
            return attributes_.Get(new FormsWebBrowser(browser_), name);
        }

        public ViewableScriptlet GetScriptlet(string name)
        {
            if (displayedScriptlets_.ContainsKey(name))
            {
                return displayedScriptlets_[name];
            }

            return null;
        }

        public ScriptletController GetController(string name)
        {
            ViewableScriptlet scriptlet = GetScriptlet(name);
            if (scriptlet != null)
            {
                return scriptlet.Scriptlet.ScriptletController;
            }

            return null;
        }

        public List<ViewableScriptlet> Scriptlets
        {
            get
            {
                // A copy is returned, so callers can change the list without changing the
                // container.
                List<ViewableScriptlet> scriptlets = new List<ViewableScriptlet>();
                foreach (ViewableScriptlet scriptlet in displayedScriptlets_.Values)
                {
                    scriptlets.Add(scriptlet);
                }
                return scriptlets;
            }
        }

        public string GetJavaScriptToExecute()
        {
            return queue_.GetJavaScriptToExecute();
        }

        public JavaScriptQueueInterface JavaScriptQueue
        {
            get
            {
                return queue_;
            }
        }

        public string GetWebPageContentsForDebugging()
        {
            return browser_.Document.Html;
        }
        #endregion

        #region Offers Display Stuff
        /**
         * Determines the best items to load into the offers space. The algorithm works like so:
         * 1. If the display list of any offer has less information than is required, load the next highest
         *    priority item into the list.
         * 2. If an item is below a certain priority threshold, it is unloaded. (Default is 10)
         * 3. If the most recent highest is not the current highest, make it the highest by swapping it with the
         *    current highest. (Note that now the highest may be higher than the highest allowed priority!)
         * 4. Re-sort the items.
         * 5. Unload any items with priority lower than the minimum priority.
         */
        private void BeginOfferProcess(object arg)
        {
            LOG.Debug("ScriptletContainer is loading offers.");
            // The argument is not used. The leaderboard is fetched again after priorities are
            // rerun.
            List<ViewableScriptlet> leaderboard = (List<ViewableScriptlet>) arg;
            ScriptletLoader.Instance.RerunPriorities(Category.Leaderboard, LoadLeaderboardOffers);
        }

        private void LoadLeaderboardOffers()
        {
            List<ViewableScriptlet> leaderboard = ScriptletLoader.Instance.GetLoadedCategory(Category.Leaderboard);
            leaderboard.Sort(new PriorityComparerViewableScriptlet());

            LOG.Debug("LoadOffers found " + leaderboard.Count + " offers.");
            // Only the top-priority offer is shown, and it always goes in slot 0.
            if (leaderboard.Count >= 1 && showOffers_)
            {
                DisplayOffer(leaderboard[0], 0);
            }
        }

        private void TrySetDefaultStyle(ViewableScriptlet scriptlet)
        {
            // The preferred style is applied only the first time a name is shown. Redisplays keep
            // whatever style has been set since.
            if (preferredStyle_.HasValue
                && !displayedScriptlets_.ContainsKey(scriptlet.Name))
            {
                scriptlet.Scriptlet.Style = preferredStyle_.Value;
            }
        }

        public void DisplayActionItem(ViewableScriptlet scriptlet)
        {
            TrySetDefaultStyle(scriptlet);

            displayedScriptlets_[scriptlet.Name] = scriptlet;
            scriptlet.SetView(this);

            // Each call counts as a view for prioritization, and that includes redisplays.
            Prioritizer.Instance.ScriptletViewed(scriptlet);

            // generate some javascript
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            // Name, page and status go in raw inside single quotes; only the HTML is escaped.
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayActionItem('");
            command.Append(scriptlet.Scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', '");
            command.Append(scriptlet.Scriptlet.Status);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // and queue it
            queue_.AddJavaScript(command.ToString());

            //hook up events so that when scripts require redisplays, we do it
            scriptlet.Scriptlet.OnRequireRedisplay =
                delegate(Scriptlet script) { DisplayActionItem(scriptlet); };
        }

        private void DisplayOffer(ViewableScriptlet scriptlet, int position)
        {
            try
            {
                LOG.Debug("ScriptletContainer.DisplayOffer displaying " + scriptlet.Name + " in position " + position);

                // Offers always use the Leaderboard style and ignore the preferred style.
                scriptlet.Scriptlet.Style = DisplayStyle.Leaderboard;
                displayedScriptlets_[scriptlet.Name] = scriptlet;
                scriptlet.SetView(this);

                ViewableScriptlet oldOffer = null;
                if (displayedOffers_.ContainsKey(position))
                {
                    oldOffer = displayedOffers_[position];
                }

                Prioritizer.Instance.ScriptletViewed(scriptlet);

                // check for moves from one offer to another
                displayedOffers_[position] = scriptlet;
                // An offer that loses its slot has its redisplay handler cleared, so it cannot
                // draw itself over the new occupant.
                if (oldOffer != null && oldOffer.Name != scriptlet.Name)
                {
                    // the offer has been replaced, so we need to remove the offer show callback
                    oldOffer.Scriptlet.OnRequireRedisplay = null;
                }

                // set its position attribute
                scriptlet.Scriptlet.ScriptletController.setAttribute("position", position.ToString());

                // then, show it.
                RedisplayOffer(scriptlet, position);

                // hook up events so that when scripts require redisplays, we do it
                scriptlet.Scriptlet.OnRequireRedisplay = delegate(Scriptlet script)
                {
                    // The slot is checked when the handler runs because another offer may have
                    // taken the slot since it was hooked up.
                    if (displayedOffers_[position].Name == script.Name)
                    {
                        DisplayOffer(scriptlet, position);
                    }
                    // else do nothing... this offer has been replaced
                };
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a bad offer does not stop the caller. Any
                // state changed before the failure stays as it is.
                LOG.Error("Could not display offer. Threw exception: " + e.Message);
            }
        }

        private void RedisplayOffer(ViewableScriptlet scriptlet, int position)
        {
            LOG.Debug("RedisplayOffer redisplaying " + scriptlet.Name + " in position " + position);

            // generate javascript..
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayOffer('");
            command.Append(scriptlet.Scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', ");
            command.Append(position);
            command.Append(", ");
            command.Append(htmlEncoded);
            command.Append(" );");

            queue_.AddJavaScript(command.ToString());
        }
        #endregion

        #region Messages Display Stuff
        private void DisplayMessage(ViewableScriptlet scriptlet)
        {
            try
            {
                LOG.Debug("ScriptletContainer.DisplayMessage displaying " + scriptlet.Name);

                displayedScriptlets_[scriptlet.Name] = scriptlet;
                scriptlet.SetView(this);

                // then, show it.
                RedisplayMessage(scriptlet);

                // hook up events so that when scripts require redisplays, we do it
                scriptlet.Scriptlet.OnRequireRedisplay = delegate(Scriptlet script)
                {
                    RedisplayMessage(scriptlet);
                };
            }
            catch (Exception e)
            {
                // The log message says "offer", but this handler is for messages.
                LOG.Error("Could not display offer. Threw exception: " + e.Message);
            }
        }

        private void RedisplayMessage(ViewableScriptlet scriptlet)
        {
            LOG.Debug("RedisplayMessage redisplaying " + scriptlet.Name);
            
            // generate javascript..
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayMessage('");
            command.Append(scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // queue the command. doesn't need to happen quickly
            queue_.AddJavaScript(command.ToString());
        }

        public void DisplayMessageContainer(ViewableScriptlet scriptlet)
        {
            try
            {
                LOG.Debug("ScriptletContainer.DisplayMessageContainer displaying " + scriptlet.Name);

                displayedScriptlets_[scriptlet.Name] = scriptlet;
                scriptlet.SetView(this);

                // then, show it.
                RedisplayMessageContainer(scriptlet);

                // hook up events so that when scripts require redisplays, we do it
                scriptlet.Scriptlet.OnRequireRedisplay = delegate(Scriptlet script)
                {
                    RedisplayMessageContainer(scriptlet);
                };
            }
            catch (Exception e)
            {
                LOG.Error("Could not display message container. Threw exception: " + e.Message);
            }
        }

        private void RedisplayMessageContainer(ViewableScriptlet scriptlet)
        {
            LOG.Debug("RedisplayMessageContainer redisplaying " + scriptlet.Name);

            // generate javascript..
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayMessageContainer('");
            command.Append(scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // queue the command. doesn't need to happen quickly
            queue_.AddJavaScript(command.ToString());
        }

        private void DisplayMessagePreview(ViewableScriptlet scriptlet)
        {
            try
            {
                LOG.Debug("ScriptletContainer.DisplayMessagePreview displaying " + scriptlet.Name);

                displayedScriptlets_[scriptlet.Name] = scriptlet;
                scriptlet.SetView(this);

                // then, show it.
                RedisplayMessagePreview(scriptlet);

                // hook up events so that when scripts require redisplays, we do it
                scriptlet.Scriptlet.OnRequireRedisplay = delegate(Scriptlet script)
                {
                    RedisplayMessagePreview(scriptlet);
                };
            }
            catch (Exception e)
            {
                LOG.Error("Could not display message preview. Threw exception: " + e.Message);
            }
        }

        private void RedisplayMessagePreview(ViewableScriptlet scriptlet)
        {
            LOG.Debug("RedisplayMessagePreview redisplaying " + scriptlet.Name);

            // generate javascript..
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayMessagePreview('");
            command.Append(scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // queue the command. doesn't need to happen quickly
            queue_.AddJavaScript(command.ToString());
        }

        public void DisplayOfferPreview(ViewableScriptlet scriptlet)
        {
            try
            {
                LOG.Debug("ScriptletContainer.DisplayOfferPreview displaying " + scriptlet.Name);

                TrySetDefaultStyle(scriptlet);
                displayedScriptlets_[scriptlet.Name] = scriptlet;
                scriptlet.SetView(this);

                // then, show it.
                RedisplayOfferPreview(scriptlet);

                // hook up events so that when scripts require redisplays, we do it
                scriptlet.Scriptlet.OnRequireRedisplay = delegate(Scriptlet script)
                {
                    RedisplayOfferPreview(scriptlet);
                };
            }
            catch (Exception e)
            {
                LOG.Error("Could not display offer preview. Threw exception: " + e.Message);
            }
        }

        private void RedisplayOfferPreview(ViewableScriptlet scriptlet)
        {
            LOG.Debug("RedisplayOfferPreview redisplaying " + scriptlet.Name);

            // generate javascript..
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayOfferPreview('");
            command.Append(scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // queue the command. doesn't need to happen quickly
            queue_.AddJavaScript(command.ToString());
        }
        #endregion

        #region Hover Popup
        private void DisplayHoverPopup(ViewableScriptlet scriptlet)
        {
            TrySetDefaultStyle(scriptlet);

            displayedScriptlets_[scriptlet.Name] = scriptlet;
            scriptlet.SetView(this);

            Prioritizer.Instance.ScriptletViewed(scriptlet);

            // generate some javascript
            string html = HtmlGenerator.GenerateHtml(scriptlet);
            string htmlEncoded = UtilityFunctions.EvalableJavaScriptString(html);

            StringBuilder command = new StringBuilder();
            command.Append("meldanix.DisplayHoverPopup('");
            command.Append(scriptlet.Scriptlet.Name);
            command.Append("', '");
            command.Append(pageName_);
            command.Append("', '");
            command.Append(scriptlet.Scriptlet.Status);
            command.Append("', ");
            command.Append(htmlEncoded);
            command.Append(" );");

            // and execute it immediately. This gets called when the user moves the mouse over
            // a trigger.  If we queue the events, then they happen slowly, and the popup appears that
            // you've stopped hovering over.  So, instead of queueing the events, we're just going
            // to directly execute them.
            scriptlet.Scriptlet.ScriptletController.RunJavaScript(command.ToString());

            // hook up events so that when scripts require redisplays, we do it
            scriptlet.Scriptlet.OnRequireRedisplay =
                delegate(Scriptlet script) { DisplayHoverPopup(scriptlet); };
        }
        #endregion

        public void ScriptletTriggerValueChanged(object scriptlet, bool newValue)
        {
            Scriptlet s = scriptlet as Scriptlet;

            if (s == null)
                return;

            // A trigger that becomes true displays the scriptlet. One that becomes false only
            // queues its removal in the page.
            ViewableScriptlet v = ViewableScriptlet.CompleteScriptletConversion(s);

            if (newValue)
            {
                this.DisplayScriptlet(v);
            }
            else
            {
                this.RemoveScriptlet(v);
            }
        }

        public Point PointToScreen(Point point)
        {
            return this.browser_.PointToScreen(point);
        }

        /// <summary>
        /// Only the page is told to remove it. The scriptlet stays in displayedScriptlets_ and
        /// displayedOffers_, so GetStyle and ResizeAllScriptlets still see it.
        /// </summary>
        public void RemoveScriptlet(ViewableScriptlet scriptlet)
        {
            StringBuilder script = new StringBuilder();
            script.Append("meldanix.RemoveScriptlet('");
            script.Append(scriptlet.Name);
            script.Append("');");

            // and queue it
            this.queue_.AddJavaScript(script.ToString());
        }

        public void RemoveScriptlet(string name)
        {
            if (this.displayedScriptlets_.ContainsKey(name))
            {
                this.RemoveScriptlet(this.displayedScriptlets_[name]);
            }
        }

        #region private
        private string HtmlForScriptlet
        {
            set
            {
                lock (this)
                {
                    // GetTempFileName creates an empty file. The HTML is written to a second file
                    // with ".html" added, so the browser treats it as HTML. Each assignment makes
                    // new files.
                    tempFilePath_ = Path.GetTempFileName();
                    string htmlFile = tempFilePath_ + ".html";
                    File.WriteAllText(htmlFile, value);
                    browser_.Navigate(new Uri(htmlFile));
                }
            }
        }

        /**
        * Using the C# delegate system to simulate Propel/ADLC/YUI events.  Because of the
        * way that delegates are implemented in C#, we can only reference functions in a delegate
        * that are in the same class.
        */
        public void TriggerViewEvent(string scriptletName, string eventName, string eventArg)
        {
            // The delegate is taken under the lock but invoked outside it, so a handler can
            // register events without deadlocking.
            ViewEventDelegate toInvoke = null;

            lock (events_)
            {
                if (events_.ContainsKey(eventName))
                {
                    toInvoke = events_[eventName];
                }
            }

            if (toInvoke != null)
            {
                toInvoke(scriptletName, eventArg);
            }
        }

        /**
         * Using the C# delegate system to simulate Propel/ADLC/YUI events.  Because of the
         * way that delegates are implemented in C#, we can only reference functions in a delegate
         * that are in the same class.
         */
        public void RegisterViewEventDelegate(string eventName, ViewEventDelegate onEvent)
        {
            lock (events_)
            {
                if (!events_.ContainsKey(eventName))
                {
                    events_.Add(eventName, onEvent);
                }
                else
                {
                    // A second registration of the same name throws instead of replacing or
                    // chaining the delegate.
                    throw new ApplicationException("The same event was registered multiple times in HtmlView. (" + eventName + ")");
                }
            }
        }

        public void Dispose()
        {
            if (browser_ != null)
            {
                // The browser goes to a blank page before it is disposed, so the loaded page
                // unloads first. Dispose can be called again, because browser_ is null after the
                // first call.
                browser_.Navigate(new Uri("about:blank"));
                (browser_ as IDisposable).Dispose();
                browser_ = null;
            }
        }
        #endregion
    }
}
