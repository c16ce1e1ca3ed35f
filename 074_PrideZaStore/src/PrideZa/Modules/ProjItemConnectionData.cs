using SyneLin.OpenModel.Connection;
using ConModeler.Data;
using GALVENO.Common;

using PrideZa.ConnectionChecks.Service.Overview;
using PrideZa.ConnectionDataStore.Model;
using SyneLin.OpenModel.Message;
using System.Collections.Generic;
using System.IO;

namespace PrideZa.Modules
{

	/// <summary>
	/// Project item data that persist in project xml
	/// </summary>
	public class BriefConnectionData
	{
		/// <summary>
		/// Connection unique ID
		/// </summary>
		public string ConnectionId { get; set; }

		/// <summary>
		/// Connection definition that persists in project xml
		/// </summary>
		public ConnData ConnectionData { get; set; }

		/// <summary>
		/// Message data 
		/// </summary>
		public List<OpenMessage> MessageData { get; set; }

		/// <summary>
		/// Summary of check results
		/// </summary>
		public List<CheckResSummary> ResultsData { get; set; }
	}

	/// <summary>
	/// Connection data for GUI 
	/// persists in user folder
	/// </summary>
	public class ProjItemConnectionData
	{
		/// <summary>
		/// Create instance
		/// </summary>
		public ProjItemConnectionData()
		{
		}

		/// <summary>
		/// Create instance
		/// </summary>
		/// <param name="conRecord"></param>
		public ProjItemConnectionData(ConnectionRecord conRecord)
		{
			// ConnectionId is the text form of the record's ConId, so the thumbnail and results
			// file names below are derived from it.
			ConnectionRecord = conRecord;
			ConnectionId = conRecord.ConId.ToString();
		}

		/// <summary>
		/// Data that were initilized 
		/// </summary>
		public RequestedDataTypes InitializedState { get; set; }

		/// <summary>
		/// An instance of <see cref="ConnectionCheckRes"/> containing info about conneciton calculation results
		/// </summary>
		public ConnectionCheckRes ConnectionCheckRes { get; set; }

		/// <summary>
		/// Raw data readed from ConDataContract
		/// </summary>
		public ConnData ConnectionData { get; set; }

		/// <summary>
		/// Connection ID
		/// </summary>
		public string ConnectionId { get; set; }

		/// <summary>
		/// Path to image of the connection
		/// </summary>
		public string ImageFilePath => Path.Combine(Root, "Thumbnails", ConnectionId + ".png");

		/// <summary>
		/// Summary of check results
		/// </summary>
		public List<CheckResSummary> ResultsData => ConnectionCheckRes?.CheckResSummary;

		/// <summary>
		/// List of all messages
		/// </summary>
		public List<OpenMessage> MessageData => ConnectionCheckRes?.Messages?.Messages;

		/// <summary>
		/// Directory of calculation results
		/// </summary>
		public string ResultsFileDir => Path.Combine(Root, DefaultFileNames.SummaryDirectory);

		/// <summary>
		/// Path to results XML file
		/// </summary>
		public string ResultsFilePath => Path.Combine(Root, DefaultFileNames.SummaryDirectory, ConnectionId + ".xml");

		/// <summary>
		/// Root directory of the connection output
		/// </summary>
        public string Root{ get; set; }

		/// <summary>
		/// Array of bytes of image
		/// </summary>
		public byte[] ImageData { get; set; }

		/// <summary>
		/// Return the connection record
		/// </summary>
		public ConnectionRecord ConnectionRecord{ get; set; }

        /// <summary>
        /// Clears the summary list in place. ResultsData is the list held by ConnectionCheckRes, so
        /// the check result object loses its summaries too. Does nothing when there is no check
        /// result or no summary list.
        /// </summary>
        public void InvalidateResults()
		{			
			ResultsData?.Clear();
		}
	}
}
