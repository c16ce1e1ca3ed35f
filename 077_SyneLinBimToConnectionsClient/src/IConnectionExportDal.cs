using System;
using System.Collections.Generic;
using GALVENO.SceneDrw2D;
using SyneLin.BimToConnections.Service.Data;

namespace SyneLin.BimToConnections.Client
{
	/// <summary>
	/// The client's access to the connection export service (ConnectionExportDal): every answer
	/// comes through a callback.
	/// </summary>
	public interface IConnectionExportDal
	{
		void Open(Action<bool> callback);

		void Close(Action<bool> callback);

		void GetConnectionList(Action<ConnectionDescriptonDictMessenger> callback);

		void GetTopologyCode(int nodeId, Action<ulong> callback);

		void GetResultsTo_csv(List<int> selectedNodes, Action<byte[]> callback);

		void GetConnectionProject(List<int> selectedNodes, Action<byte[]> callback);

		void GetScene2D(Action<Scene2D> callback);
	}
}
