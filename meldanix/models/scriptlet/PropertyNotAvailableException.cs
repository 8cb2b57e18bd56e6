/*
 * Defines an exception type that carries no message or data.
 */
using System;

namespace meldanix.models.scriptlet
{
    public class PropertyNotAvailableException : Exception
    {
        public PropertyNotAvailableException()
        {
        }
    }
}
