using System;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace SyneLin.WsBasicTypes.Report
{
	/// <summary>
	/// Shown in the debugger by its ID; the backing field starts as an empty string, so ID is never
	/// null unless set so.
	/// </summary>
	[Serializable]
	[DebuggerDisplay("{ID}")]
	[DataContract]
	public class ReportParagraph
	{
		/// <summary>
		/// Id of paragraph
		/// </summary>
		[DataMember]
		public string ID
		{
			get { return myID; }
			set { myID = value; }
		}

		/// <summary>
		/// Id of paragraph
		/// </summary>
		private string myID = string.Empty;
	}
}
