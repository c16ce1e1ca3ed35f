/*
 * Lets callers add, remove and update connection descriptions addressed by an int connectionId;
 * adding returns an int.
 */
using SyneLin.BimToConnections.Data;

namespace SyneLin.BimToConnections.Client.Main.W;

public interface IConnectionExportWrapper
{
	int AddConnectionPoint(ConnectionDescriptionData newItem);

	void RemoveConnectionPoint(int connectionId);

	void UpdateConnectionPoint(int connectionId, ConnectionDescriptionData data);
}
