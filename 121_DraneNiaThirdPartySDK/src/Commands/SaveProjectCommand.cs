/*
 * Defines the request to save the open project. It differs from the other application control
 * commands only by setting SaveProject to true, and SaveProjectAs can still supply a target path.
 */
using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{
    /// <summary>
    /// Requests Tortetra Engineer to save the currently opened project.
    /// </summary>   
    public sealed class SaveProjectCommand : ApplicationControlCommand
    {
        public SaveProjectCommand(Guid sourceIdentifier) : base(ApiMessageSource.ThirdPartyApplication, sourceIdentifier)
        {
            this.SaveProject = true;
        }

        /// <summary>
        /// SaveProject is not set here because the base constructor copies it from the request.
        /// </summary>
        internal SaveProjectCommand(SaveProjectCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
        }

        public override string ToString() => $"[{nameof(SaveProjectCommand)}]{Environment.NewLine}{base.ToString()}";
    }

}
