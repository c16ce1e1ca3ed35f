using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.Result;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by EndPlateOnFlangesParamWrp).
	/// </summary>
	public interface IEndPlateOnFlangesParam
	{
		SyneLin.Connections.Model.IConnectedBeam RelatedMember { get; }
		SyneLin.Connections.Model.IPlate RelatedPlate { get; }
		SyneLin.Connections.Model.IConnectedBeam Member1 { get; }
		SyneLin.Connections.Model.IConnectedBeam Member2 { get; }
		bool IsWeld { get; set; }
		IWeldDataParam MemberWeld { get; }
		IWeldDataParam MemberFlangesWeld { get; }
		IWeldDataParam PlateWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		bool CreateNotch { get; set; }
		double NotchOffset { get; set; }
		SyneLin.Connections.Data.AddedMemberPartCode RemainingPart1 { get; set; }
		bool IsBackingPlate { get; set; }
		double BackingPlateThickness { get; set; }
		double BackingPlateOffset { get; set; }
		double BackingPlateOffsetTop { get; set; }
		double BackingPlateOffsetBottom { get; set; }
		SyneLin.Connections.Data.ConnectionType ConnectionType { get; set; }
		SyneLin.Connections.Data.PlateSizeMethodTypes PlateSizeMethod { get; set; }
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
		System.Collections.Generic.IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		SyneLin.Connections.Data.EndPlateStiffener StiffenerType { get; set; }
		string StiffenerMaterialName { get; set; }
		double StiffenerThickness { get; set; }
		double StiffenerChamferSize { get; set; }
		bool StiffenerChamferCorners { get; set; }
		bool HeightAutomatic { get; set; }
		IWeldDataParam StiffenerWeld { get; }
		SyneLin.Connections.Data.PlateSizeMethodTypes BeamPlateSize { get; set; }
		double BeamEndPlateOffsetTop { get; set; }
		double BeamEndPlateOffsetBottom { get; set; }
		double BeamEndPlateOffsetLeft { get; set; }
		double BeamEndPlateOffsetRight { get; set; }
		bool BeamPlateHeightAutomatic { get; set; }
		double BeamEndPlateThickness { get; set; }
	}
}
