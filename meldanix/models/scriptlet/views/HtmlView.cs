/*
 * Hosts one scriptlet at a time in an embedded web browser. DisplayScriptlet detaches the previous
 * scriptlet, resolves any redirection and makes this the controller's view. It then generates the
 * page with HtmlGenerator and writes it to a temporary .html file that the browser navigates to;
 * the scriptlet's redisplay callback repeats this whole path. The temporary file pair is guarded
 * by locking the view and is deleted on each new page, on dispose and in the finalizer. Sizes come
 * from the current style when the view gets a parent or a new style, and Alt+F4 and F1 inside the
 * browser run the exit and help actions.
 */
using System;
using System.IO;
using System.Windows.Forms;
using pcdconstant = meldanix.models.scriptlet.constants;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.actions;
using meldanix.views.custom.controls;
using System.Collections.Generic;
using meldanix.models.scriptlet.views.contentvariant;

namespace meldanix.models.scriptlet.views
{
    /// <summary>
    /// Summary description for HtmlView.
    /// </summary>
    public class HtmlView : WebBrowserPanel, ScriptletView, ScriptletDisplayer
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HtmlView));
        private string pageName_;
        private string templateName_;
        private string tempFilePath_;
        /// <summary>
        /// Pixels subtracted from the parent's width in SetControlSize when the style has no fixed
        /// width.
        /// </summary>
        public static readonly int scrollBarAdjustment_ = 20;

        /// <summary>
        /// Read through GetBrowserAttribute, which passes it a fresh FormsWebBrowser wrapper.
        /// </summary>
        ViewAttributes attributes_ = new ViewAttributes();
        /// <summary>
        /// Only handed out through the JavaScriptQueue property; nothing in this class adds to it.
        /// </summary>
        JavaScriptQueue queue_ = new JavaScriptQueue();

        private meldanix.helpers.externalinterfaces.EmbeddableJscriptObject jscriptObject_;
        /// <summary>
        /// Set to null on dispose; display, navigation, sizing and debugging members then return
        /// early or do nothing.
        /// </summary>
        protected meldanix.views.custom.controls.IWebBrowser browser_;

        private DisplayStyle style_;
        /// <summary>
        /// Holds the redirected, converted scriptlet rather than the argument passed to
        /// DisplayScriptlet; it is null until the first display.
        /// </summary>
        private ViewableScriptlet scriptletToDisplay_;

        /// <summary>
        /// Initializes a new instance of HtmlView
        /// </summary>
        /// <param name="style">The style of this view</param>
        /// <param name="pageName">The name of the page to display the view on</param>
        /// <param name="templateName">The name of the template that this view will be using</param>
        public HtmlView(DisplayStyle style, string pageName, string templateName) : this(style, pageName, templateName, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of HtmlView with a jscript object
        /// </summary>
        /// <param name="style">The style of this view</param>
        /// <param name="pageName">The name of the page to display the view on</param>
        /// <param name="templateName">The name of the template that this view will be using</param>
        /// <param name="objectForScripting">The object that this view will be using for javascript</param>
        public HtmlView(DisplayStyle style, string pageName, string templateName, EmbeddableJscriptObject objectForScripting)
        {
            pageName_ = pageName;
            templateName_ = templateName;
            Margin = new Padding(0);
            InitializeBrowser(objectForScripting);

            style_ = style;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Temp files are removed and the scriptlet is detached before the browser is disposed,
            // and clearing browser_ turns later display and navigation calls into no-ops.
            if (disposing)
            {
                CleanupTempFile();
                UndisplayCurrentSciptlet();

                ((IDisposable)browser_).Dispose();
                browser_ = null;
            }
            base.Dispose(disposing);
        }
        ~HtmlView()
        {
            // Does only the temp-file cleanup, which finds a null path and does nothing if Dispose
            // already ran it.
            CleanupTempFile();
        }

        public void DisplayScriptlet(ViewableScriptlet scriptlet)
        {
            if (browser_ == null) { return; }

            // Removes the old scriptlet's redisplay callback and view before it is replaced.
            UndisplayCurrentSciptlet();

            // Shows whatever GetRedirectedScriptlet returns, so later lookups by name match that
            // scriptlet rather than the argument.
            scriptletToDisplay_ = ViewableScriptlet.CompleteScriptletConversion(scriptlet.Scriptlet.GetRedirectedScriptlet());
            Scriptlet current = scriptletToDisplay_.Scriptlet;
            current.ScriptletController.View = this;

            // Assigning the property writes a new temp file and navigates the browser to it.
            HtmlForScriptlet = HtmlGenerator.GenerateHtml(pageName_, templateName_, scriptletToDisplay_, style_);

            // The callback ignores its argument and re-renders the stored scriptlet, writing a
            // fresh temp file each time.
            current.OnRequireRedisplay =  (redisplayScriptlet) => { DisplayScriptlet(scriptletToDisplay_); };
        }

        public void DisplayScriptlet(object scriptlet)
        {
            // An argument that is not a ViewableScriptlet makes the cast throw
            // InvalidCastException.
            DisplayScriptlet((ViewableScriptlet)scriptlet);
        }

        public void ScriptletTriggerValueChanged(
            object scriptlet, 
            bool newValue)
        {
        }

        public void ResizeAllScriptlets(DisplayStyle newStyle)
        {
        }

        /// <summary>
        /// Get factors that need to be calculated for the zboards browser
        /// </summary>
        /// <param name="name">Name of the browser</param>
        /// <returns>Listing of the factors for the browser</returns>
        public DisplayStyle GetStyle(string name)
        {
            // The name is ignored because the view holds a single style.
            return style_;
        }

        /// <summary>
        /// Get the name of the style that matches the desired name
        /// </summary>
        /// <param name="name">Browser name</param>
        /// <returns>Style Name</returns>
        public string GetStyleName(string name)
        {
            return GetStyle(name).Name;
        }

        /// <summary>
        /// Set the browser width and height to the values specified in the style
        /// </summary>
        /// <param name="scriptletName">IGNORED: Scriptlet Name</param>
        /// <param name="style">Style that we are saving</param>
        public void SetStyle(string scriptletName, DisplayStyle style)
        {
            style_ = style;
            // The size changes only when the style defines both dimensions; otherwise only the
            // stored style is replaced.
            if (style_.Height != null && style_.Width != null)
            {
                SetControlSize(style_.Width.Value, style_.Height.Value);
            }
        }

        /// <summary>
        /// Set the browser style (etc width and height) to the desired style
        /// </summary>
        /// <param name="scriptletName">IGNORED: Scriptlet Name</param>
        /// <param name="styleName">Style Name</param>
        public void SetStyleName(string scriptletName, string styleName)
        {
            SetStyle(scriptletName, DisplayStyle.Lookup(styleName));
        }

        public void ChangeLocation(string url)
        {
            if (browser_ != null)
            {
                // new Uri throws UriFormatException for a relative or malformed url.
                browser_.Navigate(new Uri(url));
            }
        }

        public string GetBrowserAttribute(string name)
        {
            // A new wrapper is made on each call, so attributes see the browser's current size
            // with a scaling of 1.0.
            return attributes_.Get(new FormsWebBrowser(browser_), name);
        }

        public System.Drawing.Point PointToScreen(System.Drawing.Point point)
        {
            return browser_.PointToScreen(point);
        }

        public ViewableScriptlet GetScriptlet(string name)
        {
            // Matches only the single displayed scriptlet by name; any other name gives null.
            if (scriptletToDisplay_ != null && scriptletToDisplay_.Name == name)
            {
                return scriptletToDisplay_;
            }
            return null;
        }

        public ScriptletController GetController(string name)
        {
            ViewableScriptlet controllable = GetScriptlet(name);
            if (controllable != null)
            {
                return controllable.Scriptlet.ScriptletController;
            }
            return null;
        }


        public List<ViewableScriptlet> Scriptlets
        {
            get
            {
                // Always a one-element list, whose element is null if nothing has been displayed
                // yet.
                return new List<ViewableScriptlet>() { scriptletToDisplay_ };
            }
        }

        public string GetJavaScriptToExecute()
        {
            // Precondition: a scriptlet has been displayed, since scriptletToDisplay_ is
            // dereferenced without a check.
            return scriptletToDisplay_.Scriptlet.ScriptletController.GetJavaScriptToExecute();
        }

        public meldanix.helpers.externalinterfaces.JavaScriptQueueInterface JavaScriptQueue
        {
            get
            {
                return queue_;
            }
        }

        public string GetWebPageContentsForDebugging()
        {
            if (browser_ != null)
            {
                return browser_.Document.Html;
            }
            return "";
        }

        /// <summary>
        /// Each assignment creates a new temp file and navigates to its ".html" twin; the previous
        /// pair is deleted first, so only the latest pair remains.
        /// </summary>
        private string HtmlForScriptlet
        {
            set
            {
                // Locking this serializes with CleanupTempFile, which also locks the view.
                lock (this)
                {
                    CleanupTempFile();
                    // GetTempFileName creates an empty file at a unique path, and the page is
                    // written to that path plus .html, giving a pair such as X.tmp and X.tmp.html
                    // that CleanupTempFile deletes together.
                    tempFilePath_ = Path.GetTempFileName();
                    string tempFile = tempFilePath_ + ".html";
                    File.WriteAllText(tempFile, value);

                    if (browser_ != null)
                    {
                        browser_.Navigate(new Uri(tempFile));
                    }
                }
            }
        }

        private void InitializeBrowser(meldanix.helpers.externalinterfaces.EmbeddableJscriptObject objectForScripting)
        {
            // A null scripting object falls back to DefaultEmbeddableJscriptObject, which
            // subclasses can override.
            jscriptObject_ = objectForScripting != null ? objectForScripting : DefaultEmbeddableJscriptObject();
            browser_ = WebBrowserAdapaterFactory.CreateInstance();
            browser_.ObjectForScripting = jscriptObject_;
            // Scroll bars, the context menu and browser shortcuts are turned off; only Alt+F4 and
            // F1 get handling here, through PreviewKeyDown.
            browser_.ScrollBarsEnabled = false;
            browser_.IsWebBrowserContextMenuEnabled = false;
            browser_.WebBrowserShortcutsEnabled = false;
            browser_.PreviewKeyDown += new PreviewKeyDownEventHandler(browser__PreviewKeyDown);
            browser_.Margin = new Padding(0);
            // With wrapping off, the FlowLayoutPanel keeps its contents on a single row.
            WrapContents = false;

            // The adapter's underlying WinForms control is what gets added to the panel.
            Control control = browser_.GetControl();

            Controls.Add(control);
        }

        private void browser__PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Alt+F4 is checked first and runs the exit action through the shared action factory;
            // F1 runs the help-window action.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                ActionFactoryManager.Get.ExecuteAction(ActionFactoryManager.Get.CreateExitAction());
            }

            else if (e.KeyCode == Keys.F1)
            {
                ActionFactoryManager.Get.ExecuteAction(ActionFactoryManager.Get.CreateShowHelpWindow());
            }
        }

        protected virtual meldanix.helpers.externalinterfaces.EmbeddableJscriptObject DefaultEmbeddableJscriptObject()
        {
            // The default scripting bridge is built around this view.
            return new ComBridge(this);
        }

        private void CleanupTempFile()
        {
            lock (this)
            {
                if (tempFilePath_ != null)
                {
                    // Each delete is tried on its own, so a failure on the first file still lets
                    // the .html file be attempted; only IOException is caught and logged.
                    try
                    {
                        File.Delete(tempFilePath_);
                    }
                    catch (IOException ioe)
                    {
                        LOG.Warn("Failed to clean up first temp file from HtmlView because of: " + ioe.ToString());
                    }

                    try
                    {
                        File.Delete(tempFilePath_ + ".html");
                    }
                    catch (IOException ioe)
                    {
                        LOG.Warn("Failed to clean up second temp file from HtmlView because of: " + ioe.ToString());
                    }

                    // The path is cleared even when a delete failed, so the same files are not
                    // tried again.
                    tempFilePath_ = null;
                }
            }
        }

        private void SetControlSize(int width, int height)
        {
            if (browser_ == null)
            {
                return;
            }

            // With a parent and no fixed style width, the width follows the parent: a parent 800
            // wide with ControlAdjustment.Width 4 gives 800 + 4 - 20 = 784 for both the panel and
            // the browser's client area.
            if (this.Parent != null && !style_.Width.HasValue)
            {
                Width = this.Parent.Width + style_.ControlAdjustment.Width - scrollBarAdjustment_;
                Height = height + style_.ControlAdjustment.Height;
                browser_.ClientSize = new System.Drawing.Size(this.Parent.Width + style_.ControlAdjustment.Width - scrollBarAdjustment_,
                    height + style_.BrowserAdjustment.Height);
            }
            else
            {
                // Otherwise the given width is used: width 300 with ControlAdjustment.Width 4
                // gives 304; heights add ControlAdjustment.Height for the panel and
                // BrowserAdjustment.Height for the browser.
                Width = width + style_.ControlAdjustment.Width;
                Height = height + style_.ControlAdjustment.Height;
                browser_.ClientSize = new System.Drawing.Size(width + style_.ControlAdjustment.Width,
                    height + style_.BrowserAdjustment.Height);
            }

            if (scriptletToDisplay_ != null)
            {
                LOG.Debug("HtmlView containing " + scriptletToDisplay_.Scriptlet.Name + " is set to (" + Width + "," + Height
                    + ") and browser is set to (" + browser_.ClientSize.Width + "," + browser_.ClientSize.Height + ").");
            }
        }

        protected override void OnParentChanged(EventArgs args)
        {
            // Missing style dimensions come from the parent's size minus twice its margin total:
            // for example, height 600 with Margin.Vertical 10 gives 580.
            if (this.Parent != null)
            {
                SetControlSize(
                    style_.Width != null ? style_.Width.GetValueOrDefault() : this.Parent.Width - 2 * this.Parent.Margin.Horizontal,
                    style_.Height != null ? style_.Height.GetValueOrDefault() : this.Parent.Height - 2 * this.Parent.Margin.Vertical);
            }
        }

        protected meldanix.helpers.externalinterfaces.EmbeddableJscriptObject JavaScriptObject
        {
            get
            {
                return jscriptObject_;
            }
        }

        private void UndisplayCurrentSciptlet()
        {
            if (scriptletToDisplay_ != null)
            {
                // Clearing the callback stops the old scriptlet's redisplay requests from
                // re-rendering this view.
                scriptletToDisplay_.Scriptlet.OnRequireRedisplay = null;
                scriptletToDisplay_.SetView(null);
            }
        }
    }

    /// <summary>
    /// Fixed to the page name DynamicCodeRunner and template MainTemplate; ChangeLocation is
    /// redeclared with new and only forwards to the base.
    /// </summary>
    class DynamicCodeRunnerControl : HtmlView
    {
        internal DynamicCodeRunnerControl(DisplayStyle style, meldanix.helpers.externalinterfaces.EmbeddableJscriptObject obj) : base(style, "DynamicCodeRunner", "MainTemplate", obj)
        {
        }

        public new void ChangeLocation(string url)
        {
            base.ChangeLocation(url);
        }
    }
}
