/*
 * Exception subclass with no extra state, offering a parameterless constructor and one that passes
 * a message to Exception.
 */
using System;

namespace SyneLin.Connections.Commands
{
    public class ConnectionCmdException : Exception
    {
        public ConnectionCmdException()
        { }

        public ConnectionCmdException(string msg)
            : base(msg)
        { }
    }
}
