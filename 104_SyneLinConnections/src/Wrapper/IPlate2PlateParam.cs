using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by Plate2PlateParamWrp).
	/// </summary>
	public interface IPlate2PlateParam
	{
		ConnectionType ConnectionType { get; set; }
		PlateSizeMethodTypes PlateSizeMethod { get; set; }
		double OffsetTop { get; set; }
		double OffsetBottom { get; set; }
		double OffsetLeft { get; set; }
		double OffsetRight { get; set; }
		double OuterRadius { get; set; }
		double InnerRadius { get; set; }
		double HorizontalShift { get; set; }
		double HeightOfWeldedEp { get; set; }
		double WidthOfWeldedEp { get; set; }
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		IConnectedBeam Member1 { get; }
		IConnectedBeam Member2 { get; }
		double PositionOnMember1 { get; set; }
		bool IsWeld { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam FlangesWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
	}
}
