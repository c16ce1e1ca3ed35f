using System;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using ModelExchanger.AnalysisDataModel.Models;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation
{
    using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

    /// <summary>
    /// Joins the read, write and command services on the exchange settings that Initialize gets
    /// (the folders agreed with Tortetra Engineer). The log events published on the event service
    /// are passed on through OnLogEvent.
    /// </summary>
    internal sealed class ThirdPartySdkAnalysisModelService : IThirdPartySdkAnalysisModelService
    {
        private readonly IEventService eventService;
        private readonly IThirdPartySdkAdmReadService readService;
        private readonly IThirdPartySdkAdmWriteService writeService;
        private readonly IThirdPartySdkCommandService commandService;
        private readonly IEventSubscription logSubscription;

        private ThirdPartySdkAdmConfiguration configuration;
        private ApiCommunicatorSettings apiCommunicatorSettings;

        internal ThirdPartySdkAnalysisModelService(IEventService eventService, IThirdPartySdkAdmReadService readService, IThirdPartySdkAdmWriteService writeService, IThirdPartySdkCommandService commandService)
        {
            this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
            this.readService = Guard.IsNotNull(readService, nameof(readService));
            this.writeService = Guard.IsNotNull(writeService, nameof(writeService));
            this.commandService = Guard.IsNotNull(commandService, nameof(commandService));
            logSubscription = eventService.Subscribe<LogEvent>(logEvent => OnLogEvent?.Invoke(logEvent));
        }

        public event OnLogEventHandler OnLogEvent;

        public bool IsServiceInitialized => apiCommunicatorSettings != null;

        public void Initialize(ThirdPartySdkAdmConfiguration configuration, ApiCommunicatorSettings apiCommunicatorSettings)
        {
            this.configuration = Guard.IsNotNull(configuration, nameof(configuration));
            this.apiCommunicatorSettings = apiCommunicatorSettings;
            if (apiCommunicatorSettings == null)
            {
                eventService.Publish(LogEvent.Error("The exchange with Tortetra Engineer could not be set up"));
            }
        }

        public AnalysisModel GetAnalysisModelFromTortetraEngineer()
        {
            CheckInitialized();
            return readService.Read(apiCommunicatorSettings, configuration);
        }

        public AnalysisModel GetSelectedObjectsFromTortetraEngineer()
        {
            CheckInitialized();
            return readService.ReadSelection(apiCommunicatorSettings, configuration);
        }

        public bool SendAnalysisModelToTortetraEngineer(AnalysisModel model)
        {
            CheckInitialized();
            return writeService.Write(model, apiCommunicatorSettings.TempFolder, configuration);
        }

        public bool SendPartialAnalysisModelToTortetraEngineer(AnalysisModel model)
        {
            CheckInitialized();
            return writeService.WriteSelection(model, apiCommunicatorSettings.TempFolder, configuration);
        }

        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage
        {
            CheckInitialized();
            return commandService.SendCommandToTortetraEngineer(command);
        }

        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command, int timeoutInMilliseconds) where TCommand : class, IApiMessage
        {
            CheckInitialized();
            return commandService.SendCommandToTortetraEngineer(command, timeoutInMilliseconds);
        }

        public void Dispose()
        {
            logSubscription.Dispose();
            (readService as IDisposable)?.Dispose();
            (writeService as IDisposable)?.Dispose();
        }

        private void CheckInitialized()
        {
            Guard.IsTrue<InvalidOperationException>(IsServiceInitialized, "The exchange with Tortetra Engineer has not been set up.");
        }
    }
}
