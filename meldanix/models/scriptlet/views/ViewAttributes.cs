/*
 * Answers named view attributes, such as browser size or display scaling, as strings read from a
 * browser. The table that maps each name to a function is built once by the static initializer and
 * shared by every instance. Get looks a name up and calls its function with the browser it was
 * given. Unknown names give an empty string. A null browser gives empty sizes or a scaling of 1.0,
 * so callers get text back instead of an exception.
 */
using System.Collections.Generic;
using PelviMex.Helpers;

namespace meldanix.models.scriptlet.views
{
    /// <summary>
    /// Has no instance state, so every instance returns the same values for the same browser.
    /// </summary>
    public class ViewAttributes
    {
        // Contains the collection of supported view attributes along with
        // their defining functions.
        private static Dictionary<string, AttributeDelegate> allAttributes_ = CreateAllAttributeDelegates();

        // Gets the object's associated by its key name
        public string Get(BrowserInterface browser, string key)
        {
            // A name not in the table, for example a misspelled one, falls through to the empty
            // string below.
            if (allAttributes_.ContainsKey(key))
            {
                return allAttributes_[key](browser);
            }
            return "";
        }

        /// <summary>
        /// Adding an entry here is all it takes for Get to answer a new attribute name.
        /// </summary>
        private static Dictionary<string, AttributeDelegate> CreateAllAttributeDelegates()
        {
            return new Dictionary<string, AttributeDelegate>()
                       {
                           {
                               "browser-height", (browser) =>
                                                     {
                                                         // Size attributes need a browser; without one they
                                                         // are empty rather than zero.
                                                         if (browser != null)
                                                         {
                                                             // A height of 600 comes back as the text 600.
                                                             return browser.Height.ToString();
                                                         }
                                                         return "";
                                                     }
                               },
                           {
                               "browser-width", (browser) =>
                                                    {
                                                        if (browser != null)
                                                        {
                                                            return browser.Width.ToString();
                                                        }
                                                        return "";
                                                    }
                               },
                           {
                               "hdpi-horizontal-scaling", (browser) =>
                                                              {
                                                                  // Without a browser the scale is 1.0, meaning no
                                                                  // scaling. With one, the double goes through
                                                                  // ToJavaScriptString rather than ToString.
                                                                  return browser == null
                                                                             ? "1.0"
                                                                             : UtilityFunctions.
                                                                                   ToJavaScriptString(
                                                                                       browser.
                                                                                           HDPIHorizontalScaling);
                                                              }
                               },
                           {
                               "hdpi-vertical-scaling", (browser) =>
                                                            {
                                                                // Same rule as the horizontal scale, applied to the
                                                                // vertical factor.
                                                                return browser == null
                                                                           ? "1.0"
                                                                           : UtilityFunctions.ToJavaScriptString(
                                                                                 browser.HDPIVerticalScaling);
                                                            }
                               }

                       };
        }

        // Typedef for functions that return attribute values
        private delegate string AttributeDelegate(BrowserInterface browser);
    }
}
