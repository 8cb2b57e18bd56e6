/*
 * Loads scriptlets for a category from a cached download, given either one file or a directory of
 * numbered cache files. A file path is read directly; a directory path is first narrowed to its
 * highest-numbered cache file. The file text is wrapped in DownloadedContent and handed to the
 * ScriptletLoader singleton, which is what eventually reports results through the completion
 * delegate.
 */
using System;
using System.Text.RegularExpressions;
using System.Xml;
using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.loader
{
    internal class DownloadedContentLoader
    {
        public DownloadedContentLoader()
        {

        }

        /// <summary>
        /// A path that is neither an existing file nor an existing directory takes the directory
        /// branch, finds nothing and reports an empty list.
        /// </summary>
        public void LoadDownloadedContent(Category cat, string dirOrFilePath, OnCompleteDelegate onComplete)
        {
            LOG.Debug("Loading downloaded file at " + dirOrFilePath + ".");

            if (IsDirectoryASpecificFile(dirOrFilePath))
            {
                LoadDownloadedFile(cat, dirOrFilePath, onComplete);
            }
            else
            {
                var filePath = GetMostRecentCachedFilename(dirOrFilePath);
                if (filePath != null)
                {
                    LoadDownloadedFile(cat, filePath, onComplete);
                }
                else if (onComplete != null)
                {
                    // No downloaded content available. Nothing to do.
                    onComplete(new System.Collections.Generic.List<ViewableScriptlet>());
                }
            }
        }

        /// <summary>
        /// Returns true only for an existing file; a missing path and a directory both give false.
        /// </summary>
        private bool IsDirectoryASpecificFile(string dirOrFile)
        {
            if (System.IO.Directory.Exists(dirOrFile))
            {
                return false;
            }
            else if (System.IO.File.Exists(dirOrFile))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only XmlException is caught and logged, and then onComplete is not called; file read
        /// errors propagate to the caller.
        /// </summary>
        private void LoadDownloadedFile(Category cat, string filePath, OnCompleteDelegate onComplete)
        {
            string content = null;
            try
            {
                content = System.IO.File.ReadAllText(filePath);
                DownloadedContent downloadedContent = new DownloadedContent(cat, content);
                ScriptletLoader.Instance.LoadContentFromString(cat, downloadedContent, onComplete);
            }
            catch (XmlException ex)
            {
                string logMessage = "An error occurred when loading downloaded content from a manifest. " + ex.Message;
                // Content stays null if ReadAllText itself threw, so only text that was read gets
                // appended to the log.
                if (content != null)
                {
                    logMessage += "\n" + content;
                }
                LOG.Error(logMessage);
            }
        }

        /// <summary>
        /// Returns null when the directory is missing or holds no matching names.
        /// </summary>
        string GetMostRecentCachedFilename(string cacheDirectory)
        {
            string result = null;
            ulong mostRecentVersion = 0;
            if (System.IO.Directory.Exists(cacheDirectory))
            {
                string[] filePathsInDir = System.IO.Directory.GetFiles(cacheDirectory);
                foreach (var filePath in filePathsInDir )
                {
                    Match v = versionRegex_.Match(System.IO.Path.GetFileName(filePath));
                    if (v != null && v.Success)
                    {
                        string versionStr = v.Groups[1].Value;
                        // Versions compare as numbers, so cache_12.xml beats cache_3.xml; digits
                        // too large for ulong make ToUInt64 throw.
                        ulong versionNum = System.Convert.ToUInt64(versionStr);
                        // With >=, a tie is won by the file enumerated later.
                        if (versionNum >= mostRecentVersion)
                        {
                            result = filePath;
                            mostRecentVersion = versionNum;
                        }
                    }
                }
            }

            return result;
        }

        readonly Regex versionRegex_ = new Regex(@"^cache_(\d+).xml$");

        static MeldanixLog LOG = MeldanixLog.GetLogger(typeof(DownloadedContentLoader));

    }
}
