using System.Collections.Generic;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of the EndPlate parameters (implemented by EndPlateParamWrp). The command
	/// reads its own IEndPlateParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface IEndPlateParam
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
		IConnectedBeam RelatedMember { get; }
		IPlate RelatedPlate { get; }
		IConnectedBeam Member1 { get; }
		IConnectedBeam Member2 { get; }
		bool IsWeld { get; set; }
		IWeldDataParam MemberWeld { get; }
		IWeldDataParam MemberFlangesWeld { get; }
		IWeldDataParam PlateWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		bool CreateNotch { get; set; }
		double NotchOffset { get; set; }
		AddedMemberPartCode RemainingPart1 { get; set; }
		bool IsBackingPlate { get; set; }
		double BackingPlateThickness { get; set; }
		double BackingPlateOffset { get; set; }
		double BackingPlateOffsetTop { get; set; }
		double BackingPlateOffsetBottom { get; set; }
	}
}
