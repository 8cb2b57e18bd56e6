namespace meldanix {

using meldanix.models.properties;

/// <summary>
/// Default values of the program's resource bundles: the keys of a bundle in the strings file
/// (a "[section]" there).
/// </summary>
public class Resource {
  /// <summary>
  /// Writes the value of key in bundle section into value and answers true; answers false and
  /// leaves value as it was when the bundle lacks the key.
  /// </summary>
  public static bool getDefaultValue(string section, string key, MeldanixStringReference value) {
    string text = MeldanixLocalization.GetAlternateString(section, key);
    if (text == MeldanixLocalization.MISSING_ALTERNATE) {
      return false;
    }
    NativeHeap.SetStringRef(MeldanixStringReference.getNativePtr(value), text);
    return true;
  }
}

}
