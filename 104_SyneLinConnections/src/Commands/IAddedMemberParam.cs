using System.Collections.Generic;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;

namespace SyneLin.Connections
{
	/// <summary>
	/// Parameter of an added member (a member the connection adds, e.g. a cleat, a stub or a
	/// solid): its name and ids, cross-section, placement (by an LCS: direction and axes, or by a
	/// coordinate system), eccentricity, rigid link, net length and rotation.
	/// </summary>
	public interface IAddedMemberParam
	{
		string Name { get; set; }

		int OperationId { get; set; }

		bool IsActive { get; set; }

		string OriginalModelId { get; }

		string CrossSectionType { get; }

		PlacementDefinitionType PlacementDefinition { get; set; }

		DefineBy DefineBy { get; set; }

		/// <summary>Coordinate system of the member, as the numbers of its matrix.</summary>
		IEnumerable<double> CoordSystem { get; set; }

		/// <summary>Relative position of the insert point on the reference line.</summary>
		double InsertPointOnRefLine { get; set; }

		bool MirrorY { get; }

		bool MirrorZ { get; }

		double DirVectX { get; set; }

		double DirVectY { get; set; }

		double DirVectZ { get; set; }

		double LCSYVectX { get; set; }

		double LCSYVectY { get; set; }

		double LCSYVectZ { get; set; }

		double LCSZVectX { get; set; }

		double LCSZVectY { get; set; }

		double LCSZVectZ { get; set; }

		double AngleAlpha { get; }

		double AngleBeta { get; }

		double EccentricityBeginX { get; }

		double EccentricityBeginY { get; }

		double EccentricityBeginZ { get; }

		double RigidLinkX { get; }

		double RigidLinkY { get; }

		double RigidLinkZ { get; }

		double NetLength { get; }

		double NetLengthOffsetEnd { get; }

		double RotationRx { get; }

		/// <summary>What the member's location is related to.</summary>
		MemberRelatedTo LocRelatedTo { get; }

		/// <summary>Cross-section the member is made of.</summary>
		ICrossSection BaseCrossSection { get; }

		/// <summary>Label given to the member's plate.</summary>
		string Label { get; }
	}
}
