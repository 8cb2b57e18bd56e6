/*
 * Presents one Property XML element as a Property, reading each answer from that element's
 * attributes on demand; XmlDevice.getProperties creates these wrappers.
 */
using System;
using System.Xml;

namespace meldanix.systemmonitor
{
  class XmlProperty : Property
  {
    private XmlElement m_element;

    /// <summary>
    /// The cast throws InvalidCastException if the node is not an element.
    /// </summary>
    public XmlProperty(XmlNode node) {
      m_element = (XmlElement)node;
    }

    /**
     * @see Property#getKey
     */
    public override string getKey()
    {
      return m_element.GetAttribute("key");
    }

    /**
     * @see Property#getLocalizedName
     */
    public override string getLocalizedName()
    {
      return m_element.GetAttribute("localizedKey");
    }

    /**
     * @see Property#getValue
     */
    public override string getValue()
    {
      return m_element.GetAttribute("value");
    }

    /**
     * @see Property#getValueType
     */
    public override ValueDataType getValueType()
    {
      string typeString = m_element.GetAttribute("valueType");

      ValueDataType type = ValueDataType.String;

      // Only the exact strings STRING, INT and DOUBLE are accepted. A missing attribute reads as
      // an empty string and throws like any other value, so the String default set above is
      // returned only for STRING.
      if (typeString.CompareTo("STRING") == 0) type = ValueDataType.String;
      else if (typeString.CompareTo("INT") == 0) type = ValueDataType.Integer;
      else if (typeString.CompareTo("DOUBLE") == 0) type = ValueDataType.Double;
      else throw new Exception("Invalid value data type");

      return type;
    }

    /**
     * @see Property#locator
     */
    public override string locator()
      {
          return m_element.GetAttribute("locator");
      }

  }
}
