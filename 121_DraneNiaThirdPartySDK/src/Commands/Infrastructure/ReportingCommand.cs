using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using System;

namespace DraneNia.ThirdParty.SDK.Commands.Infrastructure
{
    /// <summary>
    /// Base of the commands that work on a named engineering report in Tortetra Engineer.
    /// </summary>
    public abstract class ReportingCommand : ApiMessage
    {
        internal ReportingCommand(Guid applicationIdentifier, string reportName) : base(ApiMessageSource.ThirdPartyApplication, applicationIdentifier)
        {
            this.ReportName = reportName;
        }

        internal ReportingCommand(ReportingCommand request, Guid auditIdentifier, ApiMessageStatus status, string message) : base(request, auditIdentifier, status, message)
        {
            this.ReportName = request.ReportName;
        }

        /// <summary>
        /// Name of the engineering report as described in Tortetra Engineer.
        /// </summary>
        [JsonProperty]
        public string ReportName { get; internal set; }

        public override string ToString() => $"[{nameof(ReportingCommand)}] {nameof(this.ReportName)} = '{this.ReportName}'{Environment.NewLine}{base.ToString()}";
    }
}
