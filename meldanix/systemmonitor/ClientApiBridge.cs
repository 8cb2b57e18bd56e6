using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

namespace meldanix.systemmonitor {
  
  /**
   * This class serves as a bridging layer between the unmanaged C++ Client API layer and the managed C# layer.
   * It provides an interface that transmits information from the C++ layer to the C# layer.
   * Since this interface is managed, it can be easily wrapped into a .NET web service layer that
   * allows clients to easily read and set sensor values from portable devices.
   * Since this layer does not transmit the actual object pointers of the Device and Property classes,
   * It is not possible for it to have methods that set Device sensor values.
   */
  public class ClientApiBridge {
    /// <summary>
    /// The buffer and its capacity are shared by every call and only grow, so a large tree makes
    /// all later calls keep the bigger buffer.
    /// </summary>
    static int s_sbSize = 1024*10;
    static StringBuilder s_sb = new StringBuilder(s_sbSize);
    static readonly object s_sbLock = new object();

    /**
     * When access to the C++ device stub layer is made, 
     * the device hierarchy is serialized as an XML data structure.
     * That XML data structure is then parsed into an implementation of the C# Device class, 
     * which then acts as a wrapper around the XML Document provided by the C++ layer.
     */
    [DllImport("SMClientBridgeCpp.dll")]
    static extern bool getAllDevicesXml([MarshalAs(UnmanagedType.LPWStr)]StringBuilder buffer, int bufferSize);
    public static Device[] getAllDevices() {
      // A false result is taken to mean the XML did not fit, so the capacity doubles until the
      // native call succeeds; a call that fails for any other reason never leaves this loop.
      string xml;
      lock (s_sbLock)
      {
        while (!getAllDevicesXml(s_sb, s_sbSize))
        {
          s_sbSize *= 2;
          s_sb = new StringBuilder(s_sbSize);
        }

        // The buffer is reused, so only its current contents after a successful call are parsed.
        xml = s_sb.ToString();
      }
      XmlDocument doc = new XmlDocument();
      // LoadXml throws on malformed text, and that exception reaches the caller unhandled.
      doc.LoadXml(xml);

      // This function wraps the XML data and provides an interface to the Device class.
      XmlNodeList children = doc.FirstChild.ChildNodes;
      List<Device> devices = new List<Device>();
      for (int i = 0; i < children.Count; i++) {
        // The cast throws if the root holds any non-element child, such as a comment or whitespace
        // node.
        XmlElement element = (XmlElement)children[i];
        if (element.Name == "Device") {
          XmlDevice device = new XmlDevice(children[i]);
          devices.Add(device);
        }
      }
      Device[] toReturn = devices.ToArray();
      return toReturn;
    }

    public static void Main() {
      /**
       * This is for testing purposes only.
       */
      
      StringBuilder sb = new StringBuilder(100);
      getAllDevicesXml(sb, 100);
      System.Console.WriteLine(sb);
    }
  }
}
