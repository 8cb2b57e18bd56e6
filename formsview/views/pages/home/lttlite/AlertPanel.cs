/*
 * An alert version of the home page message renderer. It starts loading its page as soon as it is
 * built, and it places a close image in the page whose click calls CloseButtonClick through the
 * scripting object. It shows no new-message curls. Closing, whether by that image or after
 * launching a button's executable, marks the message viewed and then raises Close. Mouse and key
 * callbacks from the page are swallowed here, so the base class's forwarding events do not fire
 * for alerts.
 */
using System;
using System.Runtime.InteropServices;
using meldanix.controllers.telrivo;
using meldanix.helpers.externalinterfaces;
using meldanix.interfaces;
using meldanix.models.messages;
using meldanix.models.properties;
using meldanix.models.scriptlet.controller;

namespace formsview.views.pages.home.lttlite
{
    [ComVisible( true )]
    public class AlertPanel : HomePageMessageRenderer, IAlertPanel
    {
        public AlertPanel( PanelMessage message, int width, int height )
            : base( message, width, height )
        {
            // The base constructor has already built the HTML, so this first call loads it into
            // the browser; the snapshot and ImageCaptured follow from DocumentCompleted.
            RenderImage();
        }

        public MessageAlertType AlertType
        {
            get
            {
                // Falls back to REGULAR when no message was supplied.
                if ( message_ != null )
                {
                    return message_.AlertType;
                }
                return MessageAlertType.REGULAR;
            }
        }

        public object GetControl()
        {
            return InteractiveControl.GetControl();
        }

        public event EventHandler Close;

        public override void Launch( string executable )
        {
            message_.Launch( executable );
            // A launch also closes the alert, so the message is marked viewed and listeners hear
            // Close.
            OnClose();
        }

        public override void OnMouseUp()
        {
        }

        public override void OnMouseMove()
        {
        }

        public override void OnMouseDown()
        {
        }

        public override bool OnKeyDown( int keyNum )
        {
            // Returns false even for key code 13, where the base class returns true.
            return false;
        }

        public void CloseButtonClick()
        {
            // ignore the date out of Group property of PanelMessage,instead we'll use TelrivoSettings.CriticalMessageDismissDays
            DismissFlag.SetForNumberOfDays( message_.Group, TelrivoSettings.Get.CriticalMessageDismissDays );
            OnClose();
        }

        private void OnClose()
        {
            // Marks the message viewed before listeners are told, so a handler that discards the
            // panel still sees it recorded.
            if ( message_ != null )
            {
                message_.Viewed();
            }

            if ( Close != null )
            {
                Close( this, new EventArgs() );
            }
        }

        /// <summary>
        /// The base constructor calls this while building the HTML, before this class's constructor
        /// body runs, so it uses only static members and GetEvents.
        /// </summary>
        protected override string AddCloseBox()
        {
            string images = ImageManagerBase<System.Drawing.Image, ImageManagerFactory>.ImagesFolder + "ltt\\";

            return "<img id=\"left-curl\" " + GetEvents() + " onclick=\"window.external.CloseButtonClick()\" style=\"position:absolute;right:0px;top:0px;cursor:hand\" src=\"" + images + "alert_close.png\"/>";
        }

        protected override string AddCurls( string imagesFolder )
        {
            return "";
        }
    }
}
