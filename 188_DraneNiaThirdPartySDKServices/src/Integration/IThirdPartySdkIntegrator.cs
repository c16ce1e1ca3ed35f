using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Delegates;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Models.Infrastructure;
using System;

namespace DraneNia.ThirdParty.SDK.Services.Integration
{
    /// <summary>
    /// The SDK facade a third party application talks to Tortetra Engineer through: start the
    /// exchange (launched by Tortetra Engineer, or registering itself), ask for SAF exports and
    /// imports, and send commands.
    /// </summary>
    public interface IThirdPartySdkIntegrator : IDisposable
    {
        event TortetraEngineerThirdPartyApiResponseReceived TortetraEngineerThirdPartyApiResponseReceived;

        event TortetraEngineerThirdPartyProjectSwitched TortetraEngineerThirdPartyProjectSwitched;

        event MessageReceivedFromConnectorHandler MessageReceivedFromConnector;

        string ActualProjectBackUpFolder { get; }

        [Obsolete("Please use Init(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        ApiCommunicatorSettings Init(string userConfigPath, Action<ApiResponse> userCallbackInput, Action<ProjectSwitchContext> userProjectSwitchCallBackInput);

        [Obsolete("Please use InitializeThroughTortetraEngineer(string) and register for TortetraEngineerThirdPartyApiResponseReceived and TortetraEngineerThirdPartyProjectSwitched events")]
        ApiCommunicatorSettings Init(string userConfigPath);

        ApiCommunicatorSettings InitializeThroughTortetraEngineer(string pathToConfigurationFile);

        ApiCommunicatorSettings InitializeThroughThirdParty(RegisterCommand registration, string tortetraEngineerTempFolder);

        void ExecuteRequestBackUpFolder();

        string ExecuteReadAllSaf(ApiFileInfo fileInfo, ApiResultSetting resultSetting);

        string ExecuteReadEndPointSelectionSaf(ApiFileInfo fileInfo, ApiResultSetting resultSetting, ApiExportSetting exportSetting);

        void ExecuteReadThirdPartySelectionSaf(ApiFileInfo fileInfo, ApiSelection selection, ApiResultSetting resultSetting, ApiExportSetting exportSetting);

        string ExecuteWriteSafAll(ApiFileInfo fileInfo);

        string ExecuteWriteSafSelection(ApiFileInfo fileInfo);

        string Execute(ApiCommand command);

        bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage;

        void LaunchTortetraEngineer(string tortetraEngineerTempFolder, string tortetraExecutablePath, string esaProject);
    }
}
