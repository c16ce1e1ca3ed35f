using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using System;

namespace DraneNia.ThirdParty.SDK.Commands.Infrastructure
{

    /// <summary>
    /// An infrastruture command for controlling Tortetra Engineer.
    /// </summary>
    public abstract class ApplicationControlCommand : ApiMessage
    {
        /// <summary>
        /// Internal, so only commands in this assembly can derive from it.
        /// </summary>
        internal ApplicationControlCommand(ApiMessageSource source, Guid sourceIdentifier) : base(source, sourceIdentifier)
        {
        }

        /// <summary>
        /// Carries both save fields into the response.
        /// </summary>
        internal ApplicationControlCommand(ApplicationControlCommand request, Guid auditIdentifier, ApiMessageStatus status, string message) : base(request, auditIdentifier, status, message)
        {
            this.SaveProject = request.SaveProject;
            this.SaveProjectAs = request.SaveProjectAs;
        }

        /// <summary>
        /// Inform the application about whether the project needs to be saved.
        /// </summary>
        /// <value><code>true</code> to save the project.</value>
        [JsonProperty]
        public bool SaveProject { get; set; }

        /// <summary>
        /// If <see cref="ApplicationControlCommand.SaveProject"/> is true, and this property is set with a valid path, 
        /// then the project will be saved to the given path. 
        /// If this property is not set with a valid path, the project will be overwritten.
        /// </summary>
        [JsonProperty]
        public string SaveProjectAs { get; set; }

        /// <summary>
        /// SaveProject prints in lowercase, as 'true' or 'false'.
        /// </summary>
        public override string ToString() => $"[{nameof(ApplicationControlCommand)}] {nameof(this.SaveProject)} = {this.SaveProject.ToString().ToLower()}, {nameof(this.SaveProjectAs)} = '{this.SaveProjectAs}'{Environment.NewLine}{base.ToString()}";
    }

}
