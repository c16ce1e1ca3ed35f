using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{
    /// <summary>
    /// Requests Tortetra Engineer to open a project.
    /// </summary>   
    public sealed class OpenProjectCommand : ApplicationControlCommand
    {
        /// <summary>
        /// The project value is stored without checking; the example shows a file name with its
        /// extension.
        /// </summary>
        public OpenProjectCommand(Guid applicationIdentifier, string projectToOpen) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
            this.Project = projectToOpen;
        }

        /// <summary>
        /// Keeps the requested project so the response says which project was opened.
        /// </summary>
        internal OpenProjectCommand(OpenProjectCommand request, Guid auditIdentifier, ApiMessageStatus status, string message) :
            base(request, auditIdentifier, status, message)
        {
            this.Project = request.Project;
        }

        /// <summary>
        /// Name of the project to open.
        /// </summary>
        /// <value>The name of the project to open.</value>
        /// <example>Tortetra.esa</example>
        [JsonProperty]
        public string Project { get; internal set; }

        /// <summary>
        /// The string ends with a trailing space after the base text.
        /// </summary>
        public override string ToString() => $"[{nameof(OpenProjectCommand)}] {nameof(this.Project)} = '{this.Project}'{Environment.NewLine}{base.ToString()} ";
    }
}
