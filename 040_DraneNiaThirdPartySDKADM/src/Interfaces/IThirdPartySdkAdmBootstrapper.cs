using CSInfrastructure.IOC;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Services.Utils;
using System;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Builds the SDK.ADM services and hands out the model service, for an application launched by
    /// Tortetra Engineer or one that registers itself.
    /// </summary>
    public interface IThirdPartySdkAdmBootstrapper : IDisposable
    {
        IFileService FileService { get; }

        IScopedServiceProvider Scope { get; }

        IThirdPartySdkAnalysisModelService GetService(ThirdPartySdkAdmConfiguration configuration);

        IThirdPartySdkAnalysisModelService RegisterApplication(RegisterCommand registerCommand, string tortetraEngineerTempFolderPath, ThirdPartySdkAdmConfiguration configuration);
    }
}
