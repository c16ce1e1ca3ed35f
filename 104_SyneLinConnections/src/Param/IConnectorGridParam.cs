using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by ConnectorGridParamWrp).
	/// </summary>
	public interface IConnectorGridParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		SyneLin.Connections.Model.IConnectedBeam MainConnectedBeam { get; }
		IEnumerable<SyneLin.Connections.Model.IPlate> ConnectedPlates { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		SyneLin.Connections.Data.Fastener FastenerType { get; set; }
		SyneLin.Connections.Data.ItemType BlockType { get; set; }
		SyneLin.Connections.Model.IConcreteBlock ExistingBlock { get; }
		IConcreteBlockParam NewConcreteBlock { get; }
		SyneLin.Connections.Model.IPlate AnchorBeamPlate { get; }
		SyneLin.Connections.Data.PlateSideCode PlateSide { get; set; }
		SyneLin.Connections.Model.IPlate AnchorPlate { get; }
		SyneLin.Connections.Model.IPlate MainPlate { get; }
		IWeldDataParam FlangesWeld { get; }
		IWeldDataParam WebWeld { get; }
		IWeldDataParam ShearLugWeld { get; }
		SyneLin.Connections.Data.DefinedBy DefinedBy { get; set; }
		IEnumerable<double> CoordSystem { get; set; }
	}
}
