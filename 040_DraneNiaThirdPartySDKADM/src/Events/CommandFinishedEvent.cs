using DraneNia.ThirdParty.SDK.Models.Commands;
using System;

namespace DraneNia.ThirdParty.SDK.ADM.Events
{
    /// <summary>
    /// Published when Tortetra Engineer has answered a command, with the status of its answer.
    /// </summary>
    internal sealed class CommandFinishedEvent
    {
        internal CommandFinishedEvent(string commandId, ApiResponseStatus status, Guid commandTarget)
        {
            CommandId = commandId;
            Status = status;
            CommandTarget = commandTarget;
        }

        internal string CommandId { get; }

        internal ApiResponseStatus Status { get; }

        internal Guid CommandTarget { get; }

        internal string Message { get; set; }
    }
}
