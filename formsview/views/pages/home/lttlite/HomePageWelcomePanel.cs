/*
 * Drives an HTML welcome panel hosted in a web browser control: the page's script calls the public
 * methods here (this object is the ObjectForScripting), and the code pushes text, images and
 * visibility back into the page by invoking named script functions. Once the page has loaded, it
 * fills in the date, a PC picture and a rotating footer, then turns scan results per category and
 * the current support messages into a status line and an issues line. Category colors and issue
 * counts are cached per category and folded into one system color. Support messages are kept in a
 * name-keyed dictionary that is resynchronised on each refresh. Work started from timers and
 * callbacks is generally marshalled onto the main controller's thread before it touches the page,
 * and most updates end by raising UpdatedVisual about 100 ms later.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices; 
using System.Windows.Forms;

using PelviMex.Actions;
using PelviMex.Internet;
using PelviMex.AddOn;
using meldanix.controllers;
using meldanix.controllers.actions.client.alerts.supportmessages;
using meldanix.controllers.actions.client.alerts.sysalert;
using meldanix.controllers.actions.client.alerts.systemtuneup;
using meldanix.controllers.actions.client.enumeration;
using meldanix.controllers.keypress;
using meldanix.controllers.telrivo;
using meldanix.controllers.views;
using meldanix.helpers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.models.advertisement;
using meldanix.models.alerts;
using meldanix.models.graph;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.actions;
using meldanix.models.scriptlet.customproperties;
using meldanix.models.scriptlet.loader;
using meldanix.models.XMLProcessing;
using meldanix.views.custom.controls;
using pcdasapi.enums;
using meldanixInterface.trends;
using meldanixInterface.types;
using PelviMex.Core.Interfaces.enumeration;

#endregion // Using Directives

namespace formsview.views.pages.home.lttlite
{
    /// <summary>
    /// ComVisible lets the hosted page reach the public methods through window.external, which the
    /// footer anchor built in ShowNextFooterLink relies on.
    /// </summary>
    [ ComVisible( true ) ]
    public class HomePageWelcomePanel
    {
        #region Member Variables

        /// <summary>
        /// Placeholder that ReplaceCategory swaps for a category link inside localized strings.
        /// </summary>
        private const string CATEGORY = "{Category}";
        /// <summary>
        /// Placeholder that ReplaceNumIssues swaps for a bold issue count.
        /// </summary>
        private const string NUMISSUES = "{NumIssues}";
        /// <summary>
        /// Raised from a System.Timers.Timer callback, so handlers run off the UI thread.
        /// </summary>
        public event EventHandler UpdatedVisual;
        /// <summary>
        /// Holds the status template with {SystemType} still unreplaced, so the status can be
        /// rendered again once the system type is known.
        /// </summary>
        private string currentStatusString = "";
        private string systemType = "";
        /// <summary>
        /// Last issue count and color for each category, guarded by locking the dictionary itself;
        /// UpdateIssuesText sums and folds it on every change.
        /// </summary>
        private Dictionary<Category,Pair<int, ScriptletCategoryResultManager.ScriptletCategoryColor>> cachedCategories = new Dictionary<Category, Pair<int, ScriptletCategoryResultManager.ScriptletCategoryColor>>();
        /// <summary>
        /// Worst color across the cached categories, with RED above YELLOW above GREEN; read by the
        /// status checks in UpdateSupportMessages and UpdateIssuesTextImp.
        /// </summary>
        private ScriptletCategoryResultManager.ScriptletCategoryColor cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN;
        /// <summary>
        /// Keyed by message name, so the count shown is the number of distinct names.
        /// </summary>
        private Dictionary<string, ISummarizableMessage> supportMessages = new Dictionary<string, ISummarizableMessage>();
        /// <summary>
        /// Rotates the footer every WelcomePanelLink.TimerDelay milliseconds once
        /// OnDocumentCompleted starts it.
        /// </summary>
        private System.Timers.Timer timer;
        private List<WelcomePanelLink> footerLinks;
        /// <summary>
        /// First footer link flagged IsLastScan, whose text carries a {Time} placeholder; null when
        /// no link is flagged.
        /// </summary>
        private WelcomePanelLink lastScanLink;
        /// <summary>
        /// Starts at -1 so the first ShowNextFooterLink advances to index 0.
        /// </summary>
        private int currentFooterLinkIndex = -1;
        /// <summary>
        /// Null until UpdateLastScanTime runs, and string.Replace with a null replacement simply
        /// removes {Time}.
        /// </summary>
        private string lastScanTime;

        public IWebBrowser WebBrowser { get; private set; }

        #endregion // Member Variables

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public HomePageWelcomePanel( int width, int height )
        {
            // The page itself is not touched here; all page work waits for DocumentCompleted,
            // because the script functions do not exist before the document loads.
            WebBrowser = WebBrowserAdapaterFactory.CreateInstance();
            // The requested size is scaled by the DPI factor, e.g. a width of 400 at factor 1.5
            // becomes 600 pixels.
            WebBrowser.Size = new Size( (int)( width * UtilDPIFactor.getDPIFactor() ), (int)( height * UtilDPIFactor.getDPIFactor() ) );
            WebBrowser.ScrollBarsEnabled = false;
            WebBrowser.Visible = true;
            WebBrowser.ObjectForScripting = this;
            WebBrowser.DocumentCompleted += OnDocumentCompleted;

            // The footer rotation follows the order of this list.
            footerLinks = WelcomePanelLink.Load();
            
            foreach ( WelcomePanelLink link in footerLinks )
            {
                if ( link.IsLastScan == true )
                {
                    lastScanLink = link;
                    break;
                }
            }

            // The timer is only created here, so no footer change can happen before the page's
            // script is available.
            timer = new System.Timers.Timer( WelcomePanelLink.TimerDelay );
            timer.AutoReset = true;
            // Elapsed fires on a thread-pool thread; ShowNextFooterLink marshals itself onto the
            // main thread.
            timer.Elapsed += (o, e) =>
                {
                    ShowNextFooterLink();
                };
        }

        #endregion // Constructor

        #region Events

        /// <summary>
        /// These events are raised with null event args when the page's script reports mouse and
        /// key activity.
        /// </summary>
        public event EventHandler MouseUp;
        public event EventHandler MouseDown;
        public event EventHandler MouseMove;
        public event KeyEventHandler KeyDown;

        #endregion // Events


        #region Events Handlers

        /// <summary>
        /// If the first enumeration is already over, results are rendered now; otherwise rendering
        /// waits for the enumeration-finished event and the last-scan time is refreshed when an
        /// enumeration starts.
        /// </summary>
        private void OnDocumentCompleted ( object sender, WebBrowserDocumentCompletedEventArgs e )
        {
            if ( MainController.Instance.EnumerationManager.HasFirstEnumerationHappened == true )
            {
                UpdateLastScanTime();
                OnEnumerationFinished( true );
            }
            else
            {
                MainController.Instance.EnumerationManager.OnEnumerationFinished +=
                    delegate( object o, EnumerationFinishedEventArgs args )
                    {
                        OnEnumerationFinished( false );
                    };
                MainController.Instance.EnumerationManager.OnPreStartEnumeration +=
                    delegate( object o, EventArgs args )
                    {
                        UpdateLastScanTime();
                    };
            }

            // Keeps the date line current across midnight while the panel stays open.
            UtilDateChange.Instance.ObserveDateChange( OnDateChanged );

            SetSystemImage();
            // Shows the first footer entry at once instead of leaving the footer empty for a whole
            // timer interval.
            ShowNextFooterLink();
            timer.Start();

            MainController.Instance.ViewController.MessageFilter.DisplaySettingsChanged += OnDisplaySettingsChanged;
            // Applies the current high-contrast setting once, since the subscription only reports
            // later changes.
            OnDisplaySettingsChanged( null, null );
        }

        #endregion // Events Handlers

        #region Outgoing Calls To Javascript in HTML

        /// <summary>
        /// Also substitutes {customer} with the localized "customer" string, so the page's text can
        /// name the customer without knowing it.
        /// </summary>
        public string GetLocalizedString( string name )
        {
            return MeldanixLocalization.GetString( name ).Replace( "{customer}", MeldanixLocalization.GetString( "customer" ) );
        }

        /// <summary>
        /// Uses the current culture's long date pattern ("D").
        /// </summary>
        public string GetDateString()
        {
            DateTime today = DateTime.Today;
            return today.ToString( "D" ); 
        }

        /// <summary>
        /// Plain concatenation, so the image argument must be a path relative to ImagesFolder with
        /// no leading separator.
        /// </summary>
        public string GetImagePath( string image )
        {
            return ImageManagerBase<Image, ImageManagerFactory>.ImagesFolder + image;
        }

        /// <summary>
        /// Each call starts its own one-shot 100 ms timer, so several quick calls raise
        /// UpdatedVisual several times, each time on a thread-pool thread.
        /// </summary>
        public void OnUpdatedVisual()
        {
            System.Timers.Timer timer = new System.Timers.Timer( 100 );
            timer.AutoReset = false;
            timer.Elapsed += (o, e) =>
            {
                if ( UpdatedVisual != null )
                    UpdatedVisual( this, new EventArgs() );
            };
            timer.Start();
        }
        #endregion // Outgoing Calls To Javascript in HTML

        #region Incoming Calls From Javascript in HTML

        /// <summary>
        /// Names are compared case-insensitively, and unknown names are ignored; the names come
        /// from links built by ReplaceCategory (category.Name) and ReplaceLink (e.g. "HomePage"
        /// becomes "homepage").
        /// </summary>
        public void GotoPage(string category)
        {
            category = category.ToLower();

            if ( category == Category.HealthActionItem.Name.ToLower() )
            {
                MainController.Instance.ActionManager.Execute(
                    new controllers.actions.pagenav.ShowSystemHealthPage() );
            }
            else if ( category == Category.SecurityActionItem.Name.ToLower() )
            {
                MainController.Instance.ActionManager.Execute(
                    new controllers.actions.pagenav.ShowSystemSecurityPage() );
            }
            else if ( category == Category.NewsAndInformation.Name.ToLower() )
            {
                MainController.Instance.ActionManager.Execute(
                    new controllers.actions.pagenav.ShowScriptletOnPage( Category.NewsAndInformation, "SupportMessages" ) ) ;
            }
            else if ( category == "enableinternet" )
            {
                MainController.Instance.ActionManager.Execute( ActionFactoryManager.Get.CreateShowPrivacyDialog( true ) );
            }
            else if ( category == "homepage" )
            {
                MainController.Instance.ActionManager.Execute( new NavigateToNewPanelMessage() );
            }
        }
        
        public void OnMouseUp()
        {
            if( MouseUp != null )
            {
                MouseUp( this, null );
            }
        }

        public void OnMouseMove()
        {
            if( MouseMove != null )
            {
                MouseMove( this, null );
            }
        }

        public void OnMouseDown()
        {
            if( MouseDown != null )
            {
                MouseDown( this, null );
            }
        }

        /// <summary>
        /// Only Left and Right are forwarded. The return value is true only for Enter (key code
        /// 13), whether or not anyone subscribes to KeyDown.
        /// </summary>
        public bool OnKeyDown( int keyNum )
        {
            if( KeyDown != null )
            {
                if( keyNum == (int)Keys.Left )
                    KeyDown( this, new KeyEventArgs( Keys.Left ) );
                else if( keyNum == (int)Keys.Right )
                    KeyDown( this, new KeyEventArgs( Keys.Right ) );
            }
            if( keyNum == (int)Keys.Enter )
                return true;
            return false;
        }
        #endregion // Incoming Calls From Javascript in HTML

        #region private helpers

        /// <summary>
        /// Chooses the picture from the chassis type: a null or empty type gives the combo image,
        /// "laptop" in any case gives the laptop image, and anything else gives the desktop image.
        /// </summary>
        private void SetSystemImage()
        {
            string image;
            string chassis = SystemTypeInfo.ChassisType( null );
            if ( string.IsNullOrEmpty( chassis ) )
            {
                image = "ltt\\home\\ubt_welcome_system_combo.png";
            }
            else if ( chassis.ToLower() == "laptop" )
            {
                image = "ltt\\home\\ubt_welcome_laptop.png";
            }
            else
            {
                image = "ltt\\home\\ubt_welcome_desktop.png";
            }

            // The image is set through the main controller's Invoke so the browser document is
            // touched on its own thread.
            MainController.Instance.Invoke( new ExecuteOperationDelegate( delegate()
            {
                SetImage( "pc-image", image );
            } ) );
        }

        /// <summary>
        /// This and the next two helpers do nothing while no document is loaded; otherwise they
        /// call script functions that the page must define under these exact names.
        /// </summary>
        private void ShowElement( string id, bool show )
        {
            if( WebBrowser.Document != null )
            {
                WebBrowser.Document.InvokeScript( "showElement", new object[] { id, show } );
            }
        }

        private void SetElementText( string id, string text )
        {
            if( WebBrowser.Document != null )
            {
                WebBrowser.Document.InvokeScript( "setElementText", new object[] { id, text } );
            }
        }

        private void SetImage( string id, string image )
        {
            if( WebBrowser.Document != null )
            {
                WebBrowser.Document.InvokeScript( "setImage", new object[] { id, image } );
            }
        }

        /// <summary>
        /// For 3 new panels, {NumIssues} becomes "&lt;b&gt;3&lt;/b&gt;" and the bare &lt;a&gt; tag
        /// becomes a link to gotoPage('HomePage'), which GotoPage turns into the new-panel
        /// navigation.
        /// </summary>
        public void SetNumNewPanels( int numNewPanels )
        {
            if ( numNewPanels > 0 )
            {
                string str = GetLocalizedString( "homepage.welcome.new.messages" );
                str = ReplaceNumIssues( str, numNewPanels );
                str = ReplaceLink( str, "HomePage" );
                SetElementText( "messages-text", str );
            }
            else
            {
                SetElementText( "messages-text", GetLocalizedString( "homepage.welcome.no.new.messages" ) );
            }
            OnUpdatedVisual();
        }

        /// <summary>
        /// If it is called off the main thread, it re-enters itself through Invoke and returns, so
        /// the page is only written on the main thread.
        /// </summary>
        private void OnDateChanged()
        {
            if ( MainController.Instance.InvokeRequired == true )
            {
                MainController.Instance.Invoke( new ExecuteOperationDelegate( OnDateChanged ) );
                return;
            }
            string date = GetDateString();
            // The date is written to both the "date" and "date-shadow" elements so the two stay
            // identical.
            SetElementText( "date", date );
            SetElementText( "date-shadow", date );
        }

        /// <summary>
        /// Each category also registers a change callback, so later scan results update the issues
        /// line without another enumeration event.
        /// </summary>
        private void OnEnumerationFinished( bool hasFirstEnumerationHappened )
        {
            InitializeCategory( Category.HealthActionItem, hasFirstEnumerationHappened );
            InitializeCategory( Category.SecurityActionItem, hasFirstEnumerationHappened );
            InitializeCategory( Category.NewsAndInformation, hasFirstEnumerationHappened );
            InitializeCategory( Category.Diagnostics, hasFirstEnumerationHappened );

            // Re-renders the support line whenever internet permission changes, because that
            // decides whether the disabled message or the message count is shown.
            InternetAccess.RegisterIsAllowedObserver( () =>
            {
                UpdateSupportMessages( true );
            } );

            UpdateSupportMessages( true );

            MainController.Instance.Invoke( new ExecuteOperationDelegate( delegate()
            {
                asapi.DeviceProperty p = asapi.asapicsharp.findDeviceProperty( asapi.DeviceCapability.Chassis(), "ChassisType" );
                if ( p != null && p.value().toString() == "Laptop" )
                {
                }
            } ) );
        }

        /// <summary>
        /// While IsIMSDisabled holds, the support line shows the disabled text with an
        /// "enableinternet" link and the status is not all good. Otherwise the message set is
        /// resynchronised, and the line is redrawn only if the set changed or forceUpdate was
        /// passed in.
        /// </summary>
        private void UpdateSupportMessages( bool forceUpdate )
        {
            if ( IsIMSDisabled == true )
            {
                MainController.Instance.Invoke( 
                    new ExecuteOperationDelegate( 
                    () =>
                    {
                        string categoryName = "support";
                        SetSystemStatus( false );
                        SetElementText( categoryName + "-text", ReplaceLink( GetLocalizedString( "homepage.welcome.ims.disabled" ), "enableinternet" ) );
                    } ) );
                // Forcing here ensures OnUpdatedVisual runs after the disabled message is written.
                forceUpdate = true;
            }
            else
            {
                if ( GetSupportMessages() == true )
                    forceUpdate = true;
                if ( forceUpdate == true )
                {
                    // The localized title becomes the link text that ReplaceCategory wraps around
                    // the category.
                    string categoryText = MeldanixLocalization.GetString( "Homebutton.newsinformation.title" );
                    MainController.Instance.Invoke( new ExecuteOperationDelegate(
                        () =>
                        {
                            // All good only when there are no support messages and the folded
                            // category color is GREEN.
                            SetSystemStatus( supportMessages.Count == 0 && cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN );
                            if ( supportMessages.Count == 0 )
                            {
                                SetElementText(
                                "support-text",
                                ReplaceCategory(
                                    MeldanixLocalization.GetString( "homepage.welcome.category.no.messages" ),
                                    categoryText,
                                    Category.NewsAndInformation ) );
                            }
                            else
                            {
                                // With 2 messages, {NumIssues} becomes "<b>2</b>" and {Category}
                                // becomes a link to the news category.
                                string text = ReplaceNumIssues(
                                        MeldanixLocalization.GetString( "homepage.welcome.category.messages" ),
                                        supportMessages.Count );
                                text = ReplaceCategory( text, categoryText,
                                    Category.NewsAndInformation );
                                SetElementText(
                                    "support-text",
                                    text );
                            }
                        }
                    ) );
                }
            }
            if ( forceUpdate == true )
                OnUpdatedVisual();
        }

        /// <summary>
        /// True only when GlobalDisplayContent is on and internet access is not allowed.
        /// </summary>
        private bool IsIMSDisabled
        {
            get
            {
                return TelrivoSettings.Get.GlobalDisplayContent == true && InternetAccess.IsAllowed == false;
            }
        }

        /// <summary>
        /// Resynchronises the dictionary with the latest message list and returns true if any name
        /// was added or removed. For example, cached {A, B} and a list {B, C} add C, remove A and
        /// return true. The callback re-enters UpdateSupportMessages(false) so messages that arrive
        /// later also refresh the line.
        /// </summary>
        private bool GetSupportMessages()
        {
            lock( supportMessages )
            {
                bool forceUpdate = false;
                List<ISummarizableMessage> list = MessageCollection.Instance.GetAllSupportMessages( delegate()
                    {
                       UpdateSupportMessages( false );
                    } );
                List<string> newList = new List<string>();
                foreach ( ISummarizableMessage msg in list )
                {
                    // A name that appears twice in the list is added once, and the first message
                    // with that name is kept.
                    if ( supportMessages.ContainsKey( msg.Name ) == false )
                    {
                        forceUpdate = true;
                        supportMessages.Add( msg.Name, msg );
                    }
                    newList.Add( msg.Name );
                }
                // Removals are collected first because the dictionary cannot be changed while it
                // is being enumerated.
                List<string> removeList = new List<string>();
                foreach ( KeyValuePair<string, ISummarizableMessage> kvp in supportMessages )
                {
                    if ( newList.Contains( kvp.Key ) == false )
                    {
                        removeList.Add( kvp.Key );
                        forceUpdate = true;
                    }
                }
                foreach ( string s in removeList )
                {
                    supportMessages.Remove( s );
                }
                return forceUpdate;
            }
        }

        /// <summary>
        /// The text is drawn now only if the category's scriptlets are complete; every later change
        /// arrives through the registered callback with its color.
        /// </summary>
        private void InitializeCategory( Category category, bool hasFirstEnumerationHappened )
        {
            if ( ScriptletLoader.Instance.IsCategoryComplete( category ) == true )
            {
                UpdateIssuesText( category, GetCategoryColor( category ) );
            }
            AlertsCache.Instance.mgrScriptCategoryResults.RegisterScriptletChangeForCategory(
                category,
                delegate( ScriptletCategoryResultManager.ScriptletCategoryColor color )
                {
                    UpdateIssuesText( category, color );
                }
            );
        }

        /// <summary>
        /// Folds scriptlet statuses into one color with the precedence RED &gt; YELLOW &gt; GREEN
        /// &gt; BLUE &gt; NOT_APPLICABLE. RED stops the scan. An empty category stays
        /// NOT_APPLICABLE. For example, statuses UNABLE, ALL_GOOD, INFO go BLUE, GREEN, YELLOW.
        /// </summary>
        private ScriptletCategoryResultManager.ScriptletCategoryColor GetCategoryColor( Category category )
        {
            ScriptletCategoryResultManager.ScriptletCategoryColor result = ScriptletCategoryResultManager.ScriptletCategoryColor.NOT_APPLICABLE;
            foreach ( ViewableScriptlet viewableScriptlet in ScriptletLoader.Instance.GetLoadedCategory( category ) )
            {
                if ( viewableScriptlet.Scriptlet.Status == ActionItemStatus.ATTENTION_RECOMMENDED_AI ||
                    viewableScriptlet.Scriptlet.Status == ActionItemStatus.ERROR_AI )
                {
                    result = ScriptletCategoryResultManager.ScriptletCategoryColor.RED;
                    break;
                }
                if ( viewableScriptlet.Scriptlet.Status == ActionItemStatus.INFO_AI  )
                {
                    result = ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW;
                }
                else if ( viewableScriptlet.Scriptlet.Status == ActionItemStatus.ALL_GOOD_AI )
                {
                    // ALL_GOOD only upgrades an undetermined or BLUE result, so it never hides an
                    // earlier YELLOW.
                    if ( result == ScriptletCategoryResultManager.ScriptletCategoryColor.NOT_APPLICABLE ||
                        result == ScriptletCategoryResultManager.ScriptletCategoryColor.BLUE )
                        result = ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN;
                }
                else if ( viewableScriptlet.Scriptlet.Status == ActionItemStatus.UNABLE_TO_DETERMINE_AI )
                {
                    if ( result == ScriptletCategoryResultManager.ScriptletCategoryColor.NOT_APPLICABLE )
                        result = ScriptletCategoryResultManager.ScriptletCategoryColor.BLUE;
                }
            }
            return result;
        }

        /// <summary>
        /// NOT_APPLICABLE and UNABLE_TO_DETERMINE count as GREEN, and a GREEN category records 0
        /// issues without walking its scriptlets.
        /// </summary>
        private void UpdateIssuesText( Category category, ScriptletCategoryResultManager.ScriptletCategoryColor color )
        {
            if ( color == ScriptletCategoryResultManager.ScriptletCategoryColor.NOT_APPLICABLE ||
                 color == ScriptletCategoryResultManager.ScriptletCategoryColor.UNABLE_TO_DETERMINE )
                color = ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN;
            
            lock( cachedCategories )
            {
                int numIssues = color == ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN ? 0 : GetNumberOfIssuesForCategory( category );
                if ( cachedCategories.ContainsKey( category ) == true )
                {
                    cachedCategories[category].first = numIssues;
                    cachedCategories[category].second = color;
                }
                else
                {
                    cachedCategories.Add( category, new Pair<int,ScriptletCategoryResultManager.ScriptletCategoryColor>( numIssues, color ) );
                }
                // The system color and total are rebuilt from every cached category. For example,
                // Health RED with 2, Security YELLOW with 1 and News GREEN with 0 give RED and 3.
                int cacheNumIssues = 0;
                cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN;
                foreach( KeyValuePair<Category, Pair<int, ScriptletCategoryResultManager.ScriptletCategoryColor>> kvp in cachedCategories )
                {
                    if ( kvp.Value.second == ScriptletCategoryResultManager.ScriptletCategoryColor.RED )
                    {
                        cachedSystemColor = ScriptletCategoryResultManager.ScriptletCategoryColor.RED;
                    }
                    else if ( kvp.Value.second == ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW &&
                              cachedSystemColor != ScriptletCategoryResultManager.ScriptletCategoryColor.RED )
                    {
                        cachedSystemColor= ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW;
                    }
                    cacheNumIssues += kvp.Value.first;
                }
                UpdateIssuesTextImp( cacheNumIssues );
            }
            OnUpdatedVisual();
        }

        /// <summary>
        /// Marshals itself to the main thread like OnDateChanged. The status is all good only if
        /// the support content is not disabled, there are no support messages and the folded color
        /// is GREEN.
        /// </summary>
        private void UpdateIssuesTextImp( int numIssues )
        {
            if ( MainController.Instance.InvokeRequired == true )
            {
                MainController.Instance.Invoke( new ExecuteOperationDelegate( delegate()
                {
                    UpdateIssuesTextImp( numIssues );
                } ) );
                return;
            }
            SetSystemStatus( IsIMSDisabled == false && supportMessages.Count == 0 &&
                cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN );
            SetColor( "issues", cachedSystemColor );

            if ( cachedSystemColor == ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN )
            {
                SetElementText( "issues-text", GetLocalizedString( "homepage.welcome.no.system.issues" ) );
            }
            else
            {
                // The total issue count is shown in bold in place of {NumIssues}.
                string str = GetLocalizedString( "homepage.welcome.address.issues" );
                str = ReplaceNumIssues( str, numIssues );
                SetElementText( "issues-text", str );
            }
        }

        /// <summary>
        /// Colors without a case here, such as NOT_APPLICABLE, leave the current image unchanged.
        /// </summary>
        private void SetColor( string categoryName, ScriptletCategoryResultManager.ScriptletCategoryColor color )
        {
            switch ( color )
            {
                default:
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.GREEN:
                    SetImage( categoryName + "-image", "circle_green_tick.png" );
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.RED:
                    SetImage( categoryName + "-image", "circle_red_x.png" );
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.YELLOW:
                    SetImage( categoryName + "-image", "circle_yellow_bang.png" );
                    break;
                case ScriptletCategoryResultManager.ScriptletCategoryColor.BLUE:
                    SetImage( categoryName + "-image", "circle_blue_i.png" );
                    break;
            }
        }

        /// <summary>
        /// Also reveals "issues-table" on every call, so the table appears once any status has been
        /// computed.
        /// </summary>
        private void SetSystemStatus( bool isAllGood )
        {
            ShowElement( "issues-table", true );
            if ( isAllGood == true )
                CurrentStatusString = GetLocalizedString( "homepage.welcome.system.status" ).Replace( "{Status}", GetLocalizedString( "homepage.welcome.good" ) + "!" );
            else
                CurrentStatusString = GetLocalizedString( "homepage.welcome.system.status" ).Replace( "{Status}", GetLocalizedString( "homepage.welcome.attention.recommended" ) );
        }

        /// <summary>
        /// The setter writes the page text with {SystemType} filled in but stores the raw template,
        /// so assigning the property again re-renders it with a newer system type.
        /// </summary>
        private string CurrentStatusString
        {
            get
            {
                return currentStatusString;
            }
            set
            {
                string str = value.Replace( "{SystemType}", SystemType );
                SetElementText( "status", str );
                currentStatusString = value;
            }
        }

        /// <summary>
        /// Fetched lazily while it is empty. The callback given to SystemTypeInfo queues a re-fetch
        /// on the browser's thread, and the setter then redraws the status line with the new value.
        /// </summary>
        private string SystemType
        {
            get
            {
                if ( string.IsNullOrEmpty( systemType ) == true )
                {
                    this.systemType = SystemTypeInfo.SystemType( delegate()
                        {
                            WebBrowser.BeginInvoke( new meldanix.controllers.Action(
                                () =>
                                {
                                    SystemType = SystemTypeInfo.SystemType( null );
                                } ), new object[] { } );
                        } );
                }
                return systemType;
            }
            set
            {
                systemType = value;
                CurrentStatusString = CurrentStatusString;
            }
        }

        /// <summary>
        /// Wraps the category text in a link that calls gotoPage with category.Name, which GotoPage
        /// matches without regard to case.
        /// </summary>
        private string ReplaceCategory( string str, string categoryText, Category category )
        {
            string txt = "<a href=\"javascript:gotoPage('" + category.Name + "');\">" + categoryText + "</a>";
            return str.Replace( CATEGORY, txt );
        }

        private string ReplaceNumIssues( string str, int num )
        {
            string txt = "<b>" + num.ToString() + "</b>";
            return str.Replace( NUMISSUES, txt );
        }

        /// <summary>
        /// Counts ERROR, ATTENTION_RECOMMENDED and INFO statuses; ALL_GOOD and UNABLE_TO_DETERMINE
        /// are not counted.
        /// </summary>
        private int GetNumberOfIssuesForCategory( Category c )
        {
            int numIssues = 0;
            foreach ( ViewableScriptlet viewableScriptlet in ScriptletLoader.Instance.GetLoadedCategory( c ) )
            {
                if ( viewableScriptlet.Scriptlet.Status == ActionItemStatus.ERROR_AI ||
                     viewableScriptlet.Scriptlet.Status == ActionItemStatus.ATTENTION_RECOMMENDED_AI ||
                     viewableScriptlet.Scriptlet.Status == ActionItemStatus.INFO_AI )
                {
                    numIssues++;
                }

            }
            return numIssues;
        }

        /// <summary>
        /// Only bare "&lt;a&gt;" tags are rewritten, every occurrence, all pointing to the same
        /// page name.
        /// </summary>
        private string ReplaceLink( string str, string pageName )
        {
            return str.Replace( "<a>", "<a href=\"javascript:gotoPage('" + pageName + "');\">" );
        }

        /// <summary>
        /// Passes itself as the callback so a scan time reported later triggers this method again.
        /// DateTime.MinValue means no scan has been recorded; any other time uses the "f" pattern
        /// (full date, short time).
        /// </summary>
        private void UpdateLastScanTime()
        {
            DateTime lastScanDate = LastHardwareCheckInfo.GetTimeOfLastScan(
                new ExecuteOperationDelegate( UpdateLastScanTime ) );

            if ( lastScanDate == DateTime.MinValue )
            {
                lastScanTime = GetLocalizedString( "homepage.welcome.last.scan.not.performed" );
            }
            else
            {
                lastScanTime = lastScanDate.ToString( "f" );
            }

            // The footer is rewritten directly only while the last-scan link is the entry on
            // display; otherwise the new time appears when the rotation next reaches that link.
            if ( lastScanLink != null && currentFooterLinkIndex == footerLinks.IndexOf( lastScanLink ) )
            {
                MainController.Instance.Invoke( new ExecuteOperationDelegate( delegate()
                {
                    SetElementText( "footer", lastScanLink.Text.Replace( "{Time}", lastScanTime ) );
                } ) );
            }
        }

        private void ShowNextFooterLink()
        {
            if ( MainController.Instance.InvokeRequired == true )
            {
                MainController.Instance.Invoke( new ExecuteOperationDelegate( ShowNextFooterLink ) );
                return;
            }

            // Wraps around, e.g. with 3 links the index goes -1, 0, 1, 2, 0.
            ++currentFooterLinkIndex;
            if ( currentFooterLinkIndex >= footerLinks.Count )
                currentFooterLinkIndex = 0;

            string text = footerLinks[ currentFooterLinkIndex ].Text;
            
            if ( footerLinks[ currentFooterLinkIndex ].IsLastScan == true )
            {
                text = text.Replace( "{Time}", lastScanTime );
            }

            // The anchor calls window.external.FooterLinkClicked, which reaches FooterLinkClicked
            // on this object.
            text = "<a style=\"color: #000000\" href=\"javascript:window.external.FooterLinkClicked();\">" + text + "</a>";
            
            SetElementText( "footer", text );
            OnUpdatedVisual();
        }

        /// <summary>
        /// Launches whichever link the rotation index currently points at.
        /// </summary>
        public void FooterLinkClicked()
        {
            footerLinks[ currentFooterLinkIndex ].Launch();
        }

        /// <summary>
        /// Hides the welcome and date elements while Windows high contrast is on, and shows them
        /// again when it is off.
        /// </summary>
        private void OnDisplaySettingsChanged( object sender, EventArgs e )
        {
            ShowElement( "welcome", SystemInformation.HighContrast == false );
            ShowElement( "date", SystemInformation.HighContrast == false );
        }
        
        #endregion // private helpers
    }
}
