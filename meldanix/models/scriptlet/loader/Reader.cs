/*
 * Loads a scriptlet description, from a file or a given XML node, into fields that the public
 * properties read under one static lock. The private constructor runs ReadFromXmlNode, which calls
 * the Read steps in a fixed order, then watches the file and falls back to a display style taken
 * from the category. Files read before the name is known are queued and only watched once ReadName
 * has run. When a watched file changes, watcher_Changed clears the parsed data, rereads the
 * description at path_ and invokes the reload callback.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System;
using System.Xml;
using meldanix.models.scriptlet;
using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.scripts;
using PelviMex.AddOn;
using PelviMex.DataStore;
using PelviMex.Core.Interfaces;
using PelviMex.CommonInterface.WebLinks;
namespace meldanix.models.scriptlet.loader
{ 
    partial class Reader
    {
        /// <summary>
        /// Called with this reader after a watched file change has been reread.
        /// </summary>
        public delegate void ReloadDelegate(Reader reloaded);

        /// <summary>
        /// ReadFile tries at most this many reads and sleeps 150 ms after each failure, so a file
        /// that keeps failing blocks for about 1.5 seconds before the IOException.
        /// </summary>
        private const int maxReadFileRetries_ = 10;
        /// <summary>
        /// The prefix and postfix wrap an eval-ready JavaScript string in a script element whose
        /// eval result is written into the page; GetEmbeddedJScriptCode places the converted code
        /// between them.
        /// </summary>
        private static string embeddedJScriptPrefix = "<script type=\"text/javascript\">\n" +
                                                      "//<![CDATA[\n" +
                                                      "document.write(eval(";
        private static string embeddedJScriptPostfix = "));\n" +
                                                       "//]]>\n" +
                                                       "</script>";
        /// <summary>
        /// This lock is static, so it is shared by every Reader: file reads, XML loading and the
        /// property getters of all instances go through it one at a time.
        /// </summary>
        private static object mutex_ = new object();
        private static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(Reader));

        private string path_;
        /// <summary>
        /// Paths read while name_ is still null wait here, because CreateWatcher registers watchers
        /// under the scriptlet name.
        /// </summary>
        private List<string> unwatchedFiles_ = new List<string>();
        private Dictionary<string, string> values_ = new Dictionary<string, string>();
        private string name_;
        private bool shouldLoadFrom_;
        private DisplayStyle style_;
        /// <summary>
        /// Starts as an empty string rather than null, so ReadLibraryCode puts a newline before
        /// even the first block.
        /// </summary>
        private string libraryCode_ = "";
        private string triggerCode_;
        /// <summary>
        /// The default status script, kept when the description has no status element.
        /// </summary>
        private string statusCode_ = "return '';";
        private Dictionary<string, System.Xml.XmlNode> checks_ = new Dictionary<string, System.Xml.XmlNode>();
        private Dictionary<BodyHtmlKey, string> bodyHtmls_ = new Dictionary<BodyHtmlKey, string>();
        private Dictionary<string, meldanix.models.scriptlet.scripts.Description> allScripts_ = new Dictionary<string, meldanix.models.scriptlet.scripts.Description>();
        private string priorityCode_;
        private List<RedirectRequest> redirects_ = new List<RedirectRequest>();
        private ReloadDelegate reloader_;


        /// <summary>
        /// The path constructors read and parse the file before the chained constructor runs, so
        /// path_ and reloader_ are set only after parsing and watcher setup have finished.
        /// </summary>
        public Reader(string filePath, Category cat, ReloadDelegate reload)
             : this(ReadXmlFromFile(filePath), filePath, cat)
        {
            this.path_ = filePath;
            this.reloader_ = reload;
        }

        public Reader(string filePath, Category cat)
        : this(ReadXmlFromFile(filePath), filePath, cat)
        {
            this.path_ = filePath;
            this.reloader_ = null;
        }

        public Reader(string filePath)
            : this(ReadXmlFromFile(filePath), filePath, null)
        {
            this.path_ = filePath;
            this.reloader_ = null;
        }

        /// <summary>
        /// Node-based readers have no path, so no watcher is made for the description itself,
        /// though files it refers to through src may still be watched.
        /// </summary>
        public Reader(System.Xml.XmlNode description, Category cat)
        : this(description, null, cat)
        {
            this.path_ = null;
            this.reloader_ = null;
        }

        /// <summary>
        /// This form reads only the title, library code, attributes, bodies and scripts, and never
        /// sets a name. Files it reads therefore stay queued in unwatchedFiles_, and its attribute
        /// values are unescaped afterwards.
        /// </summary>
        public Reader(System.Xml.XmlNode description, Category cat, IsPartialXml ipxml)
        {
            this.ReadFromPartialXmlNode(description, cat);
            this.path_ = null;
            this.reloader_ = null;
        }

        /// <summary>
        /// Throws CannotReadException for a null node, which is also what ReadXmlFromFile returns
        /// for a whitespace-only file, so such a file cannot be loaded through the path
        /// constructors.
        /// </summary>
        private Reader(System.Xml.XmlNode description, string path, Category cat)
        {
            if (description == null)
            {
                throw new CannotReadException("Could not load Scriptlet Reader.");
            }
            ReadFromXmlNode(description, path, cat);
            if (path != null)
            {
                CreateWatcher(path);
            }
            // An explicit style element wins; only when none set a style is the category's name
            // looked up as a style.
            if (DisplayStyle.Name == null && cat != null)
            {
                DeduceDisplayStyle(cat);
            }
        }

        public ReloadDelegate Reloader
        {
            set
            {
                lock (mutex_)
                {
                    this.reloader_ = value;
                }
            }
        }

        /// <summary>
        /// Returns the single scriptlet element, or null for a null path or a whitespace-only file.
        /// Malformed XML throws from LoadXml, and zero or several scriptlet elements anywhere in
        /// the document throw ApplicationException.
        /// </summary>
        private static System.Xml.XmlNode ReadXmlFromFile(string path)
        {
            string contents;
            if (path != null)
            {
                // ReadFile takes this same lock again; Monitor locks are reentrant, so the nested
                // lock on the same thread does not block.
                lock (mutex_)
                {
                    contents = ReadFile(path);
                    if (Reader.IsEmptyFile(contents) == true)
                    {
                        LOG.Debug("An empty Scriptlet was ignored. (" + path + ")");
                        return null;
                    }
                    System.Xml.XmlDataDocument xmlDoc = new System.Xml.XmlDataDocument();
                    xmlDoc.LoadXml(contents);
                    System.Xml.XmlNodeList nodeList = xmlDoc.GetElementsByTagName("scriptlet");
                    if (nodeList.Count != 1)
                    {
                        throw new System.ApplicationException("scriptlet tag was not the base tag in " + path);
                    }
                    System.Xml.XmlNode base_node = nodeList[0];
                    return base_node;
                }
            }
            return null;
        }


        /// <summary>
        /// The order matters. The src step must come first. ReadName must run before
        /// WatchUnwatchedFiles can register queued files. The title, attributes and library code
        /// must be read before bodies, which substitute the title and embed the library code.
        /// Because attributes are read after the title, an attribute named title replaces it in the
        /// bodies.
        /// </summary>
        private void ReadFromXmlNode(System.Xml.XmlNode description, string filename, Category cat)
        {
            if (description != null)
            {
                // When the node has a src attribute, all later steps parse the referenced file's
                // scriptlet element instead of this node.
                description = ReadFromSrc(description);
                ReadName(description, filename);
                LOG.Debug("Creating ScriptLet: " + this.name_);
                ReadLoadFrom(description);
                ReadTitle(description);
                ReadStyle(description);
                ReadLibraryCode(description, filename);
                ReadTriggerCode(description);
                ReadAttributes(description);
                ReadStatus(description);
                ReadChecks(description);
                ReadBodyHtml(description, cat);
                ReadScripts(description, filename);
                ReadPriority(description);
                ReadRedirect(description);
                WatchUnwatchedFiles();
            }
        }

        private void ReadFromPartialXmlNode(System.Xml.XmlNode description, Category cat)
        {
            if (description != null)
            {
                ReadTitle(description);
                ReadLibraryCode(description, null);
                ReadAttributes(description);
                ReadBodyHtml(description, cat);
                ReadScripts(description, null);
                ///
                /// We unescape the component attributes here
                /// to avoid them being escaped repeatedly.
                ///
                this.values_ = UnescapeAttributes(this.values_);
            }
        }

        /// <summary>
        /// This function unescapes all the string values in the 
        /// Dictionary which was passed in
        /// </summary>
        /// <param name="input">The dictionary of string keys 
        ///                     and string values</param>
        /// <returns>A string of keys and string values in which the 
        ///          strings have been unescaped</returns>
        private Dictionary<string, string> UnescapeAttributes
                            (Dictionary<string, string> input)
        {
            // Replaces entities in a fixed order with &amp; first, so "&amp;lt;" becomes "&lt;"
            // and then "<".
            Dictionary<string, string> unescapedOutput =
                                new Dictionary<string, string>();

            foreach(string keyString in input.Keys)
            {
                unescapedOutput.Add(keyString, 
                input[keyString].Replace("&amp;", "&").Replace
                ("&lt;", "<").Replace("&gt;", ">").Replace
                ("&quot;", "\""));
            }

            return unescapedOutput;
        }


        private System.Xml.XmlNode ReadFromSrc(System.Xml.XmlNode description)
        {
            // Read scriptlet source file
            if (description.Attributes["src"] == null)
            {
                return description;
            }
            // The src value is resolved under the scriptlets folder relative to the process
            // working directory.
            string path = ".\\scriptlets\\" + description.Attributes["src"].Value;
            System.Xml.XmlNode new_desc = ReadXmlFromFile(path);
            CreateWatcher(path);
            return new_desc;
        }

        private static bool IsEmptyFile(string contents)
        {

            return (contents.Trim().Length == 0);
        }

        private void CreateWatcher(string path)
        {
            if (path != null)
            {
                // Watchers are keyed by the scriptlet name, so until ReadName sets it the path is
                // queued instead of watched.
                if (name_ != null) { FileWatcher.Create(Name, path, watcher_Changed); }
                else lock (unwatchedFiles_) { unwatchedFiles_.Add(path); }
            }
        }

        private void WatchUnwatchedFiles()
        {
            // name_ is set by now, so each CreateWatcher call registers a watcher instead of
            // queueing again; that leaves the list unchanged while it is being looped over, and it
            // is then emptied.
            lock (unwatchedFiles_)
            {
                foreach (string file in unwatchedFiles_)
                {
                    CreateWatcher(file);
                }
                unwatchedFiles_.Clear();
            }
        }

        /// <summary>
        /// Rereads only the description at path_, with no category, so DeduceDisplayStyle is
        /// skipped on reload. It then watches path_ again and passes this reader to the reloader.
        /// </summary>
        private void watcher_Changed()
        {
            ClearExistingData();
            lock (mutex_)
            {
                ReadFromXmlNode(ReadXmlFromFile(path_), path_, null);
            }
            CreateWatcher(path_);
            ScriptletLoader.Instance.GetLoadedScriptlet(Name);
            if (reloader_ != null)
            {
                reloader_(this);
            }
        }

        /// <summary>
        /// The trigger, status, priority, style and shouldLoadFrom_ fields are not reset here.
        /// ReadTriggerCode always overwrites the trigger, but status, priority and style keep their
        /// old values when the reread XML lacks those elements.
        /// </summary>
        private void ClearExistingData()
        {
            // Clearing the name makes files read during the reload wait in the queue until
            // ReadName runs again.
            name_ = null;
            libraryCode_ = "";
            redirects_.Clear();
            values_.Clear();
            checks_.Clear();
            bodyHtmls_.Clear();
            allScripts_.Clear();
        }

        public Dictionary<string, string> Values
        {
            // The lock covers only fetching the reference; callers get the same dictionary object
            // that a reload clears and refills.
            get { lock (mutex_) { return values_; } }
        }

        public string Name
        {
            get
            {
                lock (mutex_)
                {
                    return name_;
                }
            }
        }

        private void ReadName(System.Xml.XmlNode description, string filename)
        {
            if (description.Attributes["name"] != null)
            {
                name_ = description.Attributes["name"].Value;
            }
            else if (filename != null)
            {
                name_ = NameFromPath(filename);
            }
            else
            {
                throw new System.ApplicationException("Scriptlet cannot be created without a name attribute.");
            }
        }

        /// <summary>
        /// Joins the folder names after the first "scriptlets" folder with underscores and adds the
        /// file name without its extension. For example, "C:\app\scriptlets\net\wifi\check.xml"
        /// gives "net_wifi_check". With no scriptlets folder, only "check" remains.
        /// </summary>
        private static string NameFromPath(string path)
        {
            string directory = System.IO.Path.GetDirectoryName(path).Replace('\\', '/');
            string[] parts = directory.Split(new char[] { '/' });
            System.Text.StringBuilder nameBuilder = new System.Text.StringBuilder();
            bool isRelative = false;
            for (int i = 0; i < parts.Length; i++)
            {
                if (isRelative == false)
                {
                    // The match ignores case, so "Scriptlets" also starts the relative part, and
                    // any later folder named scriptlets becomes part of the name.
                    if (parts[i].ToLower() == "scriptlets")
                    {
                        isRelative = true;
                    }
                }
                else
                {
                    nameBuilder.Append(parts[i]);
                    nameBuilder.Append("_");
                }
            }
            string filename = System.IO.Path.GetFileNameWithoutExtension(path);
            nameBuilder.Append(filename);

            return nameBuilder.ToString();
        }

        public bool ShouldLoadFrom
        {
            get { lock (mutex_) { return shouldLoadFrom_; } }
        }

        private void ReadLoadFrom(System.Xml.XmlNode description)
        {
            return;
        }

        /// <summary>
        /// The title is read from values_, so during body reading it reflects whatever ReadTitle or
        /// ReadAttributes stored last, or "" when neither did.
        /// </summary>
        string Title
        {
            get
            {
                if (values_.ContainsKey("title"))
                {
                    return values_["title"];
                }
                return "";
            }
        }

        private void ReadTitle(System.Xml.XmlNode description)
        {
            if (description["title"] != null)
            {
                StringBuilder titleString = new StringBuilder(description["title"].InnerXml);
                // Localization tags in the title's inner XML are converted before the title is
                // stored.
                values_["title"] = UtilityFunctions.ConvertLocalizationTags(titleString).ToString();
            }
        }

        public DisplayStyle DisplayStyle
        {
            get { lock (mutex_) { return style_; } }
        }

        private void ReadStyle(System.Xml.XmlNode description)
        {
            if (description["style"] != null)
            {
                style_ = meldanix.models.scriptlet.DisplayStyle.Lookup(description["style"].InnerXml.Trim());
            }
        }

        /// <summary>
        /// When the category's name matches no style, Lookup's KeyNotFoundException is logged and
        /// dropped, and the style stays unset.
        /// </summary>
        private void DeduceDisplayStyle(Category cat)
        {
            if (style_.Name == null)
            {
                try
                {
                    style_ = meldanix.models.scriptlet.DisplayStyle.Lookup(cat.ToString());
                }
                catch (KeyNotFoundException e)
                {
                    LOG.Info("Swallowed exception: " + e);
                }
            }
        }

        public string LibraryCode
        {
            get { lock (mutex_) { return libraryCode_; } }
        }

        /// <summary>
        /// Every library-code child is appended in document order. A src attribute is resolved
        /// against the scriptlet file's folder, read and watched; without a file name, as for
        /// node-based readers, src is ignored and the element's inner XML is used.
        /// </summary>
        private void ReadLibraryCode(System.Xml.XmlNode description, string filename)
        {
            foreach (System.Xml.XmlNode node in description.ChildNodes)
            {
                if (node.Name == "library-code")
                {
                    string code = "";
                    if (node.Attributes["src"] != null && filename != null)
                    {
                        string path = node.Attributes["src"].Value;
                        string scriptletDir = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filename));
                        string codePath = scriptletDir + "\\" + path;
                        code = ReadFile(codePath);
                        CreateWatcher(codePath);
                    }
                    else
                    {
                        code = node.InnerXml;
                    }

                    if (libraryCode_ != null)
                    {
                        libraryCode_ += "\n";
                    }
                    else
                    {
                        libraryCode_ = "";
                    }

                    libraryCode_ += code;
                }
            }
        }

        public string TriggerCode
        {
            get { lock (mutex_) { return this.triggerCode_; } }
        }

        /// <summary>
        /// Without a trigger element, the trigger script simply returns true.
        /// </summary>
        private void ReadTriggerCode(System.Xml.XmlNode description)
        {
            if (description["trigger"] == null)
            {
                triggerCode_ = "return true;";
                return;
            }
            triggerCode_ = description["trigger"].InnerXml;
        }

        /// <summary>
        /// Values are stored as raw inner XML, so entities stay escaped except on the partial path,
        /// and a later attribute with the same name overwrites an earlier one.
        /// </summary>
        private void ReadAttributes(System.Xml.XmlNode description)
        {
            System.Xml.XmlNodeList nodes = description.ChildNodes;
            foreach (System.Xml.XmlNode node in nodes)
            {
                if (node.Name == "attribute")
                {
                    if (node.Attributes["name"] == null)
                    {
                        throw new System.ApplicationException("Scriptlet attribute has no name.");
                    }
                    string name = node.Attributes["name"].Value;
                    string val = node.InnerXml;
                    values_[name] = val;
                }
            }
        }

        public string StatusCode
        {
            get { lock (mutex_) { return this.statusCode_; } }
        }

        private void ReadStatus(System.Xml.XmlNode description)
        {
            if (description["status"] != null)
            {
                this.statusCode_ = description["status"].InnerXml;
            }
        }

        public Dictionary<string, System.Xml.XmlNode> Checks
        {
            get { lock (mutex_) { return checks_; } }
        }

        /// <summary>
        /// Checks are keyed by the name Check.ReadNameFromXml returns; a repeated name throws
        /// instead of replacing the first.
        /// </summary>
        private void ReadChecks(System.Xml.XmlNode description)
        {
            System.Xml.XmlNodeList childNodes = description.ChildNodes;
            foreach (System.Xml.XmlNode node in childNodes)
            {
                if (node.Name == "check")
                {
                    string checkName = Check.ReadNameFromXml(node);
                    if (checks_.ContainsKey(checkName))
                    {
                        throw new System.ApplicationException("Duplicate Check name (" + checkName + ").");
                    }
                    checks_.Add(checkName, node);
                }
            }

        }

        public Dictionary<BodyHtmlKey, string> BodyHtmls
        {
            get { lock (mutex_) { return bodyHtmls_; } }
        }

        /// <summary>
        /// Each body element yields HTML keyed by display style and an optional status. A styled
        /// body is placed into its template's #{content}, #{title} and #{name} placeholders, and
        /// the result then goes through ReplaceUrlPattern. An unstyled body is used as it is, under
        /// the Invisible style.
        /// </summary>
        private void ReadBodyHtml(System.Xml.XmlNode description, Category cat)
        {
            System.Xml.XmlNodeList childNodes = description.ChildNodes;
            foreach (System.Xml.XmlNode node in childNodes)
            {
                if (node.Name == "body")
                {
                    string bodyHtml;
                    DisplayStyle displayStyle = meldanix.models.scriptlet.DisplayStyle.Invisible;
                    if (node.Attributes["style"] != null)
                    {
                        displayStyle = meldanix.models.scriptlet.DisplayStyle.Lookup(node.Attributes["style"].Value);
                        // The template file name comes from the style name, so a style named Card
                        // maps to TemplateCard.xhtml. A missing template is logged, and the empty
                        // template string then makes the whole body empty.
                        string templatePath = ".\\scriptlets\\templates\\Template" + displayStyle.Name + ".xhtml";
                        String templateString = "";
                        if (File.Exists(templatePath))
                        {
                            templateString = ReadFile(templatePath);
                            CreateWatcher(templatePath);
                        }
                        else
                        {
                            LOG.Error("Could not load required template: " + templatePath);
                        }
                            
                        bodyHtml = templateString.Replace("#{content}", ReadBodyHtmlFromNode(node));
                        bodyHtml = bodyHtml.Replace("#{title}", Title);
                        // On the partial path Name is null, and string.Replace with a null
                        // replacement removes #{name} from the body.
                        bodyHtml = bodyHtml.Replace("#{name}", Name);
                        bodyHtml = UtilityFunctions.ReplaceUrlPattern(bodyHtml);
                    }
                    else
                    {
                        bodyHtml = ReadBodyHtmlFromNode(node);
                    }
                    bodyHtml = FilterBodyHtml(bodyHtml);
                    if (node.Attributes["status"] != null)
                    {
                        // Statuses are separated by pipe or comma and parsed ignoring case, and
                        // the same HTML is stored under each of them. An unknown status name, or a
                        // style and status pair that already exists, is rethrown as
                        // ApplicationException with the cause attached.
                        string[] statuses = node.Attributes["status"].Value.Split(new char[] { '|', ',' });
                        foreach (string s in statuses)
                        {
                            try
                            {
                                ActionItemStatus status = (ActionItemStatus)System.Enum.Parse(typeof(ActionItemStatus), s, true);
                                bodyHtmls_.Add(new BodyHtmlKey(displayStyle, status), bodyHtml);
                            }
                            catch (System.Exception e)
                            {
                                throw new System.ApplicationException("Could not understand status code in body tag: " + s, e);
                            }
                        }
                    }
                    else
                    {
                        // A body without a status uses a key made from the style alone; a second
                        // such body with the same style is logged and skipped, so the first one
                        // wins.
                        BodyHtmlKey key = new BodyHtmlKey(displayStyle);
                        if (!bodyHtmls_.ContainsKey(key))
                        {
                            bodyHtmls_.Add(key, bodyHtml);
                        }
                        else
                        {
                            LOG.Error("Scriptlet " + Name + " contains two bodies with the same style.");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A path attribute loads the body from a file under the scriptlets folder and watches that
        /// file; otherwise the element's inner XML is the body.
        /// </summary>
        private string ReadBodyHtmlFromNode(System.Xml.XmlNode body)
        {
            if (body.Attributes["path"] != null)
            {
                string path = ".\\scriptlets\\" + body.Attributes["path"].Value;
                string fileContents = ReadFile(path);
                CreateWatcher(path);
                return fileContents;
            }
            return body.InnerXml;
        }

        /// <summary>
        /// Expands localization tags, then replaces each {%= code %} section with a script element
        /// built by GetEmbeddedJScriptCode, and finally runs a second localization pass over the
        /// result.
        /// </summary>
        private string FilterBodyHtml(string html)
        {
            html = FilterLocalizations(html);
            System.Text.RegularExpressions.Regex regexScriptSection =
                new System.Text.RegularExpressions.Regex(@"\{%=(.+?)%\}", System.Text.RegularExpressions.RegexOptions.Singleline);
            System.Text.RegularExpressions.MatchCollection c = regexScriptSection.Matches(html);
            for (int i = c.Count - 1; i >= 0; --i)
            {
                System.Text.RegularExpressions.Match m = c[i];
                string x = m.ToString();
                string replaceCode = GetEmbeddedJScriptCode(m.Groups[1].Value);
                html = html.Replace(x, replaceCode);

            }
            html = FilterLocalizations(html);
            return html;
        }

        private string FilterLocalizations(string html)
        {
            // {{* key }} tags are resolved as setting strings, and plain {{ key }} tags below are
            // resolved as localized strings. Keys may hold only letters, digits, underscores and
            // dots, and the plain pattern never matches the starred form.
            System.Text.RegularExpressions.Regex regexWarning =
                new System.Text.RegularExpressions.Regex(@"{{\*\s*([A-Za-z0-9_.]+)\s*}}");
            System.Text.RegularExpressions.MatchCollection c = regexWarning.Matches(html);
            for (int i = c.Count - 1; i >= 0; --i)
            {
                System.Text.RegularExpressions.Match m = c[i];
                string replaceString = UtilityFunctions.GetSettingString(m.Groups[1].Value);
                html = html.Replace(m.Value,replaceString);

            }
            System.Text.RegularExpressions.Regex regexNormal = new System.Text.RegularExpressions.Regex(@"{{\s*([A-Za-z0-9_.]+)\s*}}");
            c = regexNormal.Matches(html);
            for (int i = c.Count - 1; i >= 0; --i)
            {
                System.Text.RegularExpressions.Match m = c[i];
                string replaceString = UtilityFunctions.GetLocalizedString(m.Groups[1].Value);
                html = html.Replace(m.Value, replaceString);
            }
            return html;
        }

        /// <summary>
        /// Builds a script that sets meldanix.scriptlet to this name and runs the library code and
        /// then the given code inside try. On an exception the script's value is the localized
        /// unavailable message as a string literal. The text then has its localization tags
        /// converted, is made eval-ready and is wrapped in the prefix and postfix.
        /// </summary>
        public string GetEmbeddedJScriptCode(string code)
        {
            StringBuilder result;
            string eval_string;
            lock (mutex_)
            {
                result = new StringBuilder();
                result.Append("meldanix.scriptlet = '");
                result.Append(Name);
                result.Append("';\n");
                result.Append("try { \n");
                result.Append(LibraryCode);
                result.Append("\n");
                result.Append(code);
                result.Append("\n } catch(e) { '");
                result.Append(((ILocalization)LocalizationStorage.Instance).GetString("Scriptlet.Error.UnavailableDueToException"));
                result.Append("' }");
                result = UtilityFunctions.ConvertLocalizationTagsInCode(result);

                eval_string = Reader.embeddedJScriptPrefix +
                                 UtilityFunctions.EvalableJavaScriptString(result.ToString()) +
                                 Reader.embeddedJScriptPostfix;
            }
            return eval_string;
        }

        public Dictionary<string, Description> AllScripts
        {
            get { lock (mutex_) { return allScripts_; } }
        }

        private void ReadScripts(System.Xml.XmlNode description, string filename)
        {
            System.Xml.XmlNodeList childNodes = description.ChildNodes;
            foreach (System.Xml.XmlNode node in childNodes)
            {
                if (node.Name == "script")
                {
                    string directory = null;
                    if (filename != null)
                    {
                        directory = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(filename));
                    }
                    ReadSingleScript(node, directory);
                }
            }

        }

        /// <summary>
        /// Scripts are keyed by the Description's name, and Dictionary.Add throws on a repeated
        /// name.
        /// </summary>
        private void ReadSingleScript(System.Xml.XmlNode script, string directory)
        {

            meldanix.models.scriptlet.scripts.Description scriptInfo =
                                new meldanix.models.scriptlet.scripts.Description(script, directory);
            allScripts_.Add(scriptInfo.Name, scriptInfo);



        }

        /// <summary>
        /// Builds a new check element named Priority on every read. It wraps the priority code, or
        /// "return 1.0;" when there is none, in a CDATA section behind JavaScript comment markers.
        /// Because the text has no XML declaration, FirstChild is the check element itself.
        /// </summary>
        public System.Xml.XmlNode PriorityCheck
        {
            get
            {
                lock (mutex_)
                {
                    string codeString = this.priorityCode_;
                    if (codeString == null)
                    {
                        codeString = "return 1.0;";
                    }
                    StringBuilder builder = new StringBuilder();
                    builder.Append("<check name=\"Priority\">");
                    builder.Append("<code>\n");
                    builder.Append("//<![CDATA[\n");
                    builder.Append(codeString);
                    builder.Append("\n//]]>\n");
                    builder.Append("</code>");
                    builder.Append("<return-type>priority</return-type>");
                    builder.Append("<issue-free/>");
                    builder.Append("</check>");

                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.LoadXml(builder.ToString());
                    System.Xml.XmlNode result = doc.FirstChild;
                    return result;
                }
            }
        }

        private void ReadPriority(System.Xml.XmlNode description)
        {

            if (description["priority"] != null)
            {
                priorityCode_ = description["priority"].InnerXml;
            }

        }

        public List<RedirectRequest> Redirects
        {
            get { lock (mutex_) { return redirects_; } }
        }

        /// <summary>
        /// Each redirect element becomes a RedirectRequest; one without a destination throws from
        /// its constructor and stops the load.
        /// </summary>
        private void ReadRedirect(System.Xml.XmlNode description)
        {
            System.Xml.XmlNodeList childNodes = description.ChildNodes;
            foreach (System.Xml.XmlNode node in childNodes)
            {
                if (node.Name == "redirect")
                {
                    redirects_.Add(new RedirectRequest(node));
                }
            }
        }


        /// <summary>
        /// Any exception from File.ReadAllText is logged, and the read is retried after 150 ms.
        /// After maxReadFileRetries_ failures, the last message is thrown as an IOException. The
        /// static lock is held through all retries, so every other Reader waits.
        /// </summary>
        public static string ReadFile(string path)
        {
            string errorString = null;
            lock(mutex_)
            {
                for (int i = 0; i < Reader.maxReadFileRetries_; ++i)
                {
                    try
                    {
                        return File.ReadAllText(path);
                    }
                    catch (Exception e)
                    {
                        LOG.Info("Swallowed exception: " + e);
                        errorString = e.Message;
                        System.Threading.Thread.Sleep(150);
                    }
                }                
            }
            throw new System.IO.IOException(errorString);
        }
    }

}
