using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of the gusset commands: the members and plates the gusset joins, what it is
	/// connected to (a new plate, an existing plate or internally), its shape, size and position,
	/// its bolts and welds.
	/// </summary>
	public interface IGussetParam
	{
		GussetType Type { get; }

		/// <summary>Member the gusset belongs to.</summary>
		IConnectedBeam ConnectedBeam { get; }

		/// <summary>Second member of the joint, if any.</summary>
		IConnectedBeam ConnectionMemberB { get; }

		IConnectedBeam Beam { get; }

		IConnectedBeam Member1 { get; }

		IConnectionPart Member2 { get; }

		IConnectionPart Member3 { get; }

		/// <summary>Whether the gusset is a new plate, an existing plate, or internal.</summary>
		ConnectedToType ConnectedToType { get; }

		/// <summary>The part (plate) the gusset is connected to.</summary>
		IConnectionPart ConnectedTo { get; }

		/// <summary>The existing plate used as the gusset.</summary>
		IConnectionPart ExistingPlate { get; }

		/// <summary>Plate the gusset stands on; null searches one.</summary>
		IPlate BasePlate { get; }

		/// <summary>The member or plate the gusset plane hits first.</summary>
		IConnectionPart FirstHit { get; }

		IConnectionPart FirstNeighbour { get; }

		IConnectionPart SecondNeighbour { get; }

		/// <summary>The member or plate owning the gusset.</summary>
		IConnectionPart OwnerParam { get; }

		IConnectionPart Element { get; }

		IConnectionPart Edge { get; }

		ConnectionType ConnectionType { get; }

		CurveType CurveType { get; }

		PlateShapeCode ShapeCode { get; }

		PlateShapeCode PlateShapeCode { get; }

		/// <summary>Side of the member the gusset is on.</summary>
		PositionCode Position { get; }

		/// <summary>Side of the member the gusset is on, for the member pair.</summary>
		PositionCode PositionCode { get; }

		/// <summary>Material name; empty takes the neighbour plate's material.</summary>
		string Material { get; }

		/// <summary>Thickness; 0 takes the first neighbour plate's thickness.</summary>
		double Thickness { get; }

		double Width { get; }

		double Height { get; }

		double H { get; }

		double H1 { get; }

		double L { get; }

		double L1 { get; }

		double Gap { get; }

		double Shift { get; }

		double Offset { get; }

		double Notch { get; }

		double ChamferWidth { get; }

		double ChamferHeight { get; }

		/// <summary>Rotation of the gusset about the member's local z.</summary>
		double Tilting0Z { get; }

		double BeamThickness0 { get; }

		BoltGridEditorData BoltGrid { get; }

		BoltGridEditorData Bolts { get; }

		/// <summary>A custom bolt grid; null takes the grid of Bolts.</summary>
		BoltGridEditorData CustomGrid { get; }

		/// <summary>The fastener layout; null takes BoltGrid.</summary>
		IConnectorGridParam FastenerParam { get; }

		IWeldDataParam Weld { get; }

		IWeldDataParam WeldData { get; }

		IWeldDataParam NeighbourWeld { get; }

		IConnectedBeam GetJoint();

		IConnectionPart GetConnectionPartBeam();

		IConnectionPart GetConnectionPartColumn();

		int GetBottomFlangePlateOrder();

		object GetWeldParamBF();

		object GetWeldParamWeb();
	}

	/// <summary>
	/// Kind of a gusset.
	/// </summary>
	public enum GussetType
	{
		Standard,
	}

	/// <summary>
	/// Kind of a gusset's free edge.
	/// </summary>
	public enum CurveType
	{
		Line,
	}
}
