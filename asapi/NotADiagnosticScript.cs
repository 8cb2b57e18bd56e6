using System;

/// <summary>
/// Exception thrown if something cannot be parsed as a diagnostic script.
/// </summary>
[Serializable]
public class NotADiagnosticScript : System.Xml.XmlException
{
    /// <summary>
    /// Derives from XmlException, so handlers for XML parse errors also catch it.
    /// </summary>
    public NotADiagnosticScript(string message) : base(message)
    {
    }
}
