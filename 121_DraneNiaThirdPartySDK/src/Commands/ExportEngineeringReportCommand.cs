using Newtonsoft.Json;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Commands
{

    /// <summary>
    /// Requests Tortetra Engineer to save a generated a custom engineering report to a file.
    /// </summary>
    public sealed class ExportEngineeringReportCommand : ReportingCommand
    {
        /// <summary>
        /// The report name goes to the reporting base class; the format and target file name stay
        /// here.
        /// </summary>
        public ExportEngineeringReportCommand(Guid applicationIdentifier, string reportName, EngineeringReportExportFormat format, string exportAs) : base(applicationIdentifier, reportName)
        {
            this.TargetFileFormat = format;
            this.TargetFileName = exportAs;
        }

        /// <summary>
        /// Copies the export target from the request so the response names the same file and
        /// format.
        /// </summary>
        internal ExportEngineeringReportCommand(ExportEngineeringReportCommand request, Guid auditIdentifier, ApiMessageStatus status, string message)
            : base(request, auditIdentifier, status, message)
        {
            this.TargetFileFormat = request.TargetFileFormat;
            this.TargetFileName = request.TargetFileName;
        }

        /// <summary>
        /// The file format of the exported engineering report.
        /// </summary>
        [JsonProperty]
        public EngineeringReportExportFormat TargetFileFormat { get; internal set; }

        /// <summary>
        /// The name of the target file the engineering report will be saved to.
        /// </summary>
        [JsonProperty]
        public string TargetFileName { get; internal set; }

        /// <summary>
        /// Only the export fields are printed here; the report name appears in the base output.
        /// </summary>
        public override string ToString()
        {
            return $"[{nameof(ExportEngineeringReportCommand)}] " +
                   $"{nameof(this.TargetFileFormat)} = '{this.TargetFileFormat}', " +
                   $"{nameof(this.TargetFileName)} = '{this.TargetFileName}'" +
                   $"{Environment.NewLine}{base.ToString()}";
        }
    }
}
