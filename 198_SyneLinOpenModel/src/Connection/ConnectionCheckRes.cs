using System.Collections.Generic;
using SyneLin.OpenModel.Message;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>
	/// Check results of one connection: the summary of its checks and the messages of the
	/// calculation. Written as XML (the project's summary files) and as JSON (the connection data
	/// store).
	/// </summary>
	public class ConnectionCheckRes
	{
		/// <summary>
		/// One item per check kind; the connection passes when every item passed.
		/// </summary>
		public List<CheckResSummary> CheckResSummary { get; set; } = new List<CheckResSummary>();

		public OpenMessages Messages { get; set; }
	}

	/// <summary>
	/// Result of one kind of check of a connection.
	/// </summary>
	public class CheckResSummary
	{
		public string Name { get; set; }

		/// <summary>
		/// True when the check passed.
		/// </summary>
		public bool CheckStatus { get; set; }

		/// <summary>
		/// The utilization as the result lists show it.
		/// </summary>
		public string UnityCheckMessage { get; set; }
	}
}
