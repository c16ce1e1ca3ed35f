/*
 * Defines the request to generate a named engineering report. The report name goes straight to the
 * ReportingCommand base, and this class adds no state of its own.
 */
using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{

    /// <summary>
    /// Requests Tortetra Engineer to generate a custom engineering report.
    /// </summary>
    public sealed class GenerateEngineeringReportCommand : ReportingCommand
    {
        public GenerateEngineeringReportCommand(Guid applicationIdentifier, string reportName) : base(applicationIdentifier, reportName)
        {
        }

        /// <summary>
        /// This is the response constructor; all copying of identity and report data happens in the
        /// base constructor chain.
        /// </summary>
        internal GenerateEngineeringReportCommand(GenerateEngineeringReportCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
          : base(request, auditIdentifier, status, message)
        {
        }

        public override string ToString()
        {
            return $"[{nameof(GenerateEngineeringReportCommand)}]{Environment.NewLine}{base.ToString()}";
        }
    }
}
