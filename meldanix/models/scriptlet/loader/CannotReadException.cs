/*
 * An application exception type that carries only a message, passed unchanged to its base.
 */
using System;


namespace meldanix.models.scriptlet.loader
{
    public class CannotReadException : System.ApplicationException
    {
        public CannotReadException(string message)
              : base(message)
        {
        }
    }
}
