using System.Runtime.Serialization;

namespace SyneLin.BimToConnections.Data
{
	/// <summary>
	/// A data contract with no members, so its serialized form holds no values.
	/// </summary>
	[DataContract]
	public class ConnectionExportDrawingStatus
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionExportDrawingStatus" /> class.
		/// </summary>
		public ConnectionExportDrawingStatus()
		{
		}
	}
}
