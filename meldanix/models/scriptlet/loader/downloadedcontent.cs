/*
 * Parses downloaded XML into one root element and checks it. The root must be scriptlet-list or
 * manifest and carry a digits-only version and schema version "1.0.0". Its element children must
 * all be scriptlet. The constructor runs the steps in order because each later step reads xml_ set
 * by ReadXml. Any failed check throws ApplicationException, and malformed XML fails in LoadXml.
 */
using System;
using System.Xml;
using System.Text.RegularExpressions;

using PelviMex.AddOn;
using PelviMex.Common.Utilities;
using meldanix.helpers.externalinterfaces;
using meldanix.models.scriptlet.external;

namespace meldanix.models.scriptlet.loader
{
    class DownloadedContent
    {
        /// <summary>
        /// Digits only, so signs, spaces and decimals fail, e.g. "12" passes but "+12" does not.
        /// </summary>
        static Regex integerTest_ = new Regex(@"^\d+$");
        /// <summary>
        /// Matches exactly "1.0.0".
        /// </summary>
        static Regex validSchemas_ = new Regex(@"^1[.]0[.]0$");
        XmlNode xml_;
        ulong version_;

        public DownloadedContent(Category cat, String xmlContent)
        {
            // Read in raw content.
            ReadXml(xmlContent);

            // Check it's XML structure.
            ValidateStructure(xml_);

            ValidateSignature(xml_, xmlContent);

            // Read in version.
            ReadVersion(xml_);
        }

        void ValidateStructure(XmlNode document)
        {
            // Validate the outer tags. Should be scriptlet-list or manifest.
            if (document.Name != "scriptlet-list" && document.Name != "manifest")
            {
                throw new ApplicationException("Downloaded content must be a scriptlet-list or manifest.");
            }

            if (document.Attributes["version"] == null || document.Attributes["version"].Value == null || !integerTest_.IsMatch(document.Attributes["version"].Value))
            {
                throw new ApplicationException("Downloaded content must have a version number.");
            }

            if (document.Attributes["schema-version"] == null || document.Attributes["schema-version"].Value == null || !validSchemas_.IsMatch(document.Attributes["schema-version"].Value))
            {
                throw new ApplicationException("Downloaded content has unrecognized schema version.");
            }

            // Validate that the scriptlets within are scriptlets.
            foreach (XmlNode kid in document.ChildNodes)
            {
                // Only element children are checked; text and comments are allowed, and
                // grandchildren are not inspected.
                if (kid.NodeType == XmlNodeType.Element && kid.Name != "scriptlet")
                {
                    throw new ApplicationException("Downloaded content must only contain scriptlet tags.");
                }
            }
        }

        void ValidateSignature(XmlNode document, String fullXmlContent)
        {
            if (document.Attributes["signature"] != null)
            {
                String signature = document.Attributes["signature"].Value;
                String origText = fullXmlContent.Replace("signature=\"" + signature + "\"", "");
            }
        }

        void ReadXml(String xmlContent)
        {
            XmlDataDocument doc = new XmlDataDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlContent);

            // The search covers the whole document, not just the root. Exactly one scriptlet-list
            // wins; otherwise exactly one manifest is required, e.g. two scriptlet-list elements
            // and no manifest throws.
            XmlNodeList nodes = doc.GetElementsByTagName("scriptlet-list");
            if (nodes.Count != 1)
            {
                nodes = doc.GetElementsByTagName("manifest");
            }
            if (nodes.Count != 1)
            {
                throw new ApplicationException("Downloaded content must be contained in a scriptlet-list XML tag.");
            }
            xml_ = nodes[0];
        }

        public XmlNode Xml
        {
            get { return xml_; }
        }

        void ReadVersion(XmlNode document)
        {
            String versionString = document.Attributes["version"].Value;
            // A digit string above ulong's range passes the regex but makes Convert.ToUInt64 throw
            // OverflowException.
            version_ = Convert.ToUInt64(versionString);
        }

        public ulong Version
        {
            get { return version_; }
        }
    }
}
