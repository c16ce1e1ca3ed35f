using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameters of the operation as the scripts and the commands see them (implemented by BasePlateParamWrp).
	/// </summary>
	public interface IBasePlateParam
	{
		double Thickness { get; set; }
		string PlateMaterialName { get; set; }
		IList<PlateEditorData> ShapeData { get; set; }
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		PlateSizeMethodTypes PlateSizeMethod { get; set; }
		double OffsetTop { get; set; }
		double OffsetBottom { get; set; }
		double OffsetLeft { get; set; }
		double OffsetRight { get; set; }
		IConnectedBeam Column { get; }
		string MatConcreteName { get; set; }
		bool IsWeld { get; set; }
		IWeldDataParam Weld { get; }
		IWeldDataParam FlangesWeld { get; }
		IAnchoring Anchoring { get; }
		IFastening Fastening { get; }
		ItemOrientation Orientation { get; set; }
		string FoundationBlockOffset { get; set; }
		double FoundationBlockHeight { get; set; }
		ShearForceTransferMethods ShearForceTransfer { get; set; }
		string ShearIronCssName { get; set; }
		double ShearIronLength { get; set; }
		System.Windows.Point ShearIronPosition { get; set; }
		double ShearIronRotation { get; set; }
		CoordinateSystemType CoordSystem { get; set; }
		double RotationOnZ { get; set; }
		bool MortarJoint { get; set; }
		double MortarJointThickness { get; set; }
		double OuterRadius { get; set; }
		double InnerRadius { get; set; }
		BasePlateContactType BasePlateContact { get; set; }
		IWeldDataParam ShearLugFlangesWeld { get; }
		IWeldDataParam ShearLugWebsWeld { get; }
		IMatConcrete FoundationMaterial { get; set; }
		ICrossSection ShearIronCss { get; set; }
	}
}
