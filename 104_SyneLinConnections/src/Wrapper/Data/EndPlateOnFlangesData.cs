using GALVENO.Common;
using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Parameters;
using SyneLin.OpenModel.Result;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by EndPlateOnFlangesParamWrp).
	/// </summary>
	public class EndPlateOnFlangesData : ConnectionCmdData
	{
		public AnchoringData Anchoring { get; set; }
		public double BackingPlateOffset { get; set; }
		public double BackingPlateOffsetBottom { get; set; }
		public double BackingPlateOffsetTop { get; set; }
		public double BackingPlateThickness { get; set; }
		public double BeamEndPlateOffsetBottom { get; set; }
		public double BeamEndPlateOffsetLeft { get; set; }
		public double BeamEndPlateOffsetRight { get; set; }
		public double BeamEndPlateOffsetTop { get; set; }
		public double BeamEndPlateThickness { get; set; }
		public bool BeamPlateHeightAutomatic { get; set; }
		public PlateSizeMethodTypes BeamPlateSize { get; set; }
		public ConnectionType ConnectionType { get; set; }
		public bool CreateNotch { get; set; }
		public FasteningData Fastening { get; set; }
		public bool HeightAutomatic { get; set; }
		public double HeightOfWeldedEp { get; set; }
		public double HorizontalShift { get; set; }
		public double InnerRadius { get; set; }
		public bool IsBackingPlate { get; set; }
		public bool IsWeld { get; set; }
		public string Member1 { get; set; }
		public string Member2 { get; set; }
		public WeldData MemberFlangesWeld { get; set; }
		public WeldData MemberWeld { get; set; }
		public double NotchOffset { get; set; }
		public double OffsetBottom { get; set; }
		public double OffsetLeft { get; set; }
		public double OffsetRight { get; set; }
		public double OffsetTop { get; set; }
		public double OuterRadius { get; set; }
		public string PlateMaterialName { get; set; }
		public PlateSizeMethodTypes PlateSizeMethod { get; set; }
		public WeldData PlateWeld { get; set; }
		public string RelatedMember { get; set; }
		public string RelatedPlate { get; set; }
		public AddedMemberPartCode RemainingPart1 { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public bool StiffenerChamferCorners { get; set; }
		public double StiffenerChamferSize { get; set; }
		public string StiffenerMaterialName { get; set; }
		public double StiffenerThickness { get; set; }
		public EndPlateStiffener StiffenerType { get; set; }
		public WeldData StiffenerWeld { get; set; }
		public double Thickness { get; set; }
		public double WidthOfWeldedEp { get; set; }
	}
}
