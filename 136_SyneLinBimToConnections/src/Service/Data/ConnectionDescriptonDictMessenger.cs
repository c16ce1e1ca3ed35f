using System.Collections.Generic;
using System.Runtime.Serialization;
using SyneLin.BimToConnections.Data;

namespace SyneLin.BimToConnections.Service.Data
{
	/// <summary>
	/// The connections of the model as the export service lists them, by the id of their
	/// connection point.
	/// </summary>
	[DataContract]
	public class ConnectionDescriptonDictMessenger
	{
		[DataMember]
		public Dictionary<int, ConnectionDescriptionData> Items { get; set; }
	}
}
