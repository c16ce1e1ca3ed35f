using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Commands.Providers;
using ModelExchanger.AnalysisDataModel.Models;
using System;

namespace DraneNia.ThirdParty.SDK.ADM
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// What a third party application does with Tortetra Engineer through SDK.ADM: exchange the
    /// analysis model and steer the program.
    /// </summary>
    public interface IThirdPartySdkAnalysisDataModelWrapper : IDisposable
    {
        Guid ApplicationIdentifier { get; }

        AnalysisModel GetAnalysisModelFromTortetraEngineer();

        AnalysisModel GetSelectedObjectsFromTortetraEngineer();

        bool SendAnalysisModelToTortetraEngineer(AnalysisModel model);

        bool SendPartialAnalysisModelToTortetraEngineer(AnalysisModel analysisModel);

        void EnableLogging(OnLogEventHandler callback);

        void DisableLogging();

        bool ShutdownTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs);

        bool CloseProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs);

        bool OpenProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs, string absolutePathOfProjectToOpen);

        bool SaveProjectInTortetraEngineer(ThirdPartySdkSaveProjectEnum saveBehavior, string saveCurrentProjectAs);

        bool ConfigureCalculationsInTortetraEngineer(CalculationSettingsProvider settingsProvider);

        bool StartCalculationInTortetraEngineer(CalculationType calculationType, string[] loadCases, string[] nonlinearLoadCombinations);

        bool StartCalculationInTortetraEngineer(CalculationType calculationType, string[] loadCases, string[] nonlinearLoadCombinations, int timeoutInMilliseconds);

        bool GenerateEngineeringReportInTortetraEngineer(string reportName);

        bool GenerateEngineeringReportInTortetraEngineer(string reportName, int timeoutInMilliseconds);

        bool ExportEngineeringReportFromTortetraEngineer(string reportName, EngineeringReportExportFormat fileFormat, string exportAs);

        bool ExportEngineeringReportFromTortetraEngineer(string reportName, EngineeringReportExportFormat fileFormat, string exportAs, int timeoutInMilliseconds);
    }
}
