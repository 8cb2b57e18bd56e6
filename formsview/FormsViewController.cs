/*
 * Builds the WinForms main window and its layout from the page-style setting and command-line
 * options, fills the layout with header, link and footer panels, runs the message loop, and runs
 * delegates queued from other threads on the UI thread. CreateUI must run first, because almost
 * every other member uses the mainWindow and layout fields it assigns. On the fast-startup path,
 * the window's Load event calls ResetViews, and the first paint of the new link panel (or header)
 * then calls ShowStartingPage. Otherwise the window stays transparent until OnPreEnumeration, and
 * OnEnumerationDone makes it visible. QueueAsynchronousProcess and a 250 ms WinForms timer share
 * the two task lists.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using meldanix.interfaces;
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;

using meldanix.controllers;//MainController

using meldanix.models.alerts;
using meldanix.models.properties;
using meldanix.models.properties.commandline;
using meldanix.models.script;

using meldanix.views.windows.main;
using meldanix.views.layouts;
using meldanix.views.custom.utilities;

using formsview.views.windows.main;
using formsview.views.layouts;
using formsview.views.layouts.lttlite;//lttlite layout
using formsview.views.panels;
using formsview.views.panels.carecenter;//CareCentral panels: TabbedLinkPanel
using formsview.views.panels.veldarex;
using formsview.views.panels.lttlite;//lttlite panels

using asapi;

namespace formsview
{
    /// <summary>
    /// Implements IWin32Window through the Handle property, which returns the main window's handle,
    /// so the controller itself can be passed wherever a window owner is expected.
    /// </summary>
    internal class FormsViewController: IViewController, IWin32Window
    {
      /// <summary>
      /// Watches the application message pump for three setting-related messages and raises
      /// DisplaySettingsChanged once for each one seen; StartUILoop registers it with
      /// Application.AddMessageFilter.
      /// </summary>
      private class SettingChangeMessageFilter: ISettingChangeMessageFilter, IMessageFilter
      {
            #region IMessageFilter Members
            /// <summary>
            /// PreFilterMessage compares Message.Msg against these three values; no other message
            /// triggers the event.
            /// </summary>
            const int WM_SETTINGCHANGE = 0x0000201A;
            const int WM_SYSCOLORCHANGE = 8213; // 0x00002015
            const int WM_THEMECHANGED = 8986;   // 0x0000231A
         protected virtual void OnDisplaySettingsChanged(EventArgs e)
         {
            // Make a temporary copy of the event to avoid possibility of
            // a race condition if the last subscriber unsubscribes
            // immediately after the null check and before the event is raised.
            EventHandler handler = DisplaySettingsChanged;
            // Event will be null if there are no subscribers
            if (handler != null)
               // Use the () operator to raise the event.
               handler(this, e);
         }

          /// <summary>
          /// Raised synchronously on the thread that pumps messages, so subscribers run on the UI
          /// thread.
          /// </summary>
          public event EventHandler DisplaySettingsChanged;
          private void ChangeDisplaySettings()
          {
             OnDisplaySettingsChanged(new System.EventArgs());
          }
          /// <summary>
          /// Called for every message before it is dispatched. Returning true for a matching
          /// message removes it from dispatch, so forms never receive these three messages; any
          /// other message returns false and is dispatched normally.
          /// </summary>
          public bool PreFilterMessage(ref Message m)
          {
             if (m.Msg == WM_SETTINGCHANGE ||
                 m.Msg == WM_SYSCOLORCHANGE ||
                 m.Msg == WM_THEMECHANGED)
             {
                 ChangeDisplaySettings();
                 return true;
             }
             return false;
          }
            #endregion
        }
      #region IViewController Members
      #region Variables
        /// <summary>
        /// Assigned only in CreateUI. Most members dereference it without a null check, so they
        /// must not be called before CreateUI; InvokeRequired, SetCursor and ResetViews are the
        /// members that check for null.
        /// </summary>
        private IMainWindow mainWindow;
        /// <summary>
        /// Also assigned only in CreateUI; it holds the page, header, link and footer panels that
        /// ResetViews and SetPage replace.
        /// </summary>
        private ILayout layout;
        
        private IPageManager pageManager = new FormsPageManager();
        
        /// <summary>
        /// Created together with the controller but only active once StartUILoop adds it to the
        /// message pump; the MessageFilter property exposes it.
        /// </summary>
        private ISettingChangeMessageFilter messageFilter = new SettingChangeMessageFilter();

        /// <summary>
        /// HWND_NOTOPMOST and the SWP flags are passed to SetWindowPos in RestoreFocusToMainWindow;
        /// the SW values are passed to ShowWindow in BringMainWindowToFront.
        /// </summary>
        private const int HWND_NOTOPMOST = -2;
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_RESTORE = 9;

        /// <summary>
        /// Counts calls to OnPreEnumeration; the window visibility and opacity reset there happens
        /// only while this is still 0.
        /// </summary>
        private short enumerationTimes;
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(FormsViewController));
        /// <summary>
        /// Other threads add tasks here under its own lock; each timer tick moves them into
        /// asyncQueue_ and runs them. Producers therefore never wait for a running task, only for
        /// the short move.
        /// </summary>
        private List<ExecuteOperationDelegate> newAsyncTasks = new List<ExecuteOperationDelegate>();
        private List<ExecuteOperationDelegate> asyncQueue_ = new List<ExecuteOperationDelegate>();
        /// <summary>
        /// Static counters shared by every instance: runCount grows with each queued task and
        /// processCount with each executed task.
        /// </summary>
        static int processCount = 0, runCount = 0;
        #endregion
        /// <summary>
        /// Chooses the window class in this order: LTTLite, then SystemTools or SystemToolsHDD,
        /// then a skinned window (when USE_SKINNED_WINDOW is set, or for Veldarex outside help and
        /// support), otherwise MainWindow. It then picks the layout, margin, sizing and start-up
        /// hook.
        /// </summary>
        public void CreateUI()
        {
            // Either option is null when it is not on the command line; the layout chain below
            // tests for that.
            CommandLineOption helpAndSupportOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("helpandsupport");
            CommandLineOption systemInformationOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("systeminformation");

            bool isSilentEnumeration = MainController.Instance.CommandLineManager.HasGivenOption("silentenumeration");
            bool isDashboardMode     = MainController.Instance.CommandLineManager.HasGivenOption("dashboard");
            // True when any process with this name is running; together with the dashboard option
            // and setting below, it reserves margin space beside the window.
            bool isRunningInDashboard = Process.GetProcessesByName("pcdrsysmon").Length > 0;  // if silentenumeration argument is missing but main process is running in dashboard mode,
                                                                                              // resize the main window to avoid covering the parent window

          //Main window
          if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LTTLite)
          {
              mainWindow = new LttLiteWindow();
              LOG.Debug("Initialized LTTLite window");
              // Show our custom title on window load - otherwise the window takes the Form Title (which we don't use)
              this.AddOnMainWindowLoad(delegate (object a, EventArgs b)
              {
                  ((LttLiteWindow)mainWindow).SetTitle();
              });
          }
          else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemTools ||
                   AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemToolsHDD)
          {
              // Fixed, non-resizable, borderless window; the Standard theme gets one background
              // image and every other theme gets the ice variant.
              mainWindow = new BorderlessWindow();
              ((BorderlessWindow)mainWindow).AllowResize = false;
              ((BorderlessWindow)mainWindow).EnableTitleBar = false;
              mainWindow.Text = MeldanixLocalization.GetString("title");
              mainWindow.BackgroundImage = (AppSetting.PAGE_THEME.EnumValue<Theme>() == Theme.Standard) ? ImageManagerFactory.GetImage(@"systemtools\meldanix6_background") : ImageManagerFactory.GetImage(@"systemtools\meldanix6_background_ice");
              mainWindow.BackgroundImageLayout = ImageLayout.Stretch;
              // Size, FixedSize and MinimumSize all get the same value, 896x670, or 896x500 at
              // netbook resolution. A non-null FixedSize later sends CreateUI down the
              // display-settings path instead of screen fitting.
              Size systemToolsWindowDefaultSize = new Size(896, 670);
              if (MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
              {
                  systemToolsWindowDefaultSize = new Size(896, 500);
              }
              mainWindow.Size = systemToolsWindowDefaultSize;
              mainWindow.FixedSize = systemToolsWindowDefaultSize;
              mainWindow.MinimumSize = systemToolsWindowDefaultSize;
          }
          else if ( AppSetting.USE_SKINNED_WINDOW.BoolValue || ((AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Veldarex) && !MainController.Instance.CustomizationManager.IsHelpAndSupport))
          {
                // The CarePack branch below is reached only when USE_SKINNED_WINDOW is set,
                // because CarePack styles are not Veldarex and cannot satisfy the other half of
                // the condition.
                mainWindow = new SkinnableWindow();
                if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Veldarex && !MainController.Instance.CustomizationManager.IsHelpAndSupport)
                    mainWindow.WindowState = FormWindowState.Maximized;    //Maximize window for Veldarex Skin UI

              if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePack
                  || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePackHDD ) 
              {
                  ((SkinnableWindow)mainWindow).AllowResize = false;

                  Size carepackToolsWindowDefaultSize = new Size(880, 675);
                  Size carepackToolsWindowAlterSize = new Size(880, 515);
                  // The height check reads Size right after the assignment. If it reports less
                  // than 675, or the screen is at netbook resolution, the 880x515 size becomes the
                  // fixed and minimum size; otherwise 880x675 is used.
                  mainWindow.Size = carepackToolsWindowDefaultSize;
                  
                  if(mainWindow.Size.Height < carepackToolsWindowDefaultSize.Height 
                     || MainController.Instance.CustomizationManager.IsRunningAtNetbookResolution)
                  {
                        mainWindow.FixedSize = carepackToolsWindowAlterSize;
                        mainWindow.MinimumSize = carepackToolsWindowAlterSize;
                  }
                  else
                  {
                      mainWindow.FixedSize = carepackToolsWindowDefaultSize;
                      mainWindow.MinimumSize = carepackToolsWindowDefaultSize;
                  }
              }
          }
          else
          {
              mainWindow = new MainWindow();
          }

          // A silent enumeration keeps the window invisible and out of the taskbar.
          // OnPreEnumeration restores the opacity only on its first call, and only without fast
          // startup.
          if (isSilentEnumeration)
          {
              ((Form)mainWindow).Opacity = 0.00;
              ((Form)mainWindow).ShowInTaskbar = false;
          }
            

          //Layout
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LTTLite)
            {
                // Layout precedence: LTTLite, then the singlepane setting, help and support,
                // system information, Veldarex, VeldarexHDD, the CarePack and SystemTools styles,
                // and classic last.
                layout = new LttLiteLayout();
                LOG.Debug("Initialized LttLiteLayout");
            }
            else if (AppSetting.MAIN_LAYOUT.StringValue == "singlepane")
            {
                layout = new HeaderOnlyLayout();
            }
            else if (helpAndSupportOption != null && DeviceCapability.INVALID().operatorNotEquals(new DeviceCapability(helpAndSupportOption.Argument)) || MainController.Instance.CommandLineManager.HasGivenOption("runscriptwithhas"))
            {
                layout = new HASLayout();
            }
            else if (systemInformationOption != null)
            {
                layout = new HASLayout();
            }
            else if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Veldarex)
            {
                mainWindow.Size = new Size(1024, 768);
                // The minimum size scales 800x600 by the DPI factor and truncates: a factor of
                // 1.25 gives 1000x750, and 1.5 gives 1200x900.
                mainWindow.MinimumSize = new Size((int)(800 * UtilDPIFactor.getDPIFactor()), (int)(600 * UtilDPIFactor.getDPIFactor()));
                UserControl veldarexLayout = new HeaderHomeFooterLayout();
				veldarexLayout.BackColor = Color.Black;
                veldarexLayout.ForeColor = Color.White;
                // Built through a UserControl variable so that BackColor and ForeColor can be set
                // before it is stored as the ILayout.
                layout = veldarexLayout as ILayout;
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.VeldarexHDD)
            {
                mainWindow.Size = new Size(1024, 800);
                layout = new ClassicTableLayout();
            }
            else if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePack 
                    || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePackHDD
           || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemTools || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemToolsHDD)
            {
				layout = new AllVerticalLayout();
            }
            else //classic = no header, link, footer panels
            {
                layout = new ClassicTableLayout();
            }

            // Show the alert pane when scheduler is installed.
            if ( isDashboardMode || AppSetting.DASHBOARD.StringValue != null || isRunningInDashboard ) {
                if ( MeldanixLocalization.IsRTLLanguage ) {
                    mainWindow.Margin = new Padding( 260, 10, 10, 10 );
                }
                else {
                    mainWindow.Margin = new Padding( 10, 10, 260, 10 );
                }
            }

        Image bodyBackgroundImage = AppSetting.IMAGES_BODY_BACKGROUND.ImageValue;
            // Without a configured body image, the layout keeps its own background.
            if (bodyBackgroundImage != null)
            {
                layout.BackgroundImage = bodyBackgroundImage;
            }

            mainWindow.Layout = layout as Control;
            // A window with a fixed size is resized and checked against the screen now and on
            // every display change; any other window is placed by FitFormToScreen within the
            // primary screen's working area.
            if (mainWindow.FixedSize != null )
            {
                SystemEvents.DisplaySettingsChanged += new EventHandler(SystemTools_DisplaySettingsChanged);
                // Called directly once, with null arguments, so the fixed size and the resolution
                // warning apply before the window is first shown.
                SystemTools_DisplaySettingsChanged(null, null);
          }
          else
          {
              mainWindow.StartPosition = FormStartPosition.Manual;  // Manually set the startposition to prevent Windows from doing its own
                                                                    // positioning before the FormCenterSize call below
              mainWindow.Bounds = FormCenterSize.FitFormToScreen( mainWindow.Bounds, mainWindow.Margin, Screen.PrimaryScreen.WorkingArea );
          }

            // Reading Handle creates the handle here; without it, Invoke from another thread
            // before Application.Run would have no handle to post to.
            IntPtr mainWindowHandle = mainWindow.Handle;//create the main window handle at main thread, so that other thread callbacks can use this

            LOG.Debug("About to check for scheduled task");
            /*When the PelviMex is executed by Scheduled Task, the Main forms should not be displayed*/
            if (!MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon"))
            {
                LOG.Debug("Not running scheduled task. We can now reset views.");
                if (UseFastStartup())
                {
                    // The handler removes itself before calling ResetViews, so the reset runs once
                    // on the first Load. The handler variable is declared first so the delegate
                    // can refer to itself.
                    EventHandler handler = null;
                    handler = delegate(object a, EventArgs b) {
                        ((Form)mainWindow).Load -= handler;
                        LOG.Debug("Executing Load delegate on the main window. Calling reset views.");
                        this.ResetViews();
                    };
                    LOG.Debug("Attaching Load Handler to the main window");

                    ((Form)mainWindow).Load += handler;
                }
                else
                {
                    ((Form)mainWindow).Opacity = 0.00;
                }
            }
        }
        /// <summary>
        /// Applies the fixed size to the window and warns when that size exceeds the full bounds of
        /// the monitor holding the window. For example, a 896x670 window on a 1024x600 monitor
        /// fails the height test, and "{screenResolution}" is replaced by "896 x 670".
        /// </summary>
        void SystemTools_DisplaySettingsChanged(object sender, EventArgs e)
        {
            // Under runprofiler, neither the resize nor the warning happens, including on the
            // first direct call from CreateUI.
            if (MainController.Instance.CommandLineManager.HasGivenOption("runprofiler"))
            {
                return;
            }
            
            // CreateUI subscribes this handler only when FixedSize has a value, so the default of
            // an empty size is not expected here.
            Size itsFixedSize = mainWindow.FixedSize.GetValueOrDefault();
            mainWindow.Size = mainWindow.MinimumSize = itsFixedSize;
            Rectangle workingRectangleForMonitor = Screen.GetBounds(mainWindow.Bounds);
            if (workingRectangleForMonitor.Width < mainWindow.Width
                      || workingRectangleForMonitor.Height < mainWindow.Height)
            {
                MeldanixMessageBox.Show(
                  MeldanixLocalization.GetString("ScreenResolutionWarning").Replace("{screenResolution}", String.Format("{0} x {1}", itsFixedSize.Width, itsFixedSize.Height)),
                  MeldanixLocalization.GetString("title")
                  );
            }
        }
        
      /// <summary>
      /// Clears the page history, builds the header, link and footer for the current style, swaps
      /// them into the layout, and then shows a start page. A panel is replaced only when a new one
      /// was built, so styles that build no footer keep the existing one.
      /// </summary>
      public void ResetViews()
      {
         LOG.Debug("In reset views. About to initialize header and such.");

         if (mainWindow != null)
         {
             MainController.Instance.ActionManager.PageHistory.Clear();

            UserControl newHeader = null;
            UserControl newLink   = null;
            UserControl newFooter = null;

            UserControl oldHeader = layout.HeaderPanelControl;
            UserControl oldLink   = layout.LinkPanelControl;
            UserControl oldFooter = layout.FooterPanelControl;

            CommandLineOption helpAndSupportOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("helpandsupport");
            CommandLineOption systemInformationOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("systeminformation");
            // Header precedence mirrors the layout chain in CreateUI, except that the fh option,
            // not runscriptwithhas, selects the help-and-support header here.
            if (helpAndSupportOption != null && DeviceCapability.INVALID().operatorNotEquals(new DeviceCapability(helpAndSupportOption.Argument)) || MainController.Instance.CommandLineManager.HasGivenOption("fh"))
            {
                newHeader = new formsview.views.headers.HASHeader();
            }
            else if (systemInformationOption != null)
            {
                newHeader = new formsview.views.headers.HASHeader();
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Veldarex)
            {
                newHeader = new formsview.views.headers.touch.TouchHeader();
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePack
                     ||AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePackHDD)
            {
                newHeader = new formsview.views.headers.lttlite.LttLiteHeader();
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemTools 
                     || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemToolsHDD)
            {
                newHeader = new formsview.views.headers.systemtools.SystemToolsHeader();
            }
            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LTTLite)
            {
                newHeader = new formsview.views.headers.lttlite.LttLiteHeader();
                LOG.Debug("Initialized LTTLiteHeader.");
            }
            else
            {
                newHeader = new formsview.views.headers.ClassicHeader();
            }

            // Veldarex, SystemTools and SystemToolsHDD get no link panel; for them, the paint hook
            // below falls back to the header.
            if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.Veldarex
             && AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.SystemTools
             && AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() != PageStyle.SystemToolsHDD)
            {
                if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePack
                   || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePackHDD)
                {
                    newLink = new TabbedLinkPanel();
                }
                else if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Embedded) {
                    newLink = new VeldarexLinkPanel();
                }
                else if(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LTTLite)
                {
                    newLink = new LttLiteLinkPanel();
                }
                else
                {
                    // The flag tells LinkPanel whether the style is VeldarexHDD; every other
                    // remaining style passes false.
                    newLink = new LinkPanel(AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.VeldarexHDD);
                }
            }

            // Only Veldarex, CarePack, CarePackHDD and the SystemTools styles build a footer;
            // every other style leaves newFooter null.
            if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.Veldarex ) {
                newFooter = new formsview.views.footers.touch.TouchFooter();
            }
            else if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePack) {
                newFooter = new formsview.views.footers.carecenter.CareCenterFooter();
            }
            else if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.CarePackHDD) {
                newFooter = new formsview.views.footers.carecenter.CareCenterFooterHDD();
                newFooter.Padding = new Padding(10, 0, 10, 0);
            }

            else if (AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemTools
                     || AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.SystemToolsHDD)
            {
                newFooter = new formsview.views.footers.systemtools.SystemToolsFooter();
            }
            // The new panel is placed before the old one is disposed, so the layout never holds a
            // disposed control. Old panels are disposed only when they are replaced.
            if (newHeader != null)
            {
                layout.HeaderPanelControl = newHeader;
                if (oldHeader != null)
                {
                    oldHeader.Dispose();
                }
            }
            if (newLink != null)
            {
                layout.LinkPanelControl = newLink;
                if (oldLink != null)
                {
                    oldLink.Dispose();
                }
            }
            if (newFooter != null)
            {
                layout.FooterPanelControl = newFooter;
                if (oldFooter != null)
                {
                    oldFooter.Dispose();
                }
            }
            if (UseFastStartup() && !MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon"))
            {
                // The start page waits for the first paint of the new link panel, so the shell
                // appears before the page loads. Styles that create no link panel, such as
                // Veldarex and SystemTools, wait for the first paint of the new header instead.
                UserControl paintTarget = newLink ?? newHeader;
                // The paint handler detaches itself, so ShowStartingPage runs once per ResetViews
                // call, however often the panel repaints.
                PaintEventHandler handler = null;
                handler = delegate(object a, PaintEventArgs b) {
                   paintTarget.Paint -= handler;
                    this.ShowStartingPage(null, null);
                };
                paintTarget.Paint += handler;
            }
            else
            {
                // Without fast startup, or under backgroundmon, pre-enumeration runs before the
                // home page is shown directly, and the start-page setting is ignored.
                MainController.PreEnumerate();
                MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowHomePage());
            }
         }
      }
      #endregion

      #region Public Properties
        /// <summary>
        /// Returns false while there is no window, so callers run the work directly on the current
        /// thread instead of marshalling it.
        /// </summary>
        public bool InvokeRequired()
        {
            if (mainWindow == null)
            {
                LOG.Info("Invoke required called when mainWindow is null, returning false");
                return false;
            }
            else
            {
            return mainWindow.InvokeRequired;
            }
         }

         /// <summary>
         /// Uses Control.Invoke, which blocks the caller until the delegate has run on the UI
         /// thread; it needs mainWindow to be set.
         /// </summary>
         public object Invoke(Delegate method, params object[] args)
         {
            return mainWindow.Invoke(method, args);
         }
      #endregion
      #region ILoopControl Members

      /// <summary>
      /// Only Default and Wait are mapped; any other cursor type leaves the current cursor
      /// unchanged.
      /// </summary>
      public void SetCursor(CursorTypes type)
      {
         if (mainWindow != null)
         {
            switch (type)
            {
                case CursorTypes.Default: { mainWindow.Cursor = Cursors.Default; break; }
                case CursorTypes.Wait   : { mainWindow.Cursor = Cursors.WaitCursor; break; }
            }
         }
      }

      /// <summary>
      /// Re-enables the window, activates it, then calls SetWindowPos with the current location and
      /// SWP_NOSIZE, so the position and size stay as they are.
      /// </summary>
      public void RestoreFocusToMainWindow()
      {
          Win32Interop.EnableWindow( mainWindow.Handle, true );  // in case it's disabled
          Win32Interop.SetActiveWindow( mainWindow.Handle );

          Win32Interop.SetWindowPos( mainWindow.Handle.ToInt32(), HWND_NOTOPMOST, mainWindow.Location.X, mainWindow.Location.Y, 0, 0, SWP_NOSIZE | SWP_NOZORDER );
      }

      public void MinimizeMainWindow()
      {
         mainWindow.WindowState = FormWindowState.Minimized;
      }

      public bool IsMainWindowMinimized() {
         return mainWindow.WindowState == FormWindowState.Minimized;
      }

    public Point MainWindowLocation()
         {
           return mainWindow.Location;
         }
    public Size MainWindowSize()
         {
           return mainWindow.Size;
         }
      /// <summary>
      /// Handlers attach to the Load event of the window that CreateUI created, so this must be
      /// called after the window is assigned, as CreateUI does for the LTTLite title.
      /// </summary>
      public void AddOnMainWindowLoad(EventHandler handler)
      {
         mainWindow.Load += handler;
      }

      /// <summary>
      /// Starts what is considered the UI Loop
      /// </summary>
      public void StartUILoop()
      {
         // hook up to the message pump so we can check for display changes
         Application.AddMessageFilter( (IMessageFilter)this.MessageFilter );

          // The timer is started before Application.Run, so queued tasks begin running once the
          // loop pumps its first tick.
          StartAsyncDelegateTimer();

          double mainWindowLaunchTime = StopWatchLogger.Clock();
          StopWatchLogger.NoteClock( StopWatchLogger.noteViewContStartLoop, mainWindowLaunchTime );
          // Blocks until the main form closes; all UI events, timer ticks and filtered messages
          // are handled inside this call.
          Application.Run(mainWindow.AsForm());
      }
      #endregion

      #region IViewMediator Members
      /// <summary>
      /// Sets a new page using newPage as the UI element
      /// </summary>
      /// <param name="newPage"></param>
      public void SetPage(object newPage)
      {
        // A null page, or one that is not a UserControl, only hides or disposes the old page here;
        // ClearPage is the method that also empties the page panel.
        UserControl newPageUserControl = newPage as UserControl;

        // Pages implementing ICachedPage are only hidden so they can be shown again later; any
        // other page is disposed.
        UserControl oldPageUserControl = layout.PagePanelControl;

        //Dispose of, or Hide, the Old Page
        if ( oldPageUserControl != null && oldPageUserControl is ICachedPage)
		{
			((ICachedPage)oldPageUserControl).HidePage();
		}
		else if (oldPageUserControl != null)
		{
			oldPageUserControl.Dispose();
		}
		
		//Set the new page, or clear it.
        if (newPageUserControl != null)
        {
			// The page is placed in the layout before Focus and ShowPage, so both act on a control
			// that is already parented.
			layout.PagePanelControl = newPageUserControl;
			newPageUserControl.Focus();
			
			if (newPageUserControl is ICachedPage)
			{
				((ICachedPage)newPageUserControl).ShowPage();
			}
        }
      }
	  
      /// <summary>
      /// Same hide-or-dispose rule as SetPage, then leaves the page panel empty.
      /// </summary>
      public void ClearPage()
      {
        UserControl oldPageUserControl = layout.PagePanelControl;

        //Dispose of, or Hide, the Old Page
        if ( oldPageUserControl != null && oldPageUserControl is ICachedPage )
        {
        ((ICachedPage)oldPageUserControl).HidePage();
        }
        else if ( oldPageUserControl != null )
        {
            ((UserControl)oldPageUserControl).Dispose();
        }

        layout.PagePanelControl = null;
        
      }

      /// <summary>
      /// Sets the visibility of the Link panel to the that specified by panelVisibility.
      /// If panelVisibility is set to PanelVisibility.NotApplicable, the visibility is unchanged.
      /// </summary>
      /// <param name="panelVisibility"></param>
      public void SetLinkPanelVisibility(PanelVisibility panelVisibility)
      {
        layout.LinkPanelVisibility = panelVisibility;
      }

      public void SetFooterVisibility(PanelVisibility visibility)
      {
        layout.FooterVisibility = visibility;
      }

      /// <summary>
      /// Acts only when the link panel is a visible TabbedLinkPanel, which ResetViews builds for
      /// the CarePack styles; in every other case the call does nothing.
      /// </summary>
      public void KeyboardIterateLinkPanelTabs(int i)
      {
          TabbedLinkPanel tabPanel = layout.LinkPanelControl as TabbedLinkPanel;
          if (tabPanel != null && tabPanel.Visible)
          {
             tabPanel.SequenceTabSpec(i);
          }
      }
      #endregion

      public IPageManager PageManager
      {
           get { return pageManager; }
      }

      public bool HighContrast
      {
         get { return SystemInformation.HighContrast; }
      }

      /// <summary>
      /// Copies the R, G and B values of the system control-text color into the view color type,
      /// dropping alpha.
      /// </summary>
      public PelviMex.View.Color ControlTextColor
      {
        get
        {
            Color controlTextColor = SystemColors.ControlText;
            return new PelviMex.View.Color(controlTextColor.R, controlTextColor.G, controlTextColor.B);
        }
      }

      public PelviMex.View.Color ControlColor
      {
        get
        {
            Color controlColor = SystemColors.Control;
            return new PelviMex.View.Color(controlColor.R, controlColor.G, controlColor.B);
        }
      }

      public ISettingChangeMessageFilter MessageFilter
      {
         get { return this.messageFilter; }
      }

      public void HideMainWindow()
      {
         ((Form)this.mainWindow).Visible = false;
      }
      public void ShowSettingsPage()
      {
          MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowApplicationSettingsPage());
      }

        /// <summary>
        /// Installs the action factory on every call. On the first call without fast startup, it
        /// hides the window and restores full opacity, so the window is hidden but opaque until
        /// OnEnumerationDone shows it. Splash screens are closed on every call.
        /// </summary>
        public void OnPreEnumeration()
        {
            meldanix.models.scriptlet.actions.ActionFactoryManager.Set(new formsview.controllers.actions.FormsviewActionFactory());

            if (!UseFastStartup() && enumerationTimes == 0)
            {
                ((Form)mainWindow).Visible = false;
                ((Form)mainWindow).Opacity = 1.0; // restore the opacity
            }

            meldanix.helpers.Utilities.UtilSplashKiller.KillSplashScreens();

            enumerationTimes++;
        }

      /// <summary>
      /// Clears the page cache. With fast startup and no backgroundmon, it arranges page
      /// pre-caching for when the high-priority Diagnostics results complete. The window is then
      /// shown unless runprofiler is given.
      /// </summary>
      public void OnEnumerationDone()
      {
            meldanix.models.alerts.ScriptletCategoryResultManager.OnCategoryComplete prefetchCallback = null;
            PageManager.ClearCache();
            if(UseFastStartup() && !MainController.Instance.CommandLineManager.HasGivenOption("backgroundmon"))
            {

                // The callback pre-caches pages and then unregisters itself, so it runs once; it
                // is declared as null first so the delegate can refer to itself.
                prefetchCallback = delegate()
                {
                    ////Asynchronous rendering of the link page
                    PageManager.preCachePages();
                    AlertsCache.Instance.mgrScriptCategoryResults.UnregisterForCategoryHighPriComplete(meldanix.models.scriptlet.Category.Diagnostics, prefetchCallback);
                };
                AlertsCache.Instance.mgrScriptCategoryResults.RegisterForCategoryHighPriComplete(meldanix.models.scriptlet.Category.Diagnostics, prefetchCallback);

                
            }

            if (MainController.Instance.CommandLineManager.HasGivenOption("runprofiler"))
            {
                return;
            }

            ((Form)mainWindow).Visible = true;
      }

      public void LaunchStartupScript( asapi.Script script ) {
          MainController.Instance.ActionManager.Execute( new formsview.controllers.actions.pagenav.ShowScriptRunningPage( new UIScriptContainer( script ) ) );
      }

      /// <summary>
      /// Creates and starts the timer only once, so repeated calls are harmless. It is a WinForms
      /// timer, so RunDelegateTimer runs on the UI thread every 250 ms.
      /// </summary>
      public void StartAsyncDelegateTimer()
        {
            if (delegateProcessingTimer_ == null)
            {
                delegateProcessingTimer_ = new Timer();
                delegateProcessingTimer_.Interval = 250;
                delegateProcessingTimer_.Tick += RunDelegateTimer;
                delegateProcessingTimer_.Start();
            }
        }

        /// <summary>
        /// Moves newly queued tasks into asyncQueue_ and runs them in FIFO order. Locks are taken
        /// asyncQueue_ first, then newAsyncTasks, while producers take only newAsyncTasks. A task
        /// queued while others run waits for the next tick: if A and B are moved and A queues C, C
        /// runs about 250 ms later.
        /// </summary>
        void RunDelegateTimer(object o, EventArgs a)
        {
            lock (asyncQueue_)
            {
                lock (newAsyncTasks)
                {
                    asyncQueue_.AddRange(newAsyncTasks);
                    newAsyncTasks.Clear();
                }

                while (asyncQueue_.Count > 0)
                {
                    // Each task is removed before it runs, so a task that throws does not run
                    // again, and the tasks after it stay queued for the next tick.
                    ExecuteOperationDelegate task = asyncQueue_[0];
                    asyncQueue_.RemoveAt(0);
                    task();
                    processCount++;
                }
            }
        }

        /// <summary>
        /// Callable from any thread; the task only runs on a later timer tick, on the UI thread,
        /// never inside this call.
        /// </summary>
        public void QueueAsynchronousProcess(ExecuteOperationDelegate task)
        {
            lock (newAsyncTasks)
            {
                newAsyncTasks.Add(task);
                runCount++;
            }
        }
    
        /// <summary>
        /// Minimizing and then restoring the main window brings it to the front.
        /// </summary>
        public void BringMainWindowToFront()
        {
            Win32Interop.ShowWindow(this.Handle, SW_SHOWMINIMIZED);
            Win32Interop.ShowWindow(this.Handle, SW_RESTORE);
        }


      /// <summary>
      /// Created lazily on first access and reused afterwards.
      /// </summary>
      public PelviMex.Actions.IActionFactory ActionFactory
      {
          get 
          {
              if ( actionFactory_ == null ) {
                  actionFactory_ = new formsview.controllers.actions.FormsviewActionFactory();
              }
              return actionFactory_;
          }
      }
      public bool UseScriptlets1
      {
          get 
          {
              return true;
          }
      }
        public IntPtr Handle
        {
            get { return mainWindow.Handle; }
        }


      private Timer delegateProcessingTimer_ = null;

      /// <summary>
      /// Reads the Variant default under pcdroverrides once and caches the result in a nullable
      /// field. Only an exact "lttlite" enables fast startup; a missing value or any other value
      /// disables it. The local named layout hides the layout field inside this method.
      /// </summary>
      public bool UseFastStartup()
      {
            if (useFastStartup == null)
            {
                double startTimeForUseFastStart = StopWatchLogger.Clock();
                meldanix.MeldanixStringReference layout = new meldanix.MeldanixStringReference();
                bool hasVariant = meldanix.Resource.getDefaultValue("pcdroverrides", "Variant", layout);
                if (hasVariant)
                {
                    useFastStartup = layout.toString() == "lttlite";
                }
                else
                {
                    useFastStartup = false;
                }
                double endTimeForUseFastStart = StopWatchLogger.Clock();
                // Both timings are recorded only on the first call, when the value is computed.
                StopWatchLogger.NoteClock("Just before initializing useFastStartup", startTimeForUseFastStart);
                StopWatchLogger.NoteClock("Initialized useFastStartup", endTimeForUseFastStart);
            }

            return useFastStartup.Value;
        }
      

        /// <summary>
        /// Show the page of the page type that is specified on the command line
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ShowStartingPage(Object sender, EventArgs e)
        {

            double startTimeForIsTimeToRun = StopWatchLogger.Clock();



            // The lttstartingpage argument overrides STARTUP_PAGE. If both are empty, "home" is
            // used when the enabled-buttons setting is null or contains "home" as a substring;
            // otherwise the first comma-separated entry is used, so "diagntools,health" gives
            // "diagntools".
            String possibleStartPage = AppSetting.STARTUP_PAGE.StringValue;
            bool isHomeButtonEnabled = AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue == null ||
                                       AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue.Contains("home");

            CommandLineOption lttStartPageOption = MainController.Instance.CommandLineManager.GetGivenOptionFromString("lttstartingpage");
            if ( lttStartPageOption != null ) {
                possibleStartPage = lttStartPageOption.Argument;
            }

            if ( String.IsNullOrEmpty( possibleStartPage ) ) {
                if ( isHomeButtonEnabled ) {
                    possibleStartPage = "home";
                }
                else {
                    possibleStartPage = AppSetting.LINKPANEL_ENABLED_BUTTONS.StringValue.Split( ',' )[0];
                }
            }

            // The home page path neither starts deferred processes nor calls OnStartPageShown;
            // only the other start pages do that here.
            if ( possibleStartPage == "home" ) {
                MainController.Instance.ActionManager.Execute( new formsview.controllers.actions.pagenav.ShowHomePage() );
            }
            else {
                // With fast startup, the deferred start-up work runs here, after the shell has
                // painted and before the page action.
                if ( UseFastStartup() ) {
                    MainController.Instance.StartDeferred();
                    MainController.Instance.PostUILaunchProcesses();
                }


                if ( possibleStartPage == "newsandinformation" ) {
                    MainController.Instance.ActionManager.Execute( new formsview.controllers.actions.pagenav.ShowNewsInformationPage() );
                }
                else if ( possibleStartPage == "diagntools" ) {
                    MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowDiagnosticPage());
                }
                else if (possibleStartPage == "security")
                {
                    MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowSystemSecurityPage());
                }
                else if (possibleStartPage == "health")
                {
                    MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowSystemHealthPage());
                }
                else if (possibleStartPage == "settings")
                {
                    MainController.Instance.ActionManager.Execute(new formsview.controllers.actions.pagenav.ShowApplicationSettingsPage());
                }
                // Runs even when the name matches none of the pages above, in which case no page
                // action is executed.
                OnStartPageShown();
            }

            double endTimeForStartingPage = StopWatchLogger.Clock();

            StopWatchLogger.NoteClock( StopWatchLogger.noteStartPageInitBegin, startTimeForIsTimeToRun);
            StopWatchLogger.NoteClock( StopWatchLogger.noteStartPageInitComplete, endTimeForStartingPage );
        }
        /// <summary>
        /// Acts only under the LTTLite style, whose link panel is an LttLiteLinkPanel; other styles
        /// ignore the button name.
        /// </summary>
        public void SetCurrentLinkPanelButton( String buttonName ) {
            if ( AppSetting.MAIN_PAGE_STYLE.EnumValue<PageStyle>() == PageStyle.LTTLite ) {
                (layout.LinkPanelControl as LttLiteLinkPanel).SetCurrentButton(buttonName);
            }
        }

        /// <summary>
        /// Flushes the launch timing notes and reports to the initialization manager that the GUI
        /// is displayed.
        /// </summary>
        public void OnStartPageShown()
        {
            StopWatchLogger.NoteClockAndFlush( StopWatchLogger.FlushedNotes.Launch, StopWatchLogger.Clock() );
            MainController.Instance.InitializationManager.GUIDisplayed();
        }

        private PelviMex.Actions.IActionFactory actionFactory_ = null;
        /// <summary>
        /// Null until UseFastStartup first computes it.
        /// </summary>
        private bool? useFastStartup = null;
    }
}
