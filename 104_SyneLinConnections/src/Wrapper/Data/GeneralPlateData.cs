using Point3D = System.Windows.Media.Media3D.Point3D;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by GeneralPlateParamWrp).
	/// </summary>
	public class GeneralPlateData : ConnectionCmdData
	{
		public IEnumerable<double> CoordSystem { get; set; }
		public Region CustomGeometry { get; set; }
		public bool LocIsWelded { get; set; }
		public Point3D LocJointPoint { get; set; }
		public Point3D LocJointRotation { get; set; }
		public PositionCode LocLocation { get; set; }
		public string LocMember { get; set; }
		public double LocPitch { get; set; }
		public string LocPlate { get; set; }
		public PlateRelatedTo LocRelatedTo { get; set; }
		public double LocRotation { get; set; }
		public ConnectionPartType LocType { get; set; }
		public double LocXposition { get; set; }
		public double LocYposition { get; set; }
		public string OriginalModelId { get; set; }
		public int PlateEdgeInx { get; set; }
		public string PlateMaterialName { get; set; }
		public PlateShapeCode Shape { get; set; }
		public IList<PlateEditorData> ShapeData { get; set; }
		public double ShapeParam1 { get; set; }
		public double ShapeParam2 { get; set; }
		public double ShapeParam3 { get; set; }
		public double ShapeParam4 { get; set; }
		public double Thickness { get; set; }
		public WeldData WeldData { get; set; }
	}
}
