/*
 * Describes one item as a rectangle of position and size, plus display text and string
 * identifiers.
 */
using System;


namespace meldanix.helpers.externalinterfaces.gapi
{
    public interface GapiDataInterface
    {
        int X { get; }
        int Y { get; }

        int Width { get; }
        int Height { get; }

        string Text { get; }

        string Id { get; }
        string Type { get; }
        string Action { get; }
        string Scriptlet { get; }
    }
}
