/*
 * Sends an analysis model to the engineering application. The model is first written to a SAF
 * file, then handed to the SAF sender together with the shared ManualResetEvent, and the result
 * comes from the status that the command-finished handler stored. The two event handlers keep only
 * events tagged with the write service identifier. The start handler records the command id, and
 * for that id the finish handler stores the status and sets the event. Write and WriteSelection
 * differ only in which sender method they call.
 */
using System;
using System.Threading;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;
using ModelExchanger.AnalysisDataModel.Models;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Write
{
	using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

	/// <summary>
	/// Implementation of the <see cref="IThirdPartySdkAdmWriteService"/>
	/// </summary>
	internal sealed class ThirdPartySdkAdmWriteService : IThirdPartySdkAdmWriteService, IDisposable
	{
		//fields
		private readonly IEventService eventService;
		private readonly IADMToSAFService admToSAFService;
		private readonly ISAFToSENService safToSENService;
		/// <summary>
		/// Handed to safToSENService on each write and set by OnCommandFinishedEventHandler when
		/// the matching command finishes.
		/// </summary>
		private readonly ManualResetEvent waitForRunningCommandEvent;
		private ApiResponseStatus runningCommandStatus;
		private string? runningCommandId;

		//event subscriptions
		private readonly IEventSubscription commandStartedEventSubscription;
		private readonly IEventSubscription commandFinishedEventSubscription;

		internal ThirdPartySdkAdmWriteService(IEventService eventService, IADMToSAFService admToSAFService, ISAFToSENService safToSENService)
		{
			this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
			this.admToSAFService = Guard.IsNotNull(admToSAFService, nameof(admToSAFService));
			this.safToSENService = Guard.IsNotNull(safToSENService, nameof(safToSENService));

			//setup wait event and event subscriptions
			waitForRunningCommandEvent = new ManualResetEvent(false);
			commandStartedEventSubscription = this.eventService.Subscribe<CommandStartedEvent>(OnCommandStartedEventHandler);
			commandFinishedEventSubscription = this.eventService.Subscribe<CommandFinishedEvent>(OnCommandFinishedEventHandler);
		}

		#region IThirdPartySdkAdmWriteService implementation
		public void Dispose()
		{
			commandStartedEventSubscription.Dispose();
			commandFinishedEventSubscription.Dispose();
		}

		bool IThirdPartySdkAdmWriteService.Write(AnalysisModel analyisModel, string tempFolder, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace());

			//prepare ADM to be written to SAF
			var safFile = admToSAFService.WriteSafFile(analyisModel, tempFolder);
			// A null file means the model could not be written, and nothing is sent.
			if (safFile == null)
			{
				eventService.Publish(LogEvent.Error("Failed to create SAF file"));
				return false;
			}

			//send SAF file to TORTETRA Engineer
			if (safToSENService.HasSentSafFileToTortetraEngineer(safFile, waitForRunningCommandEvent, configuration))
			{
				// A true result from the sender is not enough on its own; the outcome still
				// depends on the status stored by the finish handler.
				return HandleTortetraEngineerResponse();
			}

			eventService.Publish(LogEvent.Error("Failed to send data to Tortetra Engineer"));

			return false;
		}

		bool IThirdPartySdkAdmWriteService.WriteSelection(AnalysisModel analysisModel, string tempFolder, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace());

			//prepare ADM to be written to SAF
			var safFile = admToSAFService.WriteSafFile(analysisModel, tempFolder);
			if (safFile == null)
			{
				eventService.Publish(LogEvent.Error("Failed to create SAF file"));
				return false;
			}

			//send SAF file to TORTETRA Engineer
			if (safToSENService.HasSentPartialSafFileToTortetraEngineer(safFile, waitForRunningCommandEvent, configuration))
			{
				return HandleTortetraEngineerResponse();
			}

			eventService.Publish(LogEvent.Error("Failed to send data to Tortetra Engineer"));

			return false;
		}

		#endregion IThirdPartySdkAdmWriteService implementation
		#region Members

		//methods

		private void OnCommandStartedEventHandler(CommandStartedEvent cmd)
		{
			//listen to events for this command only
			if (cmd.CommandTarget != ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmWriteServiceIdentifier)
			{
				return;
			}

			eventService.Publish(LogEvent.Trace());
			runningCommandId = cmd.CommandId;
		}
		private void OnCommandFinishedEventHandler(CommandFinishedEvent cmd)
		{
			//listen to events for this command only
			if (cmd.CommandTarget != ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmWriteServiceIdentifier)
			{
				return;
			}

			eventService.Publish(LogEvent.Trace());
			// Finish events whose id differs from the recorded one, such as a late reply to an
			// earlier command, are ignored, so they neither change the status nor release the
			// wait.
			if (cmd.CommandId == runningCommandId)
			{
				//ready for next thread
				runningCommandId = null;
				runningCommandStatus = cmd.Status;
				//signal cmd is finished
				waitForRunningCommandEvent.Set();
			}
		}

		private bool HandleTortetraEngineerResponse()
		{
			var status = runningCommandStatus;
			// Resetting to the enum default right after reading means a later write with no
			// matching finish event cannot reuse this success.
			runningCommandStatus = default;
			switch (status)
			{
				case ApiResponseStatus.Success:
					eventService.Publish(LogEvent.Info("Data has been successfully sent to Tortetra Engineer"));
					return true;
				default:
					// Any status other than Success yields false with this message, including the
					// enum default left in place when no finish event was stored.
					eventService.Publish(LogEvent.Error($"Data has been successfully sent to Tortetra Engineer, but Tortetra Engineer responded with status {status}"));
					return false;
			}
		}

		#endregion Members
	}
}
