/*
 * Builds ApiCommand objects for each supported ApiCommandType by pairing the type with the
 * caller's identification in an ApiCommandIdentification. Every part a command does not take as a
 * parameter is filled with its CreateDefault value, so callers such as the integrator pass only
 * what a command type uses and each command is still built with all five parts. It also pairs a
 * response info with its source command in an ApiResponse, and builds the internal ready command.
 */
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Commands;

namespace DraneNia.ThirdParty.SDK.Services.Factory
{
    /// <summary>
    /// Available commands creation.
    /// </summary>
    public static class ApiCommandFactory
    {
        /// <summary>
        /// Carries no caller data besides the identification: selection, file info, result setting
        /// and export setting are all defaults.
        /// </summary>
        public static ApiCommand CreateRequestBackUpFolder(ApiCommandIdentificationBase identification)
        {
            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.RequestBackUpFolder, identification);
            return new ApiCommand(id, ApiSelection.CreateDefault(), ApiFileInfo.CreateDefault(), ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }

        /// <summary>
        /// The only factory method that takes every part from the caller, including the selection.
        /// Arguments go to the ApiCommand constructor in the order identification, selection, file
        /// info, result, export.
        /// </summary>
        public static ApiCommand CreateReadSaf3RdPartySelection(ApiCommandIdentificationBase identification,
                                                                ApiSelection selection,
                                                                ApiFileInfo fileInfo,
                                                                ApiResultSetting resultSetting,
                                                                ApiExportSetting exportSetting)
        {
            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.ReadSaf3RdPartySelection, identification);
            return new ApiCommand(id, selection, fileInfo, resultSetting, exportSetting);
        }

        /// <summary>
        /// Same as the third-party selection command, except that the selection is always the
        /// default.
        /// </summary>
        public static ApiCommand CreateReadSafEndPointSelection(ApiCommandIdentificationBase identification,
                                                                ApiFileInfo fileInfo,
                                                                ApiResultSetting resultSetting,
                                                                ApiExportSetting exportSetting)
        {
            ApiCommandIdentification id =
                new ApiCommandIdentification(ApiCommandType.ReadSafEndPointSelection, identification);
            return new ApiCommand(id, ApiSelection.CreateDefault(), fileInfo, resultSetting, exportSetting);
        }

        /// <summary>
        /// Takes a result setting but no export setting, so the export part is defaulted.
        /// </summary>
        public static ApiCommand CreateReadSafAll(ApiCommandIdentificationBase identification,
                                                  ApiFileInfo fileInfo,
                                                  ApiResultSetting setting)
        {
            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.ReadSafAll, identification);
            return new ApiCommand(id, ApiSelection.CreateDefault(), fileInfo, setting, ApiExportSetting.CreateDefault());
        }

        /// <summary>
        /// Write commands take only the file info; selection, result and export parts are defaults.
        /// </summary>
        public static ApiCommand CreateWriteSafAll(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo)
        {
            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.WriteSafAll, identification);
            return new ApiCommand(id, ApiSelection.CreateDefault(), fileInfo, ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }

        /// <summary>
        /// Differs from CreateWriteSafAll only in the command type it stamps.
        /// </summary>
        public static ApiCommand CreateWriteSafSelection(ApiCommandIdentificationBase identification, ApiFileInfo fileInfo)
        {
            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.WriteSafSelection, identification);
            return new ApiCommand(id, ApiSelection.CreateDefault(), fileInfo, ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }

        /// <summary>
        /// Pairs the response info with the command it answers; nothing is validated here.
        /// </summary>
        public static ApiResponse CreateCommandResponse(ApiResponseInfo info, ApiCommand source)
        {
            return new ApiResponse(info, source);
        }

        /// <summary>
        /// Reuses the ReadSafEndPointSelection type, but builds the identification through the
        /// three-argument constructor with ThirdPartyReadyId() and string.Empty instead of a caller
        /// identification, and uses defaults for every other part. Because the method is internal,
        /// only this assembly can build the command.
        /// </summary>
        internal static ApiCommand CreateThirdPartyReadyApiCommand()
        {
            // Something else than NONE is used for the following command !

            // Old 3rd parties could just return the same API command back without edit
            // Because of this the ThirdPartyReady returned api command is ignored

            ApiCommandIdentification id = new ApiCommandIdentification(ApiCommandType.ReadSafEndPointSelection,
                                                                       ApiCommandIdentification.ThirdPartyReadyId(),
                                                                       // This is the workaround that all old 3rd parties get the API but without asking for a Project back up...
                                                                       //    ... as this is new since 22.0.
                                                                       string.Empty);
            return new ApiCommand( id, ApiSelection.CreateDefault(), ApiFileInfo.CreateDefault(), ApiResultSetting.CreateDefault(), ApiExportSetting.CreateDefault());
        }
    }
}
