using System.Runtime.Serialization;
using System.Collections.Generic;
using SyneLin.BimToConnections.Service.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using PlugIn.SteelService.Results.DataContract;

namespace SyneLin.BimToConnections.Data
{
	/// <summary>
	/// Description of a connection
	/// </summary>
	[DataContract]
	[WsDataRecord]
	public class ConnectionDescriptionData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionDescriptionData" /> class.
		/// </summary>
		public ConnectionDescriptionData()
		{
			// The constructor starts with an empty list, so newly created instances never have a
			// null ConnectedMembers.
			ConnectedMembers = new List<ConnectedMemberDescription>();
		}
		/// <summary>
		/// Gets or sets the name of the connection.
		/// </summary>
		/// <value>
		/// The connection name.
		/// </value>
		[DataMember]
		public string ConnectionName { get; set; }

		/// <summary>
		/// Gets or sets the id of the connection.
		/// </summary>
		/// <value>
		/// The connection id.
		/// </value>
		[DataMember]
		public int Id { get; set; }

		/// <summary>
		/// Gets or sets the design node reference.
		/// </summary>
		/// <value>
		/// The node reference.
		/// </value>
		[DataMember]
		public ModelItemIdentifier Node { get; set; }

		/// <summary>
		/// Gets or sets the node name.
		/// </summary>
		/// <value>
		/// The node name.
		/// </value>
		[DataMember]
		public string NodeName { get; set; }

		/// <summary>
		/// Gets or the number of member that is a part of this joint
		/// </summary>
		[DataMember]
		public int ElementCount { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is support.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance is support; otherwise, <c>false</c>.
		/// </value>
		[DataMember]
		public bool IsSupport { get; set; }

		/// <summary>
		/// Exported with the other data members, so renaming it changes the serialized contract.
		/// </summary>
		[DataMember]
		public string DesignMembers { get; set; }

		/// <summary>
		/// Gets or sets the connected members
		/// </summary>
		[DataMember]
		public IList<ConnectedMemberDescription> ConnectedMembers { get; set; }
	}

	/// <summary>
	/// Groups the combination settings with the exported connections, which are keyed by an
	/// integer.
	/// </summary>
	[DataContract]
	public class ConnectionExportData
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ConnectionExportData" /> class.
		/// </summary>
		public ConnectionExportData()
		{
			// Created empty so that connections can be added without a null check.
			this.Connections = new Dictionary<int, ConnectionDescriptionData>();
		}

		/// <summary>
		/// Gets or sets the default setting for the export.
		/// </summary>
		[DataMember]
		public CombiSettingsData CombiSettings { get; set; }

		/// <summary>
		/// Gets or sets the connections.
		/// </summary>
		/// <value>
		/// The connections.
		/// </value>
		[DataMember]
		public IDictionary<int, ConnectionDescriptionData> Connections { get; set; }

		/// <summary>
		/// Gets the default.
		/// </summary>
		public static ConnectionExportData Default
		{
			// Each read returns a new instance, so changing the result never affects later
			// defaults.
			get
			{
				ConnectionExportData output = new ConnectionExportData();
				// Only the combination settings are filled in, and Connections stays empty.
				output.CombiSettings = CombiSettingsData.Default;
				return output;
			}
		}
	}
}
