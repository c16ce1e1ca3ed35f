/*
 * Holds a ConnectionExportData record as two wrapper dictionaries, one for combination settings
 * and one for connection descriptions, and lets callers add, remove and update single connection
 * descriptions. The constructor creates both dictionaries empty on the base context and registers
 * them. InitializeData then loads them from the input record, so it has to run before the
 * connection-point methods. New items are wrapped before they are inserted. Updates write onto the
 * wrapper that already exists and finish with CanUpdate.
 */
using System.Collections.Generic;
using SyneLin.BimToConnections.Client.Main.W;
using SyneLin.BimToConnections.Data;
using SyneLin.BimToConnections.Service;
using SyneLin.Common;
using SyneLin.Common.PlugIn;
using PlugIn.SteelClient.Results.Wrapper;
using PlugIn.SteelService.Results.DataContract;

namespace SyneLin.BimToConnections.Client;

public class ConnectionExportWrapper : WrDataRecorder<ConnectionExportData>, IConnectionExportWrapper
{
	public ConnectionExportWrapper(IUrService ur, IDalWsDataRecorder dr)
		: base(ur, dr)
	{
		// Both dictionaries start with a null source and take their name from the TypeIdent value
		// turned into a string; InitializeData supplies the data later.
		CombiSettings = new DiWrapperDictionary<CombiSettingsData, CombiSettingsWr>(base.Context, (IDictionary<int, CombiSettingsData>)null, TypeIdent.CombiSettings.ToString(), true);
		ConnectionDescription = new DiWrapperDictionary<ConnectionDescriptionData, ConnectionDescriptionDataWrapper>(base.Context, (IDictionary<int, ConnectionDescriptionData>)null, TypeIdent.ConnectionDescription.ToString(), true);
		RegistreWrapperCollection((IDiWrapperCollection)CombiSettings);
		RegistreWrapperCollection((IDiWrapperCollection)ConnectionDescription);
	}

	public override void InitializeData(ConnectionExportData dataInput)
	{
		base.InitializeData(dataInput);
		// CombiSettings arrives as one object, not a dictionary, so it is loaded through
		// InitializeContainerFromSingle, while Connections is handed directly to UpdateSource.
		InitializeContainerFromSingle(CombiSettings, dataInput.CombiSettings);
		ConnectionDescription.UpdateSource(dataInput.Connections);
	}

	public DiWrapperDictionary<ConnectionDescriptionData, ConnectionDescriptionDataWrapper> ConnectionDescription { get; private set; }

	public DiWrapperDictionary<CombiSettingsData, CombiSettingsWr> CombiSettings { get; private set; }

	public int AddConnectionPoint(ConnectionDescriptionData newItem)
	{
		// The wrapper gets a null container and is initialized with the new item and id 0 before
		// insertion; the int that AddItem returns goes back to the caller.
		ConnectionDescriptionDataWrapper connectionDescriptionDataWrapper = new ConnectionDescriptionDataWrapper(null);
		connectionDescriptionDataWrapper.Initialize((object)newItem, 0, (IDiWrapperCollection)null, false);
		return ConnectionDescription.AddItem((IDiWrapper)connectionDescriptionDataWrapper, (IList<int>)null);
	}

	public void RemoveConnectionPoint(int connectionId)
	{
		ConnectionDescriptionDataWrapper connectionDescriptionDataWrapper = ConnectionDescription.GetAt(connectionId);
		// If GetAt returns null for this id, nothing is deleted and the call has no effect.
		if (connectionDescriptionDataWrapper != null)
		{
			ConnectionDescription.DeleteItem((IDiWrapper)connectionDescriptionDataWrapper);
		}
	}

	public void UpdateConnectionPoint(int connectionId, ConnectionDescriptionData data)
	{
		// This method does no null check, unlike RemoveConnectionPoint, so a wrapper must exist
		// for connectionId.
		ConnectionDescriptionDataWrapper connectionDescriptionDataWrapper = ConnectionDescription.GetAt(connectionId);
		// Every field except Id is written through the wrapper setters, so the stored item keeps
		// its id and each setter can report its change.
		connectionDescriptionDataWrapper.DesignMembers = data.DesignMembers;
		connectionDescriptionDataWrapper.ConnectedMembers = data.ConnectedMembers;
		connectionDescriptionDataWrapper.ElementCount = data.ElementCount;
		connectionDescriptionDataWrapper.IsSupport = data.IsSupport;
		connectionDescriptionDataWrapper.Node = data.Node;
		connectionDescriptionDataWrapper.NodeName = data.NodeName;
		connectionDescriptionDataWrapper.ConnectionName = data.ConnectionName;
		connectionDescriptionDataWrapper.CanUpdate();
	}
}
