using System.Windows.Media.Media3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;

namespace SyneLin.Connections
{
	/// <summary>
	/// The properties of a member (segment) as its parameter gives them: name and ids,
	/// cross-section and material, placement (by the insert point, by direction and local axes, or
	/// by angles), eccentricities and rigid links at its ends, length, rotation, mirroring, end
	/// support and alignment to a plate of another member. The members are those the three
	/// implementations (CreateSegmentParamWrp, AddedParamWrapperJoint, ConnectionPartAdapter) share.
	/// </summary>
	public interface IBeamProperties
	{
		string Name { get; set; }

		int OperationId { get; set; }

		bool IsActive { get; }

		string OriginalModelId { get; set; }

		string CrossSectionType { get; set; }

		double CssWidth { get; set; }

		double CssHeight { get; set; }

		double FlangeThickness { get; set; }

		double WebThickness { get; set; }

		string MaterialName { get; set; }

		double InsertPointOnRefLine { get; set; }

		double RigidLinkX { get; set; }

		double RigidLinkY { get; set; }

		double RigidLinkZ { get; set; }

		PlacementDefinitionType PlacementDefinition { get; set; }

		double DirVectX { get; set; }

		double DirVectY { get; set; }

		double DirVectZ { get; set; }

		double LCSYVectX { get; set; }

		double LCSYVectY { get; set; }

		double LCSYVectZ { get; set; }

		double LCSZVectX { get; set; }

		double LCSZVectY { get; set; }

		double LCSZVectZ { get; set; }

		double AngleAlpha { get; set; }

		double AngleBeta { get; set; }

		double EccentricityBeginX { get; set; }

		double EccentricityBeginY { get; set; }

		double EccentricityBeginZ { get; set; }

		double EccentricityEndX { get; set; }

		double EccentricityEndY { get; set; }

		double EccentricityEndZ { get; set; }

		double Length { get; set; }

		double RotationRx { get; set; }

		int SupportCode { get; set; }

		BeamSegmentEndFlags SegmentEndBehavior { get; set; }

		double TheoreticalLengthY { get; set; }

		double TheoreticalLengthZ { get; set; }

		bool MirrorY { get; set; }

		bool MirrorZ { get; set; }

		double ForceAbsPosition { get; set; }

		ForcesIn ForceIn { get; set; }

		AlignmentType Alignment { get; }

		int AlignedPlateIndex { get; }

		PlateIndexOfMember AlignedToPlate { get; }

		PlateSideCode AlignedPlateSide { get; }

		PlateSideCode AlignedToPlateSide { get; }

		/// <summary>The member's direction (from DirVectX/Y/Z).</summary>
		Vector3D GetDirVector();
	}
}
