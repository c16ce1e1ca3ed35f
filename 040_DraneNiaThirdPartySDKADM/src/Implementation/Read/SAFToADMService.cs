/*
 * Turns a SAF file into an analysis model by streaming the file into the Excel reader. ReadSafFile
 * builds the import options, reads the stream and returns only the AnalysisModel part of the
 * reader's result. A ModelExchangerException is turned into logged error and debug events by
 * HandleException, and the method then returns null. Exceptions of other types, such as I/O errors
 * from File.OpenRead, reach the caller.
 */
using System;
using System.IO;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.Excel.Conversion.Contracts;
using DraneNia.ThirdParty.SDK.ADM.Events;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Read
{
	using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

	/// <summary>
	/// Implementation of the <see cref="ISAFToADMService"/>
	/// </summary>
	internal sealed class SAFToADMService : ISAFToADMService
	{
		//fields
		private readonly IExcelReader excelImportService;
		private readonly IEventService eventService;

		//ctor
		internal SAFToADMService(IExcelReader excelImportService, IEventService eventService)
		{
			this.excelImportService = Guard.IsNotNull(excelImportService, nameof(excelImportService));
			this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
		}

		#region ISAFToADMService implementation

		AnalysisModel ISAFToADMService.ReadSafFile(FileInfo safFile)
		{
			eventService.Publish(LogEvent.Trace());
			//convert saf to adm by converting to xls and converting xls
			try
			{
				// The using declaration closes the stream whenever the try block is left, whether
				// by the return or by an exception, so the file is not held open after reading.
				using var readStream = File.OpenRead(safFile.FullName);
				var xlsImportControl = new ExcelImportControl
				{
					AreRelConnectsSurfaceEdgeEdgeIndexesZeroBased = true,
				};
				var convertedModel = excelImportService.Read(readStream, xlsImportControl);

				return convertedModel.AnalysisModel;
			}
			catch (ModelExchangerException modelExchangerException)
			{
				//convertion error
				HandleException("An error occurred while converting SAF to ADM", modelExchangerException,
								modelExchangerException => modelExchangerException?.InnerException?.Message ?? modelExchangerException.Message);
			}

			return null;
		}

		#endregion ISAFToADMService implementation
		#region Members

		//methods

		private void HandleException<TException>(string errorMessage, TException exception, Func<TException, string>? exceptionMessageToUse = null) where TException : Exception
		{
			// A supplied selector decides the message text. Without one, or when it returns null,
			// the exception's own Message is used. ReadSafFile passes a selector that prefers the
			// inner exception's message, so a wrapper's message gives way to the underlying cause
			// when there is one.
			var messageFromException = exceptionMessageToUse?.Invoke(exception) ?? exception.Message;

			eventService.Publish(LogEvent.Error($"{errorMessage}: {messageFromException}"));
			// The stack trace goes out as a separate debug event after the error event. The error
			// text reads, for example, "An error occurred while converting SAF to ADM: <inner
			// message>".
			eventService.Publish(LogEvent.Debug($"Exception stacktrace:\r\n{exception.StackTrace}"));
		}

		#endregion Members
	}
}
