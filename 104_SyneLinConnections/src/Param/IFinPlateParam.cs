using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by FinPlateParamWrp).
	/// </summary>
	public interface IFinPlateParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		ConnectionType ConnectionType { get; set; }
		double OffsetTop { get; set; }
		double OffsetBottom { get; set; }
		double Gap { get; set; }
		double Overlap { get; set; }
		IConnectedBeam RelatedMember { get; }
		IConnectedBeam Member1 { get; }
		AddedMemberPartCode RemainingPart { get; set; }
		IConnectionPart Member1Part { get; }
		PositionCode PositionCode { get; set; }
		bool IsWeld { get; set; }
		IWeldDataParam MemberWeld { get; }
		IWeldDataParam MemberFlangesWeld { get; }
		IWeldDataParam PlateWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		bool CreateNotch { get; set; }
		double NotchOffset { get; set; }
		PositionRelatedTo PositionRelatedTo { get; set; }
		double Height { get; set; }
	}
}
