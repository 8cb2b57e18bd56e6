/*
 * Exception type derived from XmlException that carries only a message.
 */
using System;
using System.Xml;

[Serializable]
public class MalformedXmlDocument : XmlException
{
    public MalformedXmlDocument( String message ) : base(message) {}
}
