using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by BasePlateParamWrp).
	/// </summary>
	public class BasePlateData : ConnectionCmdData
	{
		public AnchoringData Anchoring { get; set; }
		public BasePlateContactType BasePlateContact { get; set; }
		public string ColumnRefernceString { get; set; }
		public CoordinateSystemType CoordSystem { get; set; }
		public FasteningData Fastening { get; set; }
		public WeldData FlangesWeld { get; set; }
		public double FoundationBlockHeight { get; set; }
		public string FoundationBlockOffset { get; set; }
		public double InnerRadius { get; set; }
		public bool IsWeld { get; set; }
		public string MatConcreteName { get; set; }
		public bool MortarJoint { get; set; }
		public double MortarJointThickness { get; set; }
		public double OffsetBottom { get; set; }
		public double OffsetLeft { get; set; }
		public double OffsetRight { get; set; }
		public double OffsetTop { get; set; }
		public ItemOrientation Orientation { get; set; }
		public double OuterRadius { get; set; }
		public string PlateMaterialName { get; set; }
		public PlateSizeMethodTypes PlateSizeMethod { get; set; }
		public double RotationOnZ { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public ShearForceTransferMethods ShearForceTransfer { get; set; }
		public string ShearIronCssName { get; set; }
		public double ShearIronLength { get; set; }
		public System.Windows.Point ShearIronPosition { get; set; }
		public double ShearIronRotation { get; set; }
		public WeldData ShearLugFlangesWeld { get; set; }
		public WeldData ShearLugWebsWeld { get; set; }
		public double Thickness { get; set; }
		public WeldData Weld { get; set; }
	}
}
