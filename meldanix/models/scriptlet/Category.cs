/*
 * Defines the fixed set of scriptlet categories as shared static instances, built once when the
 * type is first used and indexed by name for Lookup. Each category is either filesystem-backed,
 * with a folder location and no manifest type, or downloaded, with a manifest type and no
 * location. IsDownloadedContent tells the two kinds apart by the manifest type alone. The static
 * constructor fills the dictionary and the public static fields together, so every field is set
 * before any caller can read one.
 */
using System;
using System.Collections.Generic;

namespace meldanix.models.scriptlet
{
    public partial class Category
    {       
        /// <summary>
        /// Returns the registry name, so a category shows up by that name wherever it is turned
        /// into text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        private string name_;

        public string Name
        {
            get { return name_; }
        }

        private string filesystemLocation_;

        public string Path
        {
            get { return filesystemLocation_; }
        }

        private string manifestType_;

        public string ManifestType
        {
            get { return manifestType_; }
        }

        /// <summary>
        /// True only for categories created through DownloadedCategory, since those are the only
        /// ones given a manifest type; filesystem categories and Troubleshooter return false.
        /// </summary>
        public bool IsDownloadedContent
        {
            get { return manifestType_ != null;  }
        }

        private bool isTroubleshooter_;
        public bool IsTroubleshooter
        {
            get { return isTroubleshooter_; }
        }

        private bool doesPriorityDecay_;
        public bool DoesPriorityDecay
        {
            get { return doesPriorityDecay_;  }
        }

        public static Category Offer;
        public static Category Leaderboard;
        public static Category Message;
        public static Category HealthActionItem;
        public static Category SecurityActionItem;
        public static Category Information;
        public static Category Diagnostics;
        public static Category NewsAndInformation;
        public static Category Solution;
        public static Category Troubleshooter;
        public static Category Telrivo;
        public static Category MessagePreview;
        public static Category PopupOffer;
        public static Category ButtonOffer;
        public static Category AIBanner;
        public static Category UBTPanel;
        public static Category Link;
        public static Category Accessories;
        public static Category Value;

        /// <summary>
        /// Keyed by category name with the default case-sensitive comparer. This null initializer
        /// runs before the static constructor body, so the dictionary that constructor builds is
        /// not overwritten.
        /// </summary>
        private static Dictionary<string, Category> allCategories_ = null;

        static Category()
        {
            AllCategories();
        }

        /// <summary>
        /// Names are matched exactly as registered, so Lookup("Value") returns null while
        /// Lookup("evritra_value") returns Category.Value. A name that was never registered gives
        /// null, and a null name throws from ContainsKey.
        /// </summary>
        public static Category Lookup(string name)
        {
            if (allCategories_.ContainsKey(name))
                return allCategories_[name];
            else
                return null;
        }

        /// <summary>
        /// Registers the category under the given name, so a second registration with the same name
        /// throws from Dictionary.Add and aborts type initialization.
        /// </summary>
        private static Category FilesystemCategory(String name, String location)
        {
            Category category = new Category(name, location, null, false, false);
            allCategories_.Add(name, category);
            return category;
        }

        private static Category DownloadedCategory(String name, String manifestType)
        {
            Category category = new Category(name, null, manifestType, false, false);
            allCategories_.Add(name, category);
            return category;
        }

        /// <summary>
        /// This overload marks the category as one whose priority decays; the two-argument overload
        /// leaves that flag false.
        /// </summary>
        private static Category DownloadedCategory(String name, String manifestType, PriorityDecays pd)
        {
            Category category = new Category(name, null, manifestType, false, true);
            allCategories_.Add(name, category);
            return category;
        }

        private Category(String name, String location, String manifestType, bool isTroubleshooter, bool doesPriorityDecay)
        {
            name_ = name;
            filesystemLocation_ = location;
            manifestType_ = manifestType;
            isTroubleshooter_ = isTroubleshooter;
            doesPriorityDecay_ = doesPriorityDecay;
        }

        private static Dictionary<string, Category> AllCategories()
        {
            // The null check makes the build run once; later calls return the same dictionary.
            if (allCategories_ == null)
            {
                allCategories_ = new Dictionary<string, Category>();

                Offer = DownloadedCategory("Offer", "offer", PriorityDecays.YES);
                Leaderboard = DownloadedCategory("Leaderboard", "banner", PriorityDecays.YES);
                Message = DownloadedCategory("Message", "critical");
                HealthActionItem = FilesystemCategory("HealthActionItem", "health_action_items");
                SecurityActionItem = FilesystemCategory("SecurityActionItem", "security_action_items");
                Information = FilesystemCategory("Information", "information");
                Diagnostics = FilesystemCategory("Diagnostics", "diags");
                NewsAndInformation = FilesystemCategory("NewsAndInformation", "news");
                Solution = FilesystemCategory("Solution", "solutions");
                // Built directly because it is the only category flagged as a troubleshooter, and
                // neither helper can set that flag; its location sits under the Solution folder,
                // and it has to be added to the dictionary by hand on the next line.
                Troubleshooter = new Category("Troubleshooter", "solutions\\troubleshooters", null, true, false);
                allCategories_.Add("Troubleshooter", Troubleshooter);
                Telrivo = FilesystemCategory("Telrivo", "telrivo");
                MessagePreview = DownloadedCategory("MessagePreview", "critical");
                PopupOffer = DownloadedCategory("PopupOffer", "popup", PriorityDecays.YES);
                ButtonOffer = DownloadedCategory("ButtonOffer", "button", PriorityDecays.YES);
                AIBanner = DownloadedCategory("AIBanner", "aibanner", PriorityDecays.YES);
                UBTPanel = DownloadedCategory("UBTPanel", "ubtpanel", PriorityDecays.YES);
                Link = DownloadedCategory("Link", "link", PriorityDecays.YES);
                Accessories = FilesystemCategory("accessories", "accessories");
                Value = FilesystemCategory("evritra_value", "value");
            }
            return allCategories_;
        }
    }
}
