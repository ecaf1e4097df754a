// Stands in for System.Data.OleDb.OleDbException (Mono has no working OleDb provider): the error the
// stand-in raises when a connection, a command or a schema query fails, as a server's error would.
using System.Runtime.InteropServices;

namespace System.Data.OleDb
{
    public sealed class OleDbException : ExternalException
    {
        internal OleDbException(string message, Exception inner = null) : base(message, inner)
        {
        }
    }
}
