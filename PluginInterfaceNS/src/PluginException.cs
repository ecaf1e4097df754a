/*
 * Plugin failure exception derived from ApplicationException, taking a message and optionally the
 * inner exception it wraps.
 */
using System;

namespace PluginInterfaceNS
{
    public class PluginException : System.ApplicationException
    {
        public PluginException(string message, System.Exception innerException)
            : base(message, innerException)
        {
        }

        public PluginException(string message)
            : base(message)
        {
        }
    }
}
