using System.Collections.Generic;
using GALVENO.SceneDrw2D;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service.Data;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using SyneLin.WsLib;

namespace SyneLin.BimToConnections.Service
{
	/// <summary>
	/// The connection export service of the structural model (its client is the joints plug-in):
	/// the connection points of the model, their topology, and the connection project made of
	/// them.
	/// </summary>
	[WsServiceInterface]
	public interface IConnectionExport : IWsDataRecorder
	{
		[WsServiceMethod]
		ConnectionExportData OpenData();

		[WsServiceMethod]
		List<ModelItemIdentifier> FilterItemsApplicable(List<ModelItemIdentifier> items);

		[WsServiceMethod]
		ConnectionDescriptonDictMessenger GetConnectionList();

		[WsServiceMethod]
		UnsignedLongParam GetTopologyCode(IntParam nodeIdParam);

		[WsServiceMethod]
		byte[] GetResultsTo_csv(List<int> selectedNodes);

		/// <summary>
		/// The connection project (a packed project file) of the connection points of the ids
		/// (all when null), made from the template given (none when null).
		/// </summary>
		[WsServiceMethod]
		byte[] GetConnectionProject(List<int> selectedNodes, byte[] connTempBuff);

		Scene2D MemberScene2D();
	}
}
