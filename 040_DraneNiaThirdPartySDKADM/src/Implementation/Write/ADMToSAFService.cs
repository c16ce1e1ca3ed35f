using System;
using System.IO;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using CSInfrastructure.Exceptions;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.Excel.Conversion.Contracts;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation.Write
{
	using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

	/// <summary>
	/// Implementation of the <see cref="IADMToSAFService"/>: the write-side twin of
	/// SAFToADMService.
	/// </summary>
	internal sealed class ADMToSAFService : IADMToSAFService
	{
		//fields
		private readonly IExcelWriter excelWriter;
		/// <summary>
		/// Receives conversion errors as log events; exceptions other than ModelExchangerException
		/// are not caught here.
		/// </summary>
		private readonly IEventService eventService;

		//ctor
		internal ADMToSAFService(IExcelWriter excelWriter, IEventService eventService)
		{
			this.excelWriter = Guard.IsNotNull(excelWriter, nameof(excelWriter));
			this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
		}

		#region IADMToSAFService implementation

		/// <summary>
		/// Writes the model as a SAF file of a unique name in the folder; returns null (and leaves
		/// no file) when the model cannot be converted.
		/// </summary>
		FileInfo IADMToSAFService.WriteSafFile(AnalysisModel analysisModel, string folder)
		{
			eventService.Publish(LogEvent.Trace());
			var safFile = new FileInfo(Path.Combine(Directory.CreateDirectory(folder).FullName, $"{Guid.NewGuid()}.xlsx"));
			try
			{
				using (var writeStream = File.Create(safFile.FullName))
				{
					excelWriter.Write(analysisModel, writeStream);
				}

				safFile.Refresh();
				return safFile;
			}
			catch (ModelExchangerException modelExchangerException)
			{
				//conversion error
				eventService.Publish(LogEvent.Error($"An error occurred while converting ADM to SAF: {modelExchangerException.Message}"));
				eventService.Publish(LogEvent.Debug($"Exception stacktrace:\r\n{modelExchangerException.StackTrace}"));
				safFile.Delete();
			}

			return null;
		}

		#endregion IADMToSAFService implementation
	}
}
