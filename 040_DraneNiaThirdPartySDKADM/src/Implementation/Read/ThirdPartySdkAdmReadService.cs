using System;
using System.Threading;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using ModelExchanger.AnalysisDataModel.Models;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Read
{
	using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

	/// <summary>
	/// Implementation of the <see cref="IThirdPartySdkAdmReadService"/>
	/// </summary>
	internal sealed class ThirdPartySdkAdmReadService : IThirdPartySdkAdmReadService, IDisposable
	{
		//fields
		private readonly ISENToSAFService senToSAFService;
		private readonly ISAFToADMService safToADMService;
		private readonly IEventService eventService;

		//event subscriptions
		private readonly IEventSubscription commandStartedEventSubscription;
		private readonly IEventSubscription commandFinishedEventSubscription;
		/// <summary>
		/// Handed to the export service, which resets it before each request and waits on it.
		/// </summary>
		private readonly ManualResetEvent waitForRunningCommandEvent;
		/// <summary>
		/// Holds the status of the last completed command; each read resets it to None, so a
		/// read whose reply never matched does not count as a success.
		/// </summary>
		private ApiResponseStatus runningCommandStatus;
		private string? runningCommandId;
		/// <summary>
		/// The application's own message for the last finished command, logged when a read fails.
		/// </summary>
		private string? runningCommandMessage;

		internal ThirdPartySdkAdmReadService(ISENToSAFService senToSAFService, ISAFToADMService safToADMService, IEventService eventService)
		{
			this.senToSAFService = Guard.IsNotNull(senToSAFService, nameof(senToSAFService));
			this.safToADMService = Guard.IsNotNull(safToADMService, nameof(safToADMService));
			this.eventService = Guard.IsNotNull(eventService, nameof(eventService));

			//setup wait event and event subscriptions
			waitForRunningCommandEvent = new ManualResetEvent(false);
			commandStartedEventSubscription = this.eventService.Subscribe<CommandStartedEvent>(OnCommandStartedEventHandler);
			commandFinishedEventSubscription = this.eventService.Subscribe<CommandFinishedEvent>(OnCommandFinishedEventHandler);
		}

		#region IThirdPartySdkAdmReadService implementation

		public void Dispose()
		{
			commandStartedEventSubscription.Dispose();
			commandFinishedEventSubscription.Dispose();
		}

		/// <summary>
		/// Returns null when the export fails, times out, reports non-success, or cannot be
		/// converted.
		/// </summary>
		AnalysisModel IThirdPartySdkAdmReadService.Read(ApiCommunicatorSettings thirdPartySdkConfigation, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace());

			runningCommandStatus = ApiResponseStatus.None;
			runningCommandMessage = null;
			//retrieve all saf
			var safFile = senToSAFService.GetSAFFromTortetraEngineer(waitForRunningCommandEvent, thirdPartySdkConfigation, configuration);

			return HandleSENToSAFResult(safFile);
		}

		AnalysisModel IThirdPartySdkAdmReadService.ReadSelection(ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace());

			runningCommandStatus = ApiResponseStatus.None;
			runningCommandMessage = null;
			//retrieve selection saf
			var safFile = senToSAFService.GetSelectionAsSAFFromTortetraEngineer(waitForRunningCommandEvent, thirdPartySdkConfiguration, configuration);

			return HandleSENToSAFResult(safFile);
		}

		#endregion IThirdPartySdkAdmReadService implementation
		#region Members

		//methods

		private AnalysisModel? HandleSENToSAFResult(System.IO.FileInfo? safFile)
		{
			//failed to retrieve saf or failed to retrieve data from tortetra engineer, nothing to do
			if (safFile == null || safFile.Exists == false || runningCommandStatus != ApiResponseStatus.Success)
			{
				eventService.Publish(LogEvent.Error("Failed to retrieve SAF file from Tortetra Engineer"));
				if (string.IsNullOrWhiteSpace(runningCommandMessage) == false)
				{
					eventService.Publish(LogEvent.Error(runningCommandMessage));
				}
				return null;
			}
			eventService.Publish(LogEvent.Debug($"SAF file generated at {safFile.FullName}"));

			// Conversion errors are logged inside the reader, which then returns null.
			return safToADMService.ReadSafFile(safFile);
		}

		//event handlers
		private void OnCommandStartedEventHandler(CommandStartedEvent cmd)
		{
			//listen to events for this command only
			if (cmd.CommandTarget != ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmReadServiceIdentifier)
			{
				return;
			}

			eventService.Publish(LogEvent.Trace());
			runningCommandId = cmd.CommandId;
		}

		private void OnCommandFinishedEventHandler(CommandFinishedEvent cmd)
		{
			//listen to events for this command only
			if (cmd.CommandTarget != ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmReadServiceIdentifier)
			{
				return;
			}

			eventService.Publish(LogEvent.Trace());
			//check if command is the one we are waiting for
			if (cmd.CommandId == runningCommandId)
			{
				//ready for next thread
				runningCommandId = null;
				runningCommandStatus = cmd.Status;
				runningCommandMessage = cmd.Message;
				//signal cmd is finished
				waitForRunningCommandEvent.Set();
			}
		}

		#endregion Members
	}
}
