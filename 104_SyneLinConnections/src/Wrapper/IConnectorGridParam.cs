using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by ConnectorGridParamWrp). The command
	/// reads its own IConnectorGridParam (namespace SyneLin.Connections), of another version.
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
