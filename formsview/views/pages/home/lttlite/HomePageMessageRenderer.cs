/*
 * Shows a panel message, or a welcome panel, in an embedded browser and keeps a bitmap snapshot of
 * it in a PictureBox, so callers can show either the live page or the still image. The message
 * constructor builds HTML whose elements call back into this object through window.external.
 * RenderImage loads that HTML, and DocumentCompleted captures the bitmap and raises ImageCaptured.
 * SetMainVisible shows the browser and starts a one-shot timer that marks the message viewed,
 * hides the curls and recaptures; SetAltVisible shows the snapshot instead and cancels that timer.
 * Setting TargetRectangle animates the picture box from its current bounds to the target.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;
using meldanix.helpers.externalinterfaces;
using meldanix.helpers.Utilities;
using meldanix.interfaces;
using meldanix.models.properties;
using meldanix.models.messages;
using meldanix.controllers;
using meldanix.controllers.telrivo;
using meldanix.views.custom.utilities;
using meldanix.views.custom.controls;
using meldanix.models.scriptlet.controller;
using Timer = System.Timers.Timer;

namespace formsview.views.pages.home.lttlite
{   
    [ComVisible(true)]
    public class HomePageMessageRenderer
    {
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(HomePageMessageRenderer));

        /// <summary>
        /// In welcome-panel mode this is the panel's own browser, not one created here.
        /// </summary>
        public IWebBrowser InteractiveControl { get; private set; }
        /// <summary>
        /// Holds the latest captured bitmap; it keeps the unscaled size while the browser is
        /// DPI-scaled, so the image is stretched to fit.
        /// </summary>
        public PictureBox ImageControl { get; private set; }

        /// <summary>
        /// Null in welcome-panel mode; the members reachable in that mode check it before use.
        /// </summary>
        protected PanelMessage message_;

        private AnimationUtility animation;
        /// <summary>
        /// Set by the first capture; after that RenderImage only re-raises ImageCaptured and does
        /// not reload the page.
        /// </summary>
        private bool imageRendered;
        private string html;
        private Rectangle startRectangle;
        private Rectangle targetRectangle;
        /// <summary>
        /// One-shot timer that exists only between SetMainVisible and the next cancel.
        /// </summary>
        private Timer timer;

        public event EventHandler ImageCaptured;

        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;

        /// <summary>
        /// start browser mode
        /// </summary>
        /// <param name="message"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public HomePageMessageRenderer(PanelMessage message, int width, int height)
        {
            // Assigned first because GetHtml, and any AddCurls or AddCloseBox override, read it
            // during this constructor.
            message_ = message;

            InteractiveControl = WebBrowserAdapaterFactory.CreateInstance();
            // Scaled by the DPI factor: with a factor of 1.5, a 400x100 request gives a 600x150
            // browser, while the picture box stays 400x100.
            InteractiveControl.Size = new Size((int)(width * UtilDPIFactor.getDPIFactor()), (int)(height * UtilDPIFactor.getDPIFactor()));
            InteractiveControl.ScrollBarsEnabled = false;
            InteractiveControl.Visible = true;
            // Makes the public members below reachable from page script as window.external, which
            // is why the class is COM-visible.
            InteractiveControl.ObjectForScripting = this;

            ImageControl = new PictureBox()
            {
                Width = width,
                Height = height,
                SizeMode = PictureBoxSizeMode.StretchImage,
                Visible = false
            };

            // Built here, but the browser only receives it when RenderImage is called.
            html = GetHtml();

            InteractiveControl.DocumentCompleted += (a, b) =>
            {
                // Every completed load refreshes the snapshot and notifies listeners.
                CaptureImage(true);
            };
        }

        /// <summary>
        /// two browser mode
        /// </summary>
        /// <param name="welcomePanel"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        public HomePageMessageRenderer(HomePageWelcomePanel welcomePanel, int width, int height)
        {
            ImageControl = new PictureBox()
            {
                Width = width,
                Height = height,
                SizeMode = PictureBoxSizeMode.StretchImage,
                Visible = false
            };

            // Relative path, so it resolves against the process's current directory.
            html = File.ReadAllText("Resources\\Templates\\HomePageWelcomPanel.html");

            this.InteractiveControl = welcomePanel.WebBrowser;

            welcomePanel.WebBrowser.DocumentCompleted += (a, b) =>
            {
                // Subscribed only once the document has loaded, so visual updates before then take
                // no snapshot; these recaptures do not raise ImageCaptured.
                welcomePanel.UpdatedVisual += (c, d) =>
                {
                    // Raised on a thread-pool thread: the capture runs on the UI thread, as the
                    // message timer's does.
                    MainController.Instance.Invoke(delegate() { CaptureImage(false); });
                };
                CaptureImage(true);
            };

            welcomePanel.MouseDown += (a, b) =>
            {
                // Routed through the virtual handlers so that subclass overrides apply in this
                // mode too.
                OnMouseDown();
            };

            welcomePanel.MouseMove += (a, b) =>
            {
                OnMouseMove();
            };

            welcomePanel.MouseUp += (a, b) =>
            {
                OnMouseUp();
            };

            // Key events are forwarded with the panel's sender and original arguments, not
            // remapped as in OnKeyDown.
            welcomePanel.KeyDown += new KeyEventHandler(welcomePanel_KeyDown);
        }

        public string MessageName
        {
            get
            {
                if (message_ != null)
                {
                    return message_.Name;
                }
                return "";
            }
        }

        void welcomePanel_KeyDown(object sender, KeyEventArgs e)
        {
            if (KeyDown != null)
            {
                KeyDown(sender, e);
            }
        }

        /// <summary>
        /// The first call loads the page, and capture happens asynchronously on DocumentCompleted.
        /// Later calls raise ImageCaptured at once with the existing snapshot.
        /// </summary>
        public void RenderImage()
        {
            if (imageRendered)
            {
                OnImageCaptured();
            }
            else
            {
                InteractiveControl.DocumentText = html;
            }
        }

        void OnImageCaptured()
        {
            if (ImageCaptured != null)
            {
                ImageCaptured(this, new EventArgs());
            }
        }

        /// <summary>
        /// Refresh captures pass false, so ImageCaptured comes only from document loads and
        /// RenderImage.
        /// </summary>
        private void CaptureImage(bool sendEvent)
        {
            imageRendered = true;
            ImageControl.Image = (Image)(InteractiveControl.GetBitmap());
            if (sendEvent)
            {
                OnImageCaptured();
            }
        }


        #region ComVisable
        public virtual void Launch(string executable)
        {
            // Called from a generated button's onclick with that button's second value.
            message_.Launch(executable);           
        }

        /// <summary>
        /// The mouse forwarders pass null event arguments, so handlers must not read them.
        /// </summary>
        public virtual void OnMouseUp()
        {
            if (MouseUp != null)
            {
                //码头项MouseEventArgs.Location永远为(0,0)
                MouseUp(this, null);
            }
        }

        public virtual void OnMouseMove()
        {
            if (MouseMove != null)
            {
                //码头项MouseEventArgs.Location永远为(0,0)
                MouseMove(this, null);
            }
        }

        public virtual void OnMouseDown()
        {
            if (MouseDown != null)
            {
                //码头项MouseEventArgs.Location永远为(0,0)
                MouseDown(this, null);
            }
        }

        public virtual bool OnKeyDown(int keyNum)
        {
            // Only key codes 37 and 39 are forwarded, as Left and Right; other keys raise nothing.
            if (KeyDown != null)
            {
                if (keyNum == 37)
                {
                    KeyDown(this, new KeyEventArgs(Keys.Left));
                }
                else if (keyNum == 39)
                {
                    KeyDown(this, new KeyEventArgs(Keys.Right));
                }
            }
            // 如果焦点在btnControl上，使用enter键会触发button的click事件
            return keyNum == 13;                              
        }
        #endregion

        /// <summary>
        /// Concatenates a head with the stylesheet from the working directory and helper script,
        /// then a body carrying the event attributes. The body holds an optional background image,
        /// the curls, the close box, the title, the body text and any buttons.
        /// </summary>
        private string GetHtml()
        {
            string imagesFolder = ImageManagerBase<Image, ImageManagerFactory>.ImagesFolder + "ltt\\home\\";
            string cssPath = Directory.GetCurrentDirectory() + "\\Resources\\templates\\homepage.css";
            //Attention：webbrowser.DocumentText无法包含xhtml头，否则得不到dom树
            string htmlContent = "<head><link rel=\"stylesheet\" type=\"text/css\" href=\"" + cssPath + "\"/>";
            // Key code 116 (F5) is rewritten to another value and the event is then cancelled by
            // returning false.
            htmlContent += "<script language=javascript>document.onkeydown = function(){ if(window.event && window.event.keyCode == 116)";
            htmlContent += " window.event.keyCode = 505; if(window.event && window.event.keyCode == 505) return false; }";
            // hideElement is the function timer_Elapsed calls through InvokeScript; unknown ids
            // are ignored.
            htmlContent += "\r\n hideElement = function(element) { var node = document.getElementById(element); if (node) { node.style.display = 'none'; } } </script>";
            htmlContent += "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\" /></head>";
            // Blocks the context menu and text selection in the page.
            htmlContent += "<body scroll=\"no\" oncontextmenu=\"return false;\" onselectstart=\"return false;\"" + GetEvents();
            htmlContent += " style=\"cursor:default;";
            htmlContent += "\">";

            if (!string.IsNullOrEmpty(message_.BackgroundImage))
            {
                Size size = InteractiveControl.Size;
                // Sized to the DPI-scaled browser size, and kept behind the text by z-index -1.
                htmlContent += "<img " + GetEvents() + " style=\"" + String.Format("width:{0}px;height:{1}px;", size.Width, size.Height);
                htmlContent += "z-index:-1;position:absolute;left:0px;top:0px\" src=\"" + message_.BackgroundImage + "\"/>";
            }

           htmlContent += AddCurls(imagesFolder);
           htmlContent += AddCloseBox();

            htmlContent += "<div " + GetEvents() + " id=\"title\"";

            if (!string.IsNullOrEmpty(message_.BackgroundImage))
            {
               // For example, a DPI factor of 1.25 gives 100px of padding above the title.
               int topOffset =Convert.ToInt32(80.0f * UtilDPIFactor.getDPIFactor()) ;
               htmlContent += " style=\"padding-top:"+topOffset.ToString()+"px\"";
            }

            // Only "&amp;" is turned back into "&"; the rest of the title and body is inserted as
            // it stands.
            htmlContent += ">" + message_.Title.Replace("&amp;", "&") + "</div>";

            htmlContent += "<div " + GetEvents() + " id=\"body-text\">" + message_.Body.Replace("&amp;", "&") + "</div>";

            if (message_.Buttons.Count > 0)
            {
                htmlContent += "<div style=\"float:right\">";
                foreach (Pair<string, string> button in message_.Buttons)
                {
                    // Entries with an empty caption are skipped; the second value is placed inside
                    // single quotes as the Launch argument.
                    if (!string.IsNullOrEmpty(button.first))
                    {
                        htmlContent += "<button onclick=\"window.external.Launch('" + button.second + "')\" " + GetEvents() + ">";
                        htmlContent += button.first + "</button>";
                    }
                }

                htmlContent += "</div>";

                // Clears the right float so the page height includes the buttons.
                htmlContent += "<div style=\"clear:both\"/>";
            }

            htmlContent += "</body>";
            return htmlContent;
        }


        protected virtual string AddCurls(string imagesFolder)
        {
            string curls = "";
            // Curls appear only for new messages; their ids are the ones timer_Elapsed hides
            // later.
            if (message_.IsNew)
            {
                curls += string.Format("<img id=\"left-curl\" " + GetEvents() + " style=\"position:absolute;left:0px;top:0px\" src=\"{0}curl_left.png\"/>", imagesFolder);

                curls += string.Format("<img id=\"right-curl\" " + GetEvents() + " style=\"position:absolute;right:0px;top:0px\" src=\"{0}curl_right.png\"/>", imagesFolder);
            }
            return curls;
        }

        protected virtual string AddCloseBox()
        {
            return "";
        }

        /// <summary>
        /// Added to each element so keys and mouse activity reach the host anywhere on the page;
        /// keydown and mousemove also cancel the default action.
        /// </summary>
        protected string GetEvents()
        {
            string events = "";
            events += " onkeydown=\"window.external.OnKeyDown(window.event.keyCode); return false;\"";
            events += " onmouseup=\"window.external.OnMouseUp();\"";
            events += " onmousedown=\"window.external.OnMouseDown();\"";
            events += " onmousemove=\"window.external.OnMouseMove(); return false;\"";
            return events;
        }

        private string GetImageSizeText(string imageFile)
        {
            // With a factor of exactly 1.0 the result is empty. Otherwise the image is scaled,
            // e.g. 100x40 at 1.5 gives width:150px;height:60px;. A missing file is logged and also
            // yields empty.
            if (UtilDPIFactor.getDPIFactor() != 1.0)
            {
                try
                {
                    Image image = Image.FromFile(imageFile);
                    int width = Convert.ToInt32(image.Width * UtilDPIFactor.getDPIFactor());
                    int height = Convert.ToInt32(image.Height * UtilDPIFactor.getDPIFactor());
                    return String.Format("width:{0}px;height:{1}px;",width,height);
                }
                catch (FileNotFoundException ex)
                {
                    LOG.Info("Swallowed exception: " + ex);
                }
            }
            return "";
        }
        #region animation control

        public event AnimationUtility.AnimationFinishedEvent AnimationFinished;

        public Rectangle TargetRectangle
        {
            get { return targetRectangle; }
            set
            {
                if (animation != null)
                {
                    //dont see here any triggering of animationFinished event, that will better maintain the control flow
                    animation.Stop();
                    animation.Dispose();
                    animation = null;
                }

                // Starts from the picture box's current bounds, so retargeting mid-animation
                // continues from where it stands.
                startRectangle = new Rectangle(ImageControl.Location, ImageControl.Size);
                targetRectangle = value;

                animation = AnimationUtility.TimeBasedAnimationUtility(0, 1, 20, 0.25);
                // Progress values go to the handler below, which ends the move at 1.0.
                animation.AnimationProgress += new AnimationUtility.AnimationProgressEvent(animation_AnimationProgress);
                animation.Start();
            }
        }

        /// <summary>
        /// Reads and writes the picture box bounds; the animation moves the image through this.
        /// </summary>
        public Rectangle Rectangle
        {
            get
            {
                return new Rectangle(ImageControl.Location, ImageControl.Size);
            }
            set
            {
                ImageControl.Location = value.Location; 
                ImageControl.Size = value.Size;
            }
        }

        #endregion

        private void animation_AnimationProgress(object sender, double value)
        {
            // Linear interpolation with truncation: a start X of 0, a target X of 200 and a value
            // of 0.25 give X 50.
            Rectangle rect = new Rectangle(
                    (int)(startRectangle.X * (1.0 - value) + targetRectangle.X * value),
                    (int)(startRectangle.Y * (1.0 - value) + targetRectangle.Y * value),
                    (int)(startRectangle.Width * (1.0 - value) + targetRectangle.Width * value),
                    (int)(startRectangle.Height * (1.0 - value) + targetRectangle.Height * value));

            Rectangle = rect;

            // AnimationFinished fires only when progress reaches exactly 1.0.
            if (value == 1.0)
            {
                if (AnimationFinished != null)
                {
                    AnimationFinished(this);
                }
            }
        }

        /// <summary>
        /// Static, so every instance shares one interval read from the setting on first use.
        /// </summary>
        private static int? timerInterval = null;
        private static int TimerInterval
        {
            get
            {
                if (!timerInterval.HasValue)
                {
                    // convert seconds into miliseconds
                    timerInterval = AppSetting.MESSAGE_VIEWED_INTERVAL.IntValue * 1000;
                }
                return timerInterval.Value;
            }
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (message_ != null)
            {
                // System.Timers raises Elapsed on a thread-pool thread, so the work is marshalled
                // to the UI thread.
                MainController.Instance.Invoke(delegate()
                {
                  message_.Viewed();
                  // Hiding the curls and recapturing happen only when the control is a WebBrowser;
                  // the message is marked viewed either way.
                  if (InteractiveControl is WebBrowser)
                  {
                      WebBrowser wb = InteractiveControl as WebBrowser;
                      wb.Document.InvokeScript("hideElement", new object[] { "left-curl" });
                      wb.Document.InvokeScript("hideElement", new object[] { "right-curl" });
                      CaptureImage(false);
                  }
                });
            }
        }

        public void SetMainVisible()
        {
            // Cancels any earlier timer first, so at most one is pending; welcome mode starts
            // none.
            CancelTimer();

            if (message_ != null)
            {
                timer = new Timer(TimerInterval);
                // Fires once, so the message is marked viewed a single time per showing.
                timer.AutoReset = false;
                timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
                timer.Start();
            }

            InteractiveControl.Visible = true;
            ImageControl.Visible = false;
        }

        public void SetAltVisible()
        {
            // Cancelling here keeps the message from being marked viewed while only the snapshot
            // is visible.
            CancelTimer();
            
            ImageControl.Visible = true;
            InteractiveControl.Visible = false;
        }


        private void CancelTimer()
        {
            if (timer != null)
            {
                timer.Enabled = false;
                timer.Elapsed -= new ElapsedEventHandler(timer_Elapsed);
                timer.Dispose();
                // Cleared so that repeated cancels do nothing.
                timer = null;
            }
        }
    }
}
