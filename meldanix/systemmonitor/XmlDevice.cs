/*
 * Presents one Device XML element as a Device by reading its attributes and child elements again
 * on every call, holding no state beyond that element. Child elements named Device become new
 * XmlDevice wrappers and those named Property become XmlProperty wrappers. A caller therefore
 * walks down the hierarchy from the root devices that ClientApiBridge.getAllDevices returns, and
 * every wrapper points into the same XmlDocument.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace meldanix.systemmonitor
{
  /**
   * This class represents a Device XML node as a C# Device.
   */
  class XmlDevice : Device
  {
    private XmlElement m_element;

    /// <summary>
    /// The node must be an XmlElement, since any other node type makes this cast throw
    /// InvalidCastException.
    /// </summary>
    public XmlDevice(XmlNode node) {
      m_element = (XmlElement)node;
    }

    /**
     * @see Device#getType
     */
    public override DeviceType getType() {
      string typeString = m_element.GetAttribute("type");
      // A missing attribute reads as an empty string and matching is case-sensitive, so a missing
      // value, "cpu" or "GPU" falls through every test and returns the zero value of DeviceType.
      DeviceType type = default(DeviceType);
      
      if (typeString.CompareTo("CPU") == 0) type = DeviceType.CPU;
      else if (typeString.CompareTo("SYSTEM_ROOT") == 0) type = DeviceType.SYSTEM_ROOT;
      else if (typeString.CompareTo("SYSTEM_CPU") == 0) type = DeviceType.SYSTEM_CPU;
      else if (typeString.CompareTo("SYSTEM_MEMORY") == 0) type = DeviceType.SYSTEM_MEMORY;
      else if (typeString.CompareTo("HARDDRIVE") == 0) type = DeviceType.HARDDRIVE;
      else if (typeString.CompareTo("VOLUME") == 0) type = DeviceType.VOLUME;
      else if (typeString.CompareTo("FAN") == 0) type = DeviceType.FAN;
      else if (typeString.CompareTo("CORE") == 0) type = DeviceType.CORE;

      return type;
    }

    /**
     * @see Device#getKey
     */
    public override string getKey()
    {
      return m_element.GetAttribute("key");
    }

    /**
     * @see Device#getLocalizedName
     */
    public override string getLocalizedName()
    {
      return m_element.GetAttribute("localizedName");
    }

    /**
     * @see Device#locator
     */
    public override string locator(){
      return m_element.GetAttribute("locator");
    }

    /**
     * @see Device#getChildDevices
     */
    public override Device[] getChildDevices() {
      XmlNodeList children = m_element.ChildNodes;
      List<Device> devices = new List<Device>();
      for (int i = 0; i < children.Count; i++) {
        // Every child node must be an element, because a text or comment child makes this cast
        // throw before the name is checked.
        XmlElement element = (XmlElement)children[i];
        if (element.Name == "Device") {
          XmlDevice device = new XmlDevice(children[i]);
          devices.Add(device);
        }
      }
      // Each call builds a new array of new wrappers, so two calls never return the same objects.
      Device[] toReturn = devices.ToArray();
      return toReturn;
    }

    /**
     * @see Device#getProperties
     */
    public override Property[] getProperties() {
      XmlNodeList children = m_element.ChildNodes;
      List<Property> properties = new List<Property>();
      for (int i = 0; i < children.Count; i++) {
        XmlElement element = (XmlElement)children[i];
        if (element.Name == "Property") {
          XmlProperty property = new XmlProperty(children[i]);
          properties.Add(property);
        }
      }
      Property[] toReturn = properties.ToArray();
      return toReturn;
    }
  }
}
