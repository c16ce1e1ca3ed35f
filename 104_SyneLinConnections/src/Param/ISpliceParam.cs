
namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by SpliceParamWrp).
	/// </summary>
	public interface ISpliceParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		System.Collections.Generic.IList<SyneLin.Connections.Data.PlateEditor.PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		SyneLin.Connections.Model.IConnectedBeam Member { get; }
		SyneLin.Connections.Model.IConnectedBeam Member2 { get; }
		SyneLin.Connections.Model.IConnectionPart ConnectedPlate { get; }
		SyneLin.Connections.Data.ConnectedToType ConnectedTo { get; set; }
		double BeamWidth1 { get; set; }
		double BeamWidth2 { get; set; }
		double Offset1 { get; set; }
		double Offset2 { get; set; }
		double TopOfSteelOffset { get; set; }
		double Height { get; set; }
		SyneLin.Connections.Data.PlateSideCode NewSplicePosition { get; set; }
		SyneLin.Connections.Model.IConnectionPart ExistingSplice { get; }
		bool IsSymmetrical { get; set; }
		SyneLin.Connections.Data.ConnectionType ConnectionType { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam TransversalWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		bool IsBackingPlate { get; set; }
		double BackingPlateThickness { get; set; }
		double BackingPlateOffset { get; set; }
		SyneLin.OpenModel.Parameters.PositionRelatedTo PositionRelatedTo { get; set; }
		double Gap { get; set; }
	}
}
