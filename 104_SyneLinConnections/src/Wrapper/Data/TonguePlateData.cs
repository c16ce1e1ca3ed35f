using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by TonguePlateParamWrp).
	/// </summary>
	public class TonguePlateData : ConnectionCmdData
	{
		public AnchoringData Anchoring { get; set; }
		public string BottomObject { get; set; }
		public string ConPltMaterialName { get; set; }
		public string ConnectedMember { get; set; }
		public ConnectedToType ConnectedTo { get; set; }
		public string ConnectedToPlate { get; set; }
		public PositionCode ConnectionAlignment { get; set; }
		public string ConnectionLidOffsets { get; set; }
		public PlateShapeCode ConnectionLidShape { get; set; }
		public double ConnectionLidThickness { get; set; }
		public double ConnectionOverlap { get; set; }
		public double ConnectionTongueExcentricity { get; set; }
		public double ConnectionTongueLength { get; set; }
		public TongueType ConnectionTongueType { get; set; }
		public double ConnectionTongueWidth { get; set; }
		public ConnectionType ConnectionType { get; set; }
		public double ConnectionXposition { get; set; }
		public FasteningData Fastening { get; set; }
		public double InsideWeldLength { get; set; }
		public WeldData LidWeld { get; set; }
		public double PlateAngle { get; set; }
		public double PlateHeight { get; set; }
		public string PlateMaterialName { get; set; }
		public double PlatePositionX { get; set; }
		public PlateShapeCode PlateShapeCode { get; set; }
		public double PlateShapeParam1 { get; set; }
		public double PlateShapeParam2 { get; set; }
		public double PlateThickness { get; set; }
		public WeldData PlateWeld { get; set; }
		public double PlateWidth { get; set; }
		public AddedMemberPartCode RemainingPart { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public string SideObject { get; set; }
		public double Thickness { get; set; }
		public WeldData TonguePlateWeld { get; set; }
		public WeldData Weld { get; set; }
	}
}
