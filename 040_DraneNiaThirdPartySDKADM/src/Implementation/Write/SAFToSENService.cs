using System;
using System.IO;
using System.Threading;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Services.Integration;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Write
{
    /// <summary>
    /// The write-side twin of SENToSAFService: asks Tortetra Engineer to take the SAF file in,
    /// publishes the command as started for the write service, turns Tortetra Engineer's answer
    /// into a finished event and waits for it.
    /// </summary>
    internal sealed class SAFToSENService : ISAFToSENService
    {
        private readonly IEventService eventService;
        private readonly IThirdPartySdkIntegrator thirdPartySdkIntegrator;

        internal SAFToSENService(IEventService eventService, IThirdPartySdkIntegrator thirdPartySdkIntegrator)
        {
            this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
            this.thirdPartySdkIntegrator = Guard.IsNotNull(thirdPartySdkIntegrator, nameof(thirdPartySdkIntegrator));
        }

        bool ISAFToSENService.HasSentSafFileToTortetraEngineer(FileInfo safFile, ManualResetEvent waitForRunningCommandEvent, ThirdPartySdkAdmConfiguration configuration)
        {
            return Send(waitForRunningCommandEvent, configuration, () => thirdPartySdkIntegrator.ExecuteWriteSafAll(new ApiFileInfo(safFile.DirectoryName, safFile.Name)));
        }

        bool ISAFToSENService.HasSentPartialSafFileToTortetraEngineer(FileInfo safFile, ManualResetEvent waitForRunningCommandEvent, ThirdPartySdkAdmConfiguration configuration)
        {
            return Send(waitForRunningCommandEvent, configuration, () => thirdPartySdkIntegrator.ExecuteWriteSafSelection(new ApiFileInfo(safFile.DirectoryName, safFile.Name)));
        }

        private bool Send(ManualResetEvent waitForRunningCommandEvent, ThirdPartySdkAdmConfiguration configuration, Func<string> execute)
        {
            eventService.Publish(LogEvent.Trace());
            waitForRunningCommandEvent.Reset();
            thirdPartySdkIntegrator.TortetraEngineerThirdPartyApiResponseReceived += OnResponse;
            try
            {
                var commandId = execute();
                if (string.IsNullOrEmpty(commandId))
                {
                    return false;
                }
                eventService.Publish(new CommandStartedEvent(commandId, ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmWriteServiceIdentifier));
                if (!waitForRunningCommandEvent.WaitOne(configuration.CommunicationsTimeoutInMilliseconds))
                {
                    eventService.Publish(LogEvent.Error("Failed to get a response from Tortetra Engineer within the allotted time. Please try again later."));
                    return false;
                }
                return true;
            }
            finally
            {
                thirdPartySdkIntegrator.TortetraEngineerThirdPartyApiResponseReceived -= OnResponse;
            }
        }

        private void OnResponse(object sender, ApiResponse response)
        {
            eventService.Publish(new CommandFinishedEvent(response.Source.Identification.Id, response.Status, ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmWriteServiceIdentifier) { Message = response.Message });
        }
    }
}
