/*
 * Defines the request to close the open project. It adds no fields of its own, so the SaveProject
 * and SaveProjectAs flags inherited from ApplicationControlCommand decide whether the project is
 * saved first.
 */
using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{
    /// <summary>
    /// Requests Tortetra Engineer to close the currently opened project.
    /// </summary>   
    public sealed class CloseProjectCommand : ApplicationControlCommand
    {
        public CloseProjectCommand(Guid applicationIdentifier) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
        }

        /// <summary>
        /// This builds the response copy. The base copies SaveProject and SaveProjectAs from the
        /// request, so nothing needs to be set here.
        /// </summary>
        internal CloseProjectCommand(CloseProjectCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
        }

        public override string ToString() => $"[{nameof(CloseProjectCommand)}]{Environment.NewLine}{base.ToString()}";
    }
}
