using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by AddedMemberParamWrp).
	/// </summary>
	public class AddedMemberData : ConnectionCmdData
	{
		public double AddedMemberLen1 { get; set; }
		public double AddedMemberLen2 { get; set; }
		public int AddedMemberPlateIndex { get; set; }
		public AddedMemberType AddedMemberType { get; set; }
		public double AngleAlpha { get; set; }
		public double AngleBeta { get; set; }
		public IEnumerable<double> CoordSystem { get; set; }
		public string CrossSectionType { get; set; }
		public Region CustomGeometry { get; set; }
		public DefineBy DefineBy { get; set; }
		public double DirVectX { get; set; }
		public double DirVectY { get; set; }
		public double DirVectZ { get; set; }
		public double EccentricityBeginX { get; set; }
		public double EccentricityBeginY { get; set; }
		public double EccentricityBeginZ { get; set; }
		public double InsertPointOnRefLine { get; set; }
		public double InsertPtX { get; set; }
		public double InsertPtY { get; set; }
		public double InsertPtZ { get; set; }
		public double LCSYVectX { get; set; }
		public double LCSYVectY { get; set; }
		public double LCSYVectZ { get; set; }
		public double LCSZVectX { get; set; }
		public double LCSZVectY { get; set; }
		public double LCSZVectZ { get; set; }
		public double Length { get; set; }
		public PositionCode LocLocation { get; set; }
		public string LocMember { get; set; }
		public double LocPitch { get; set; }
		public string LocPlate { get; set; }
		public MemberRelatedTo LocRelatedTo { get; set; }
		public double LocRotation { get; set; }
		public ConnectionPartType LocType { get; set; }
		public double LocXposition { get; set; }
		public double LocYposition { get; set; }
		public bool MirrorY { get; set; }
		public bool MirrorZ { get; set; }
		public string OriginalModelId { get; set; }
		public PlacementDefinitionType PlacementDefinition { get; set; }
		public int PlateEdgeInx { get; set; }
		public double RotationRx { get; set; }
		public WeldData Weld { get; set; }
	}
}
