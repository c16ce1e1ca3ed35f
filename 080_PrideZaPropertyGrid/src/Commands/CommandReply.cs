/*
 * An immutable reply that carries either a result object or an error, and counts as a success
 * whenever Error is null.
 */
#nullable enable

namespace PrideZa.PropertyGrid.Commands
{
    using PrideZa.PropertyGrid.Utils;
    using System;

    public readonly struct CommandReply
    {
        public object? Result { get; }

        public Exception? Error { get; }

        public bool IsSuccess => Error == null;

        /// <summary>
        /// Nothing checks result, and default(CommandReply) has both properties null, so either can
        /// still report IsSuccess true with a null Result.
        /// </summary>
        public CommandReply(object result)
        {
            Error = null;
            Result = result;
        }

        public CommandReply(Exception error)
        {
            Error = error;
            Result = null;
        }
    }
}
