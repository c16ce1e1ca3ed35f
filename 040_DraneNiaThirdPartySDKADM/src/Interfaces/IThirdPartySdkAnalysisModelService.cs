using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using ModelExchanger.AnalysisDataModel.Models;
using System;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// The analysis model exchange and the commands, once the exchange with Tortetra Engineer has
    /// been set up.
    /// </summary>
    public interface IThirdPartySdkAnalysisModelService : IDisposable
    {
        event OnLogEventHandler OnLogEvent;

        bool IsServiceInitialized { get; }

        void Initialize(ThirdPartySdkAdmConfiguration configuration, ApiCommunicatorSettings apiCommunicatorSettings);

        AnalysisModel GetAnalysisModelFromTortetraEngineer();

        AnalysisModel GetSelectedObjectsFromTortetraEngineer();

        bool SendAnalysisModelToTortetraEngineer(AnalysisModel model);

        bool SendPartialAnalysisModelToTortetraEngineer(AnalysisModel model);

        bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage;

        bool SendCommandToTortetraEngineer<TCommand>(TCommand command, int timeoutInMilliseconds) where TCommand : class, IApiMessage;
    }
}
