using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using System.Collections.Generic;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Stored parameters of the Solid operation, as its script wrapper reads and writes them.
	/// </summary>
	public partial class SolidData : ConnectionCmdData
	{
		public WeldData Weld { get; set; }

		public string OriginalModelId { get; set; }

		public string CrossSectionType { get; set; }

		public double AngleAlpha { get; set; }

		public double AngleBeta { get; set; }

		public double InsertPtX { get; set; }

		public double InsertPtY { get; set; }

		public double InsertPtZ { get; set; }

		public double EccentricityBeginX { get; set; }

		public double EccentricityBeginY { get; set; }

		public double EccentricityBeginZ { get; set; }

		public double Length { get; set; }

		public double RotationRx { get; set; }

		public bool MirrorZ { get; set; }

		public bool MirrorY { get; set; }

		public MemberRelatedTo LocRelatedTo { get; set; }

		public int AddedMemberPlateIndex { get; set; }

		public double AddedMemberLen1 { get; set; }

		public double AddedMemberLen2 { get; set; }

		public string LocLMember { get; set; }

		public string LocLPlate { get; set; }

		public ConnectionPartType LocType { get; set; }

		public PositionCode LocLocation { get; set; }

		public int PlateEdgeInx { get; set; }

		public double LocXposition { get; set; }

		public double LocYposition { get; set; }

		public double LocPitch { get; set; }

		public double LocRotation { get; set; }

		public AddedMemberType AddedMemberType { get; set; }

		public Region CustomGeometry { get; set; }

		public IEnumerable<double> CoordSystem { get; set; }
	}
}
