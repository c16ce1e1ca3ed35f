using Newtonsoft.Json;

namespace DraneNia.ThirdParty.SDK.Models.Commands
{
    /// <summary>
    /// A command written to the API.
    /// </summary>
    /// <seealso cref="ApiBase" />
    public sealed class ApiCommand : ApiBase
    {
        /// <summary>
        /// The file starting with api_command_
        /// </summary>
        [JsonIgnore]
        public const string FileStart = "api_command_";


        /// <summary>
        /// Initializes a new instance of the <see cref="ApiCommand"/> class.
        /// </summary>
        /// <param name="identification">The identification.</param>
        /// <param name="selection">The selection.</param>
        /// <param name="fileInfo">The file information.</param>
        /// <param name="resultSetting">The result setting.</param>
        /// <param name="exportSetting">The export setting.</param>
        public ApiCommand(ApiCommandIdentification identification, ApiSelection selection, ApiFileInfo fileInfo, ApiResultSetting resultSetting, ApiExportSetting exportSetting)
        {
            Identification = identification;
            Selection = selection;
            FileInfo = fileInfo;
            ResultSetting = resultSetting;
            ExportSetting = exportSetting;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ApiCommand"/> class.
        /// </summary>
        [JsonConstructor]
        private ApiCommand() : this (ApiCommandIdentification.CreateDefault(), ApiSelection.CreateDefault(), ApiFileInfo.CreateDefault(), ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault())
        { }

        /// <summary>
        /// Creates the default.
        /// </summary>
        internal static ApiCommand CreateDefault()
        { return new ApiCommand();}

        /// <summary>
        /// Gets the identification.
        /// </summary>
        /// <value>
        /// The identification.
        /// </value>
        [JsonProperty("identification")]
        public ApiCommandIdentification Identification { get; private set; }


        /// <summary>
        /// Gets the selection.
        /// </summary>
        [JsonProperty("selection")]
        public ApiSelection Selection { get; private set; }


        /// <summary>
        /// Gets the file information.
        /// </summary>
        [JsonProperty("file-info")]
        public ApiFileInfo FileInfo { get; private set; }


        /// <summary>
        /// Gets the result setting.
        /// </summary>
        [JsonProperty("result-setting")]
        public ApiResultSetting ResultSetting { get; private set; }


        /// <summary>
        /// Gets the export setting.
        /// </summary>
        [JsonProperty("export-setting")]
        public ApiExportSetting ExportSetting { get; private set; }
    }
}
