using System.IO;
using System.Linq;
using SyneLin.OpenModel.Connection;

namespace ConModeler.Data
{
	/// <summary>
	/// What the connection data store keeps of one connection: its identifier (a Guid as text),
	/// its data, its check results and its thumbnail.
	/// </summary>
	public class ConnectionOverview
	{
		/// <summary>
		/// Identifier of the connection in the project (IdeaConProject.ConnectionId), a Guid as text.
		/// </summary>
		public string ConnectionId { get; set; }

		public ConnData ConnData { get; set; }

		public ConnectionCheckRes ConnectionCheckRes { get; set; }

		/// <summary>
		/// The thumbnail (PNG); the store rewinds it before reading.
		/// </summary>
		public Stream PictureStream { get; set; }

		/// <summary>
		/// True when every check of the results passed (no check item counts as passed), false
		/// without results.
		/// </summary>
		public bool GetCheck()
		{
			return ConnectionCheckRes?.CheckResSummary != null && ConnectionCheckRes.CheckResSummary.All(x => x.CheckStatus);
		}
	}
}
