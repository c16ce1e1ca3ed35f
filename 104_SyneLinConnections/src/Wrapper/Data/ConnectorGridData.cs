using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by ConnectorGridParamWrp).
	/// </summary>
	public class ConnectorGridData : ConnectionCmdData
	{
		public AnchoringData Anchoring { get; set; }
		public SyneLin.Connections.Data.ItemType BlockType { get; set; }
		public IEnumerable<double> CoordSystem { get; set; }
		public SyneLin.Connections.Data.DefinedBy DefinedBy { get; set; }
		public SyneLin.Connections.Data.Fastener FastenerType { get; set; }
		public FasteningData Fastening { get; set; }
		public WeldData FlangesWeld { get; set; }
		public ConcreteBlockData NewConcreteBlock { get; set; }
		public SyneLin.Connections.Data.PlateSideCode PlateSide { get; set; }
		public WeldData ShearLugWeld { get; set; }
		public WeldData WebWeld { get; set; }
		public string MainConnectedBeam { get; set; }
		public List<string> ConnectedPlates { get; set; }
		public string ExistingBlock { get; set; }
		public string AnchorBeamPlate { get; set; }
		public string AnchorPlate { get; set; }
		public string MainPlate { get; set; }
	}
}
