/*
 * Defines the request to shut the application down. It carries only the inherited SaveProject and
 * SaveProjectAs flags, which the caller may set before sending.
 */
using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{

    /// <summary>
    /// Requests Tortetra Engineer to shutdown. 
    /// </summary>   
    public sealed class ShutdownCommand : ApplicationControlCommand
    {
        public ShutdownCommand(Guid applicationIdentifier) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
        }

        internal ShutdownCommand(ShutdownCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
        }

        /// <summary>
        /// The text starts with this command's tag, followed by the base text with the save flags
        /// and the envelope details.
        /// </summary>
        public override string ToString() => $"[{nameof(ShutdownCommand)}]{Environment.NewLine}{base.ToString()}";
    }
}
