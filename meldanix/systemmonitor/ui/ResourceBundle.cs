/*
 * Wraps a resource bundle held by a native library: the constructor opens the bundle by name and
 * keeps its handle, and getLocalizedString looks up each key under the "LocalizedString." prefix.
 * Static helpers ask the native side whether the language is right-to-left or Arabic, log the raw
 * result to the console, and treat any nonzero result as true.
 */
namespace meldanix.systemmonitor.ui
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;

    public class ResourceBundle
    {
        [DllImport("SMClientBridgeCpp.dll", EntryPoint = "openResourceBundle")]
        static extern int openResourceBundle(string name);

        [DllImport("SMClientBridgeCpp.dll", EntryPoint = "closeResourceBundle")]
        static extern int closeResourceBundle(int handle);

        [DllImport("SMClientBridgeCpp.dll", EntryPoint = "getString")]
        static extern bool getString(int handle, string key, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder value, int bufferSize);

        [DllImport("SMClientBridgeCpp.dll", EntryPoint = "IsRTLLanguage")] 
        public static extern int IsRTLLanguageImp();

        [DllImport("SMClientBridgeCpp.dll", EntryPoint = "IsRTLLanguageArabic")] 
        public static extern int IsRTLLanguageArabicImp();

        public static bool IsRTLLanguage() {
            int res = IsRTLLanguageImp();
            Console.WriteLine(System.DateTime.Now + ": " + res);
            return (res != 0);
        }

        public static bool IsRTLLanguageArabic() {
            int res = IsRTLLanguageArabicImp();
            Console.WriteLine(System.DateTime.Now + ": " + res);
            return (res != 0);
        }

        int m_strBuilderSize = 20480;

        public ResourceBundle(string bundleName)
        {
            m_handle = openResourceBundle(bundleName);
            m_strBuilder = new StringBuilder(m_strBuilderSize);
        }

        public string getLocalizedString(string key)
        {
            // A failed lookup returns "Missing string: " followed by the key instead of throwing,
            // so callers always get displayable text. The same StringBuilder is refilled on every
            // call, and its capacity of 20480 is passed as the buffer size.
            if (getString(m_handle, "LocalizedString." + key, m_strBuilder, m_strBuilderSize) == false)
                return "Missing string: " + key;
            return m_strBuilder.ToString();
        }

        private int m_handle;
        StringBuilder m_strBuilder;
    }
}
