/*
 * Builds ApiCommand objects, one factory method per ApiCommandType. Each wraps the caller's
 * identification in an ApiCommandIdentification tagged with the matching type. Any selection, file
 * info, result or export setting that a command kind does not take is filled with its
 * CreateDefault() value. CreateCommandResponse pairs a response info with the command it answers.
 */
using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.Services.Factory
{
    public static class ApiCommandFactory
    {
        public static ApiCommand CreateRequestBackUpFolder(ApiCommandIdentificationBase identification)
        {
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.RequestBackUpFolder, identification), ApiSelection.CreateDefault(), ApiFileInfo.CreateDefault(), ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }
        /// <summary>
        /// This is the only factory that takes a caller-supplied selection. The selection parameter
        /// comes before fileInfo, the reverse of the integrator's ExecuteReadThirdPartySelectionSaf
        /// parameter order.
        /// </summary>
        public static ApiCommand CreateReadSaf3RdPartySelection(ApiCommandIdentificationBase identification, ApiSelection selection, ApiFileInfo fileInfo, ApiResultSetting resultSetting,
            ApiExportSetting exportSetting)
        {
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.ReadSaf3RdPartySelection, identification), selection, fileInfo, resultSetting, exportSetting);
        }

        public static ApiCommand CreateReadSafEndPointSelection(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo, ApiResultSetting resultSetting, ApiExportSetting exportSetting)
        {
            // The selection is always the default here, while the file info, result setting and
            // export setting come from the caller.
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.ReadSafEndPointSelection, identification), ApiSelection.CreateDefault(), fileInfo, resultSetting, exportSetting);
        }

        public static ApiCommand CreateReadSafAll(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo, ApiResultSetting setting)
        {
            // The export setting is always the default, so only the file info and result setting
            // shape this read.
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.ReadSafAll, identification), ApiSelection.CreateDefault(), fileInfo, setting, ApiExportSetting.CreateDefault());
        }

        /// <summary>
        /// Write commands take only file info. The selection, result setting and export setting are
        /// all defaults.
        /// </summary>
        public static ApiCommand CreateWriteSafAll(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo)
        {
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.WriteSafAll, identification), ApiSelection.CreateDefault(), fileInfo, ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }

        public static ApiCommand CreateWriteSafSelection(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo)
        {
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.WriteSafSelection, identification), ApiSelection.CreateDefault(), fileInfo, ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }

        public static ApiResponse CreateCommandResponse(ApiResponseInfo info, ApiCommand source)
        {
            return new ApiResponse(info, source);
        }

        internal static ApiCommand CreateThirdPartyReadyApiCommand()
        {
            // Uses the ReadSafEndPointSelection type, but with the id from ThirdPartyReadyId() and
            // string.Empty as the second value instead of a caller identification. Every setting
            // is a default.
            return new ApiCommand(new ApiCommandIdentification(ApiCommandType.ReadSafEndPointSelection, ApiCommandIdentification.ThirdPartyReadyId(), string.Empty), ApiSelection.CreateDefault(), ApiFileInfo.CreateDefault(), ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }
    }
}
