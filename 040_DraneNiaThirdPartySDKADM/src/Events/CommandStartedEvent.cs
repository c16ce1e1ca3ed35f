using System;

namespace DraneNia.ThirdParty.SDK.ADM.Events
{
    /// <summary>
    /// Published when a command has been sent to Tortetra Engineer, so that the service named by
    /// <see cref="CommandTarget"/> knows which command id to wait for.
    /// </summary>
    internal sealed class CommandStartedEvent
    {
        internal CommandStartedEvent(string commandId, Guid commandTarget)
        {
            CommandId = commandId;
            CommandTarget = commandTarget;
        }

        internal string CommandId { get; }

        internal Guid CommandTarget { get; }
    }
}
