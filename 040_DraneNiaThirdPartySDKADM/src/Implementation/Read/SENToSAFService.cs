/*
 * Asks the engineering application, through the third-party integrator, to export either the whole
 * model or the current selection as a SAF spreadsheet into a temp folder. It then blocks until a
 * reply arrives or the timeout passes. Each Get method resets the shared ManualResetEvent,
 * subscribes to the integrator's response event, starts the command and publishes a
 * CommandStartedEvent so that ThirdPartySdkAdmReadService records the command id. The response
 * handler republishes the reply as a CommandFinishedEvent. The read service matches its id, stores
 * the status and sets the event, which releases WaitForResponse.
 */
using System;
using System.IO;
using System.Threading;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Delegates;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Models.Configuration;
using DraneNia.ThirdParty.SDK.Services.Integration;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Read
{
	/// <summary>
	/// Implementation of the <see cref="ISENToSAFService"/>
	/// </summary>
	internal sealed class SENToSAFService : ISENToSAFService
	{
		//fields
		private readonly IEventService eventService;
		/// <summary>
		/// Fills the default API result and export settings from the configuration.
		/// </summary>
		private readonly IThirdPartySdkAdmConfigurationProcessor configurationProcessor;
		private readonly IThirdPartySdkIntegrator thirdPartySdkIntegrator;

		//ctor
		internal SENToSAFService(
			IEventService eventService,
			IThirdPartySdkAdmConfigurationProcessor configurationProcessor,
			IThirdPartySdkIntegrator thirdPartySdkIntegrator)
		{
			this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
			this.configurationProcessor = Guard.IsNotNull(configurationProcessor, nameof(configurationProcessor));
			this.thirdPartySdkIntegrator = Guard.IsNotNull(thirdPartySdkIntegrator, nameof(thirdPartySdkIntegrator));
		}

		#region ISENToSAFService implementation
		FileInfo ISENToSAFService.GetSAFFromTortetraEngineer(ManualResetEvent waitForRunningCommandEvent, ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace());
			//prepare TORTETRA Engineer to export SAF file
			var safFile = PrepareForExecution(waitForRunningCommandEvent, thirdPartySdkConfiguration.TempFolder);

			// PrepareForExecution runs before this try, so the response handler is subscribed
			// before the command can answer. The finally block removes it on every exit from the
			// try, including a rethrow from HandleCatch.
			try
			{
				//request TORTETRA Engineer to export SAF file
				var commandId = thirdPartySdkIntegrator.ExecuteReadAllSaf(new ApiFileInfo(safFile.DirectoryName,safFile.Name),
																		CreateResultSetting(configuration));
				// Publishing the start event is what lets the read service store commandId as the
				// running command; a finish event with any other id would not release the wait.
				eventService.Publish(new CommandStartedEvent(commandId, ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmReadServiceIdentifier));

				//wait for completion
				WaitForResponse(waitForRunningCommandEvent, configuration.CommunicationsTimeoutInMilliseconds);
			}
			catch (Exception ex)
			{
				// HandleCatch either logs and returns, which leads to the null result here, or
				// rethrows, in which case this return is never reached.
				HandleCatch(ex);
				return null;
			}
			finally
			{
				//stop listening to events sent from api
				thirdPartySdkIntegrator.TortetraEngineerThirdPartyApiResponseReceived -= ThirdPartySdkIntegrator_TortetraEngineerThirdPartyApiResponseReceived;
			}

			// The path is returned without checking that the file was written. The read service
			// checks Exists and the stored status before it reads the file.
			return safFile;
		}

		FileInfo ISENToSAFService.GetSelectionAsSAFFromTortetraEngineer(ManualResetEvent waitForRunningCommandEvent, ApiCommunicatorSettings thirdPartySdkConfiguration, ThirdPartySdkAdmConfiguration configuration)
		{
			eventService.Publish(LogEvent.Trace("Retrieving selection from Tortetra Engineer..."));

			//prepare TORTETRA Engineer to export SAF file
			var safFile = PrepareForExecution(waitForRunningCommandEvent, thirdPartySdkConfiguration.TempFolder);

			// Follows the same sequence as the full read, except that the selection command also
			// takes export settings built from the configuration.
			try
			{
				//request TORTETRA Engineer to export SAF file
				var commandId = thirdPartySdkIntegrator.ExecuteReadEndPointSelectionSaf(new ApiFileInfo(safFile.DirectoryName, safFile.Name),
																						CreateResultSetting(configuration),
																						CreateExportSetting(configuration));
				eventService.Publish(new CommandStartedEvent(commandId, ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmReadServiceIdentifier));

				//wait for completion
				WaitForResponse(waitForRunningCommandEvent, configuration.CommunicationsTimeoutInMilliseconds);
			}
			catch (Exception ex)
			{
				HandleCatch(ex);
				return null;
			}
			finally
			{
				//stop listening to events sent from api
				thirdPartySdkIntegrator.TortetraEngineerThirdPartyApiResponseReceived -= ThirdPartySdkIntegrator_TortetraEngineerThirdPartyApiResponseReceived;
			}

			return safFile;
		}

		#endregion ISENToSAFService implementation
		#region Members

		//methods

		private ApiResultSetting CreateResultSetting(ThirdPartySdkAdmConfiguration configuration)
		{
			// Starts from the API defaults. The configuration processor then changes this same
			// instance in place, so only the values it sets differ from the defaults.
			var result = ApiResultSetting.CreateDefault();
			configurationProcessor.ApplyConfigurationToApiResultSetting(result, configuration);
			return result;
		}

		private ApiExportSetting CreateExportSetting(ThirdPartySdkAdmConfiguration configuration)
		{
			var result = ApiExportSetting.CreateDefault();
			configurationProcessor.ApplyConfigurationToApiExportSetting(result, configuration);
			return result;
		}

		/// <summary>
		/// The returned path is only a name, made from a new GUID with an .xlsx extension in the
		/// given folder, so repeated exports get distinct names. No file is created here.
		/// </summary>
		private FileInfo PrepareForExecution(ManualResetEvent waitForRunningCommandEvent, string folder)
		{
			// A ManualResetEvent stays signalled until it is reset; without this, a Set left over
			// from an earlier command would let WaitOne return at once.
			waitForRunningCommandEvent.Reset();
			thirdPartySdkIntegrator.TortetraEngineerThirdPartyApiResponseReceived += ThirdPartySdkIntegrator_TortetraEngineerThirdPartyApiResponseReceived;

			//create an unique saf filename
			return new FileInfo(Path.Combine(folder, $"{Guid.NewGuid()}.xlsx"));
		}

		//wait for api response
		private void WaitForResponse(ManualResetEvent waitForRunningCommandEvent, int timeout)
		{
			// WaitOne returns false if the timeout, in milliseconds, passes before the event is
			// set. A value of -1 waits without limit, and 0 only checks the current state.
			var hasReceivedSafFileFromTortetraEngineer = waitForRunningCommandEvent.WaitOne(timeout);
			if (!hasReceivedSafFileFromTortetraEngineer)
			{
				// This is an InvalidOperationException, so HandleCatch logs it and the Get method
				// returns null instead of propagating it.
				throw new InvalidOperationException("Failed to get a response from Tortetra Engineer within the allotted time. Please try again later.");
			}
		}

		//event handlers
		private void ThirdPartySdkIntegrator_TortetraEngineerThirdPartyApiResponseReceived(object sender, ApiResponse response)
		{
			//convert 3rd party response to CommandFinishedEvent
			eventService.Publish(new CommandFinishedEvent(response.Source.Identification.Id, response.Status, ThirdPartySdkAdmEventConstants.ThirdPartySdkAdmReadServiceIdentifier) { Message = response.Message });
		}

		//handle catch
		private void HandleCatch(Exception exception)
		{
			// Argument errors and the timeout from WaitForResponse are logged as errors; any other
			// exception type is rethrown to the caller of the Get method.
			if (exception is ArgumentNullException || exception is ArgumentException || exception is InvalidOperationException)
			{
				HandleException("An error occurred while trying to retrieve data from Tortetra Engineer", exception);
			}
			else
			{
				throw exception;
			}
		}

		private void HandleException<TException>(string errorMessage, TException exception, Func<TException, string>? exceptionMessageToUse = null) where TException : Exception
		{
			// No call in this class passes a selector, so the exception's Message is used.
			var messageFromException = exceptionMessageToUse?.Invoke(exception) ?? exception.Message;

			eventService.Publish(LogEvent.Error($"{errorMessage}: {messageFromException}"));
			eventService.Publish(LogEvent.Debug($"Exception stacktrace:\r\n{exception.StackTrace}"));
		}

		#endregion Members
	}
}
