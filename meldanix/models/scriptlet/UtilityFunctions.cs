using System;
using System.Text.RegularExpressions;
using meldanix.models.scriptlet.external;
using meldanix.helpers.externalinterfaces;
using System.IO;
using System.Globalization;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace meldanix.models.scriptlet
{
  public class UtilityFunctions
  {
    /// <summary>
    /// This function takes a string which is likely the url of an resources. It searches the
    /// default bundle for the resource and, if it exists, returns the url path to the file
    /// from the application's startup path. It does not check to see if temp overrides should
    /// be checked for the resource. If it fails to find the resource, null is returned.
    /// </summary>
    /// <param name="resourceName"></param>
    /// <returns></returns>
    static public string ConvertResourceNameToFileUrlSafe( string resourceName)
    {
      if (safeUrls_.IsMatch(resourceName))
      {
        return resourceName;
      }

      // The added leading slash lets the loop's last step find a slash before the first segment,
      // so the whole path gets tried too. Example: "a\b\c.png" becomes "/a/b/c.png" and the loop
      // tries "c.png", then "b/c.png", then "a/b/c.png".
      resourceName = "/" + resourceName.Replace('\\', '/');

      int index;
      // Tails are tried shortest first, so the first tail that exists under the startup directory
      // wins even when a longer one also exists.
      for (int i = resourceName.Length; i > 0; i = index)
      {
        index = resourceName.LastIndexOf('/', i - 1);
        if (index == -1)
        {
          break;
        }
        string testFileName = resourceName.Substring(index + 1);
        if (File.Exists(Application.StartupPath + @"\" + testFileName.Replace("/", @"\")))
        {
          string localFilePath = Application.StartupPath.Replace( @"\", @"/" ) + @"/";
          return "file:///" + localFilePath + testFileName;
        }
      }
      return null;
    }

    /// <summary>
    /// This function takes a string formatted as a resource path (one that uses back slashes) and
    /// converts it to a properly formatted file:/// path. It does account for overrides.
    /// </summary>
    /// <param name="resourceName">A string pointing to a resource file. It must be in resource format.</param>
    /// <returns></returns>
    static public string ConvertResourceNameToFileUrl( string resourceName )
    {
      string url = ConvertResourceNameToFileUrlSafe( resourceName );
      if (url != null)
      {
        return url;
      }

      LOG.Error("Could not find file required in web browser control: " + resourceName);

      // The full fail-image path is cut back the same way to a tail under the startup directory.
      // If that image is missing too, the result is null.
      return UtilityFunctions.ConvertResourceNameToFileUrlSafe(Application.StartupPath +
        @"/Images/img64_64/fail.png");
    }

    /// <summary>
    /// This function returns a string of the localized text in an Alternate language. If there is
    /// no alternate language shortcut loaded, it returns the empty string.
    /// </summary>
    /// <param name="key">The file location and name of the key. For example, tool_menu.back</param>
    /// <returns></returns>
    static public string GetLocalizedString(string key)
    {
      // Only the literal text "NULL" becomes an empty string; any other value, null included, is
      // returned as is.
      string value = LocalizationStorage.Instance.GetAlternateString("scriptlets", key);
      if (value != "NULL")
      {
        return value;
      }
      else
      {
        return "";
      }
    }

    static public string GetCuiSettingString(string key)
    {
      // A null lookup becomes an empty string, so callers can concatenate the result directly.
      string value = LocalizationStorage.Instance.GetAlternateString("cui", key);
      if (value != null)
      {
        return value;
      }
      else
      {
        return "";
      }
    }

    static public string GetSettingString(string key)
    {
      string value = LocalizationStorage.Instance.GetAlternateSetting("scriptlets", key);
      if (value != null)
      {
        return value;
      }
      else
      {
        return "";
      }
    }

    #region ConvertLocalizationTags

    static private StringBuilder ConvertLocalizationTagsInternal(StringBuilder html, bool isInCode)
    {
      // note that we have to go through the replacement objects backward to preserve 
      // the starting indices (which the replacement function in Regex doesn't do)
      Regex localizationTags_ = new Regex("{{\\s*([A-Za-z0-9_.]+)\\s*}}");

      MatchCollection matches = localizationTags_.Matches(html.ToString());
      for (int index = matches.Count - 1; index >= 0; --index)
      {
        Match m = matches[index];
        string replacement = GetLocalizedString(m.Groups[1].Value);
        if (isInCode)
        {
          // Backslashes are doubled first so the escapes added after them are not doubled again.
          // Carriage returns are dropped and newlines become \n, so the value can sit inside a
          // quoted JavaScript string.
          replacement = replacement.Replace("\\", "\\\\").Replace("\r", "").Replace("\n","\\n").Replace("'", "\\'").Replace("\"", "\\\"");
        }
        // This replaces every copy of the tag text at once. A tag repeated several times is filled
        // on its first hit, and later hits for it change nothing.
        html = html.Replace(m.Value, replacement);
      }

      return html;
    }

    static private StringBuilder ConvertSettingsTagsInternal(StringBuilder html, bool isInCode)
    {
      // note that we have to go through the replacement objects backward to preserve 
      // the starting indices (which the replacement function in Regex doesn't do)
      Regex settingsTags_ = new Regex("{{\\*\\s*([A-Za-z0-9_.]+)\\s*}}");

      MatchCollection matches = settingsTags_.Matches(html.ToString());
      for (int index = matches.Count - 1; index >= 0; --index)
      {
        Match m = matches[index];
        string replacement = GetSettingString(m.Groups[1].Value);
        if (isInCode)
        {
          replacement = replacement.Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n").Replace("'","\\'").Replace("\"", "\\\"");
        }
        html = html.Replace(m.Value, replacement);
      }

      return html;
    }


    /// <summary>
    /// This method converts localization tags in appropriate HTML to replace them with the active
    /// language.
    /// </summary>
    /// <param name="html">The html that contains the tags that should be converted.</param>
    /// <returns></returns>
    static public StringBuilder ConvertLocalizationTags(StringBuilder html)
    {
      
      // Settings run first, so a setting value that itself holds a {{ key }} tag gets localized by
      // the next step.
      html = ConvertSettingsTagsInternal(html, false);
      html = ConvertLocalizationTagsInternal(html, false);
      return html;
    }

    /// <summary>
    /// Only localization tags are filled here; "{{* }}" settings tags are left in the text.
    /// </summary>
    static public StringBuilder ConvertLocalizationTagsInCode(StringBuilder html)
    {
      return ConvertLocalizationTagsInternal(html, true);
    }

    /// <summary>
    /// Produces year-month-day with the month and day padded to two digits, e.g. month 3 and day 7
    /// give "-03-07". The year is written unpadded.
    /// </summary>
    static public string IsoDateString(DateTime date)
    {
      StringBuilder builder = new StringBuilder();

      builder.Append(date.Year.ToString());
      builder.Append("-");
      if (date.Month < 10)
      {
        builder.Append("0");
      }
      builder.Append(date.Month.ToString());
      builder.Append("-");
      if (date.Day < 10)
      {
        builder.Append("0");
      }
      builder.Append(date.Day.ToString());

      return builder.ToString();
    }

    static public string EvalableJavaScriptString(string input)
    {
      // Output is a single-quoted literal, e.g. it's becomes 'it\'s'. Double quotes need no escape
      // inside single quotes.
      return "'" + input.Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n").Replace("'", "\\'") + "'";
    }

    static public string EvalableJavaScriptString(List<string> input)
    {
      StringBuilder builder = new StringBuilder();
      builder.Append("[");
      foreach (string str in input)
      {
        // Length above 1 means something follows "[", so every element but the first gets a comma
        // first. Example: ["a", null] gives ['a',null].
        if (builder.Length > 1)
        {
          builder.Append(",");
        }
        if (str != null)
        {
          builder.Append(EvalableJavaScriptString(str));
        }
        else
        {
          builder.Append("null");
        }
      }
      builder.Append("]");
      return builder.ToString();
    }

    public static string ReplaceUrlPattern(StringBuilder html)
    {
      // Matches go back to front, so replacing a later path cannot shift the Index of an earlier
      // group.
      MatchCollection matches = urlPattern_.Matches(html.ToString());
      for (int i = matches.Count - 1; i >= 0; --i)
      {
        Group group = matches[i].Groups[1];
        // The pattern lets tabs and spaces surround the name. Only the trimmed name is replaced,
        // so that whitespace stays in the output.
        string resourceName = group.Value.Trim();
        string actualUrl = ConvertResourceNameToFileUrl(resourceName);
        html = html.Remove(group.Index, group.Length).Insert(group.Index, group.Value.Replace(resourceName, actualUrl));
      }

      return html.ToString();
    }

    public static string ReplaceUrlPattern(string html)
    {
      return ReplaceUrlPattern(new StringBuilder(html));
    }

    #endregion

    #region Regular Expressions

    static private readonly Regex safeUrls_ =
      new Regex("^https?\\:\\/\\/.*");

    /// <summary>
    /// Accepts unquoted url(...) built from word characters, dots, slashes, backslashes, spaces and
    /// tabs. Quoted values or ones with ':' do not match and are left alone.
    /// </summary>
    static private Regex urlPattern_ = new Regex("url\\(([\\t _\\w\\./\\\\]+)\\)");

    #endregion

    #region Arg/Enum Support Procedures

    /// <summary>
    /// String arguments that are passed into scriptlets are urlized. This method self-cleans by enforcing
    /// some normalization in the string sure that all recipients as met rules. The only rule currently is
    /// to remove leading questionmarks, other whitespace, and tabs from the string. Any other formatting
    /// is performed in the recipient.
    /// </summary>
    static internal Dictionary<string, string> ParseScriptletArgs(string args)
    {
      // A null args string yields an empty dictionary.
      Dictionary<string, string> dict = new Dictionary<string, string>();

      if (args != null)
      {
        // Strip the leading ? of the query string if there is one.
        args = args.TrimStart(new char[] { '?', ' ', '\t' });

        // Parse out the name and value pairs.
        string[] values = args.Split(new char[] { '&' });
        foreach (string value in values)
        {
          // Example: "?x=1&flag" gives {x:"1", flag:"true"}. A segment such as "a=b=c" splits into
          // three parts and is stored whole with "true". Empty segments from "&&" are skipped, and
          // a repeated key makes Add throw ArgumentException.
          string[] amalgamation = value.Split(new char[] { '=' });
          if (amalgamation.Length == 2)
          {
            dict.Add(amalgamation[0], amalgamation[1]);
          }
          else if (!String.IsNullOrEmpty(value))
          {
            dict.Add(value, "true");
          }
        }
      }

      return dict;
    }

    static internal object EnumValue<T>(string value)
    {

      // Compares names without regard to case in the invariant culture. It returns a boxed T on a
      // match and null otherwise, so a numeric string that names no member gives null.
      string[] enumNames = Enum.GetNames(typeof(T));
      CultureInfo invariantCultureInfo = CultureInfo.InvariantCulture;
      foreach (string enumName in enumNames)
      {
        if (enumName.ToLower(invariantCultureInfo) == value.ToLower(invariantCultureInfo))
        {
          return Enum.Parse(typeof(T), value, true);
        }
      }
      return null;
    }

    static internal string ToJavaScriptString<T>(T value) where T : IConvertible
    {
      // en-US formatting keeps a dot as the decimal mark, e.g. 1.5 rather than "1,5", so the text
      // parses as a JavaScript number.
      CultureInfo US = CultureInfo.CreateSpecificCulture("en-US");
      return value.ToString(US.NumberFormat);
    }

    #endregion

    static public Guid CreateSafeUUID()
    {
      Guid uuid = Guid.NewGuid();
      // ToByteArray stores the third GUID group low byte first, so byte 7 is that group's high
      // byte.
      byte[] bytes = uuid.ToByteArray();
      // The upper 4 bits of byte 7 hold the uuid version; only version 4 is accepted.
      if ((bytes[7] & 0xF0) != 0x40)
      {
        throw new ApplicationException("Could not create a safe GUID. Please upgrade your OS.");
      }
      return uuid;
    }

    static private readonly MeldanixLog LOG = MeldanixLog.GetLogger(typeof(UtilityFunctions));
  }


}
