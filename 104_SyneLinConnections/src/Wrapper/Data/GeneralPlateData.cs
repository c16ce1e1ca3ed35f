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

		public IEnumerable<double> GetCoordSystem() => CoordSystem;
		public Region GetCustomGeometry() => CustomGeometry;
		public bool GetIsActive() => IsActive;
		public bool GetLocIsWelded() => LocIsWelded;
		public Point3D GetLocJointPoint() => LocJointPoint;
		public Point3D GetLocJointRotation() => LocJointRotation;
		public PositionCode GetLocLocation() => LocLocation;
		public string GetLocMember() => LocMember;
		public double GetLocPitch() => LocPitch;
		public string GetLocPlate() => LocPlate;
		public PlateRelatedTo GetLocRelatedTo() => LocRelatedTo;
		public double GetLocRotation() => LocRotation;
		public ConnectionPartType GetLocType() => LocType;
		public double GetLocXposition() => LocXposition;
		public double GetLocYposition() => LocYposition;
		public string GetName() => Name;
		public int GetOperationId() => OperationId;
		public string GetOriginalModelId() => OriginalModelId;
		public int GetPlateEdgeInx() => PlateEdgeInx;
		public string GetPlateMaterialName() => PlateMaterialName;
		public PlateShapeCode GetShape() => Shape;
		public IList<PlateEditorData> GetShapeData() => ShapeData;
		public double GetShapeParam1() => ShapeParam1;
		public double GetShapeParam2() => ShapeParam2;
		public double GetShapeParam3() => ShapeParam3;
		public double GetShapeParam4() => ShapeParam4;
		public double GetThickness() => Thickness;
		public WeldData GetWeldData() => WeldData;
		public void SetCoordSystem(IEnumerable<double> value) => CoordSystem = value;
		public void SetCustomGeometry(Region value) => CustomGeometry = value;
		public void SetIsActive(bool value) => IsActive = value;
		public void SetLocIsWelded(bool value) => LocIsWelded = value;
		public void SetLocJointPoint(Point3D value) => LocJointPoint = value;
		public void SetLocJointRotation(Point3D value) => LocJointRotation = value;
		public void SetLocLocation(PositionCode value) => LocLocation = value;
		public void SetLocPitch(double value) => LocPitch = value;
		public void SetLocRelatedTo(PlateRelatedTo value) => LocRelatedTo = value;
		public void SetLocRotation(double value) => LocRotation = value;
		public void SetLocType(ConnectionPartType value) => LocType = value;
		public void SetLocXposition(double value) => LocXposition = value;
		public void SetLocYposition(double value) => LocYposition = value;
		public void SetName(string value) => Name = value;
		public void SetOperationId(int value) => OperationId = value;
		public void SetOriginalModelId(string value) => OriginalModelId = value;
		public void SetPlateEdgeInx(int value) => PlateEdgeInx = value;
		public void SetPlateMaterialName(string value) => PlateMaterialName = value;
		public void SetShape(PlateShapeCode value) => Shape = value;
		public void SetShapeData(IList<PlateEditorData> value) => ShapeData = value;
		public void SetShapeParam1(double value) => ShapeParam1 = value;
		public void SetShapeParam2(double value) => ShapeParam2 = value;
		public void SetShapeParam3(double value) => ShapeParam3 = value;
		public void SetShapeParam4(double value) => ShapeParam4 = value;
		public void SetThickness(double value) => Thickness = value;
	}
}
