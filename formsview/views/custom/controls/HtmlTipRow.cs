using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;

using PelviMex.Actions;
using meldanix.models.properties;
using meldanix.views.custom.controls;
using meldanix.views.custom.utilities;
using meldanix.controllers;
using meldanix.controllers.actions.pagenav;
using meldanix.controllers.actions.utility;
using asapi;
using System.Drawing;

namespace formsview.views.custom.controls
{
    class HtmlTipRow : DoubleBufferedTableLayoutPanel
    {
        IWebBrowser browser;

        
        public HtmlTipRow(string tipText)
        {
            RowCount = 2;
            ColumnCount = 2;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            this.Dock = DockStyle.Fill;
            this.Anchor = AnchorStyles.Left | AnchorStyles.Right;

            browser = WebBrowserAdapaterFactory.CreateInstance();
            // The style step must see the raw tip text. It parses that text as XML and throws if
            // the text is not well-formed or lacks exactly one body element.
            browser.DocumentText = FixRTL(FixRelativeImagePaths(FixStyleFormmating(tipText)));

            browser.AllowNavigation = false;
            browser.AllowWebBrowserDrop = false;
            browser.Location = new Point(0, 0);
            browser.IsWebBrowserContextMenuEnabled = false;
            browser.ScrollBarsEnabled = false;
            browser.WebBrowserShortcutsEnabled = false;
            browser.Dock = DockStyle.Fill;
            browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);

            DynamicPictureBox pic = new DynamicPictureBox();
            pic.Image = ImageManagerFactory.GetImage16("na");
            pic.Dock = DockStyle.Fill;

            // Handle expandable row for height of image and tip row.
            RowStyles.Add(new RowStyle(SizeType.Absolute, 3));
            Controls.Add(pic, 0, 1);
            Controls.Add(browser.GetControl(), 1, 0);
            SetRowSpan(browser.GetControl(), 2);
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs args)
        {
            // With scroll bars disabled, sizing the browser to the body's full scroll area is what
            // lets the auto-sized row show the whole tip.
            browser.Size = browser.Document.BodyScrollRectangle.Size;
        }

        private static string FixStyleFormmating(string tiptext)
        {
            string backColor = ColorFormatUtility.ColorToHtmlHexCode(AppSetting.COLOR_CPANEL_BODY_BACKCOLOR.ColorValue);
            string textColor = ColorFormatUtility.ColorToHtmlHexCode(AppSetting.COLOR_CPANEL_BODY_FORECOLOR.ColorValue);
            Font defFont = SmartFont.DefaultFont;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // A null resolver keeps the load from fetching external DTDs or entities.
            doc.XmlResolver = null;
            doc.LoadXml(tiptext);
            System.Xml.XmlElement root = doc.DocumentElement;
            System.Xml.XmlNodeList body = root.GetElementsByTagName("body");
            // Zero body elements and several body elements are both rejected.
            if (body.Count != 1)
            {
                throw new ApplicationException("HtmlTipRow::FixStyleFormmating Missing XML Body tag");
            }

            System.Xml.XmlNode node = body.Item(0);

            System.Xml.XmlAttribute att = doc.CreateAttribute("style");
            // The style hides overflow, drops margins, keeps a 3-pixel left padding, and sets font
            // and colors from the app settings; for example, a 9-point default font yields
            // "font-size: 9pt;".
            att.Value = "overflow:hidden;padding-top:0px;padding-left:3px;margin:0px;font-weight:100;" +
                "font-family: " + defFont.FontFamily.Name + ";" + "font-size: " + defFont.SizeInPoints + "pt;" + "color:" + textColor + ";" + "background-color:" + backColor + ";";
            node.Attributes.Append(att);
            string innerXML = doc.InnerXml;
            return innerXML;
        }

        private static string ImagePathMatchEvaluator(Match m)
        {
            string currentDir = System.IO.Directory.GetCurrentDirectory();
            currentDir = currentDir.Replace("\\", "/");
            return m.Groups[1] + "file:///" + currentDir + "/" + m.Groups[2];
        }

        private static string FixRelativeImagePaths(string html)
        {
            Regex rgx = new Regex("(src=\")(?!file\\:\\/\\/\\/)(.+?\\.(gif|png|jpg)\")");
            Match m = rgx.Match(html);
            if (m.Success)
            {
                // At most 30 matches are rewritten in this one call.
                html = rgx.Replace(html, ImagePathMatchEvaluator, 30);
                m = rgx.Match(html);
            }
            return html;
        }

        private static string FixRTL(string html)
        {
            // For RTL languages, the text will come out left to right in the HTML tip text control.
            // To cheat around this, we set the entire text in the control to be RTL, using all CSS.
            if (MeldanixLocalization.IsRTLLanguage)
            {
                html = @"<div style='direction:rtl;'>" + html + @"</div>";
            }
            return html;
        }
    }
}
