/*
 * Builds scriptlet HTML pages from template files in scriptlets/templates under the application
 * startup path, filling #{...} placeholders. The frame builder inlines the template's CSS and any
 * #{name.js} and #{name.css} files it references, then sets the page name and runs localization
 * and URL rewriting. The wrapped builder caches the template, with its stylesheet and script files
 * already inlined, per template and compressed style name in a static dictionary guarded by a
 * lock. Each call then adds the page name, library code, scriptlet name, body and every scriptlet
 * value. The unwrapped builder only fills values into the scriptlet body.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using meldanix.models.scriptlet.views.contentvariant;



namespace meldanix.models.scriptlet.views
{
    public class HtmlGenerator
    {
        /// <summary>
        /// Create the html for the mainframe of the scriptlet.
        /// This is the container that the scriptlet will end up being rendered in
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="templateName"></param>
        /// <returns></returns>
        public static string GenerateMultiScriptletFrameHtml(
            string pageName, string templateName)
        {
            // Unlike the wrapped GenerateHtml, a missing .xml or .css file here makes
            // File.ReadAllText throw rather than leaving an empty placeholder.
            StringBuilder html = new StringBuilder();
            html.Append(File.ReadAllText(Application.StartupPath + "/scriptlets/templates/" +
                                         templateName + ".xml"));
            string css = File.ReadAllText(Application.StartupPath + "/scriptlets/templates/" +
                                            templateName + ".css");
            // The CSS is inserted before the script and stylesheet scans, so #{x.js} or #{x.css}
            // placeholders inside the CSS file are expanded too.
            html.Replace("#{css}", css);
            html = ReplaceJavaScriptParameters(html);
            html = ReplaceCssParameters(html);

            html.Replace("#{pagename}", pageName);


            html = UtilityFunctions.ConvertLocalizationTags(html);
            return UtilityFunctions.ReplaceUrlPattern(html);
        }


        /// <summary>
        /// Generates the HTML for a scriptlet, wrapping the view frame
        /// </summary>
        /// <param name="pageName"></param>
        /// <param name="templateName"></param>
        /// <param name="viewable"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public static string GenerateHtml(string pageName, string templateName, ViewableScriptlet viewable, DisplayStyle style)
        {
            Scriptlet scriptlet = viewable.Scriptlet;

            // Example: template MainTemplate with style SmallWeather gives the key
            // MainTemplate|Weather, so the Small and Expanded variants of a style share one cache
            // entry.
            String styleKey = templateName + "|" + CompressedStyleName(style);
            string html = null;
            // The lookup and the insert use separate locks, so two threads can both build the same
            // entry; the ContainsKey check below keeps the first one.
            lock (generateHtmlCache_)
            {
                if (generateHtmlCache_.ContainsKey(styleKey))
                {
                    html = generateHtmlCache_[styleKey];
                }
            }

            StringBuilder htmlSb;
            if (html == null)
            {
                //Open template and replace css
                StringBuilder contents = new StringBuilder(File.ReadAllText(Application.StartupPath +
                       "\\scriptlets\\templates\\" +
                       templateName + ".xml").ToString());

                // Inlines the stylesheet picked by GetCssFileName, with URL patterns rewritten; if
                // that file does not exist the placeholder becomes empty.
                contents = ReplaceParameterInHtmlWithTranslation(contents, "#{css}", GetCssFileName(style, templateName));
                contents = ReplaceJavaScriptParameters(contents);
                contents = ReplaceCssParameters(contents);

                //Save it for quick retrieval
                lock (generateHtmlCache_)
                {
                    if (!generateHtmlCache_.ContainsKey(styleKey))
                    {
                        generateHtmlCache_.Add(styleKey, contents.ToString());
                    }
                }
                // The cache keeps a string copy taken before the per-call replacements below, so
                // those replacements never reach the cached template.
                htmlSb = contents;
            }
            else
            {
                htmlSb = new StringBuilder(html);
            }

            htmlSb.Replace("#{pagename}", pageName);
            htmlSb = htmlSb.Replace("#{local-library}", scriptlet.getJavaScriptLibraryCode());
            htmlSb = htmlSb.Replace("#{name}", scriptlet.Name);
            // The body goes in before the value loop, so #{key} placeholders in the body as well
            // as in the template receive the scriptlet's values.
            htmlSb = htmlSb.Replace("#{content}", scriptlet.BodyHtml(style));

            // Each key in Values replaces its #{key}; placeholders with no matching key stay in
            // the output unchanged.
            foreach (string key in scriptlet.Values.Keys)
            {
                htmlSb = htmlSb.Replace("#{" + key + "}", scriptlet.Value(key));
            }

            return htmlSb.ToString();
        }


        /// <summary>
        /// Generates Html for the unwrapped scriptlet.
        /// </summary>
        /// <param name="viewable"></param>
        /// <returns></returns>
        public static string GenerateHtml(ViewableScriptlet viewable)
        {
            Scriptlet scriptlet = viewable.Scriptlet;

            StringBuilder htmlSb = new StringBuilder();
            // Uses the scriptlet's own Style and skips templates and caching entirely.
            htmlSb.Append(scriptlet.BodyHtml(scriptlet.Style));

            foreach (string key in scriptlet.Values.Keys)
            {
                htmlSb = htmlSb.Replace("#{" + key + "}", scriptlet.Value(key));
            }

            return htmlSb.ToString();
        }

        private static StringBuilder ReplaceJavaScriptParameters(StringBuilder html)
        {
            // Matches come from a snapshot of the text, so JavaScript inserted by one replacement
            // is not scanned again; a name like #{lib/util.js} resolves to the file util.js in the
            // templates\lib folder.
            MatchCollection jsParams = javaScriptParametrs_.Matches(html.ToString());
            foreach (Match m in jsParams)
            {
                html = ReplaceParameterInHtml(html, m.Groups[0].Value,
                        Application.StartupPath + "\\scriptlets\\templates\\" + m.Groups[1].Value);
            }
            return html;
        }

        private static StringBuilder ReplaceCssParameters(StringBuilder html)
        {
            //css 
            MatchCollection cssParams = cssParameters_.Matches(html.ToString());
            // The CSS pattern allows only word characters, so stylesheets are looked up directly
            // in the templates folder, never in subfolders.
            foreach (Match m in cssParams)
            {
                html = ReplaceParameterInHtmlWithTranslation(html, m.Groups[0].Value,
                        Application.StartupPath + "\\scriptlets\\templates\\" + m.Groups[1].Value);
            }
            return html;
        }

        /// <summary>
        /// Stylesheet variant: the file text goes through UtilityFunctions.ReplaceUrlPattern before
        /// insertion; a missing file turns every occurrence of the placeholder into an empty
        /// string.
        /// </summary>
        private static StringBuilder ReplaceParameterInHtmlWithTranslation(StringBuilder html, string name, string filename)
        {
            if (File.Exists(filename))
            {
                StringBuilder sheetContents = new StringBuilder(File.ReadAllText(filename));                

                return html.Replace(name, UtilityFunctions.ReplaceUrlPattern(sheetContents));                
            }

            return html.Replace(name, "");
        }

        /// <summary>
        /// JavaScript variant: the file text is inserted unchanged, and a missing file likewise
        /// empties the placeholder.
        /// </summary>
        private static StringBuilder ReplaceParameterInHtml(StringBuilder html, string name, string filename)
        {
            if (File.Exists(filename))
            {
                string sheetContents = File.ReadAllText(filename);

                return html.Replace(name, sheetContents);
            }

            return html.Replace(name, "");
        }

        private static string CompressedStyleName(DisplayStyle style)
        {
            // Removes every occurrence of Small and Expanded; for example, SmallWeather and
            // ExpandedWeather both become Weather.
            return style.Name.ToString().Replace("Small", "").Replace("Expanded", "");
        }

        private static string GetCssFileName(DisplayStyle style, string templateName)
        {
            // Prefers <templateName>.css; if that file is absent, falls back to a file named after
            // the compressed style, such as Weather.css, whose existence is tested later.
            string css = Application.StartupPath + @"\scriptlets\templates\{id}.css";
            if( File.Exists( css.Replace("{id}", templateName) ))
            {
                return css.Replace("{id}", templateName);
            }

            else
            {
                String styleName = CompressedStyleName(style);

                return css.Replace("{id}", styleName);
            }
        }

        /// <summary>
        /// Keyed by template|compressed style name; entries are only ever added, and all access
        /// locks the dictionary itself.
        /// </summary>
        private static Dictionary<string, string> generateHtmlCache_ = new Dictionary<string, string>();

        /// <summary>
        /// Group 1 is the file name: letters, digits, underscores and slashes ending in .js.
        /// </summary>
        private static Regex javaScriptParametrs_ = new Regex(@"#\{([a-zA-Z0-9_\/]+\.js)\}");

        /// <summary>
        /// Group 1 is a name of word characters ending in .css.
        /// </summary>
        private static Regex cssParameters_ = new Regex(@"#\{(\w+\.css)\}");

    }
}
