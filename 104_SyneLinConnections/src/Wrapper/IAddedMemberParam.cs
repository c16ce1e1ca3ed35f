using PrideZa.ConnectionBasicTypes;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.GeometricItems;
using System.Collections.Generic;

namespace SyneLin.Connections.Wrapper
{
	/// <summary>
	/// The script-facing view of these parameters (implemented by AddedMemberParamWrp and MemberAddedMemberWrp and SolidParamWrp). The command
	/// reads its own IAddedMemberParam (namespace SyneLin.Connections), of another version.
	/// </summary>
	public interface IAddedMemberParam
	{
		int OperationId { get; set; }
		string Name { get; set; }
		bool IsActive { get; set; }
		string OriginalModelId { get; set; }
		string CrossSectionType { get; set; }
		double AngleAlpha { get; set; }
		double AngleBeta { get; set; }
		double InsertPtX { get; set; }
		double InsertPtY { get; set; }
		double InsertPtZ { get; set; }
		double EccentricityBeginX { get; set; }
		double EccentricityBeginY { get; set; }
		double EccentricityBeginZ { get; set; }
		double Length { get; set; }
		double RotationRx { get; set; }
		bool MirrorZ { get; set; }
		bool MirrorY { get; set; }
		MemberRelatedTo LocRelatedTo { get; set; }
		int AddedMemberPlateIndex { get; set; }
		double AddedMemberLen1 { get; set; }
		double AddedMemberLen2 { get; set; }
		IConnectedBeam LocMember { get; }
		IConnectionPart LocPlate { get; }
		ConnectionPartType LocType { get; set; }
		PositionCode LocLocation { get; set; }
		int PlateEdgeInx { get; set; }
		double LocXposition { get; set; }
		double LocYposition { get; set; }
		double LocPitch { get; set; }
		double LocRotation { get; set; }
		AddedMemberType AddedMemberType { get; set; }
		IWeldDataParam Weld { get; }
		Region CustomGeometry { get; set; }
		IEnumerable<double> CoordSystem { get; set; }
		DefineBy DefineBy { get; set; }
		PlacementDefinitionType PlacementDefinition { get; set; }
		double DirVectX { get; set; }
		double DirVectY { get; set; }
		double DirVectZ { get; set; }
		double InsertPointOnRefLine { get; set; }
		double LCSYVectX { get; set; }
		double LCSYVectY { get; set; }
		double LCSYVectZ { get; set; }
		double LCSZVectX { get; set; }
		double LCSZVectY { get; set; }
		double LCSZVectZ { get; set; }
	}
}
