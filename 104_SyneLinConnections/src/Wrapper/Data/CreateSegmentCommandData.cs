using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.OpenModel.Parameters;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using System;

namespace SyneLin.Connections.Data
{
	/// <summary>
	/// Data of the operation, as stored in the connection (wrapped by CreateSegmentParamWrp).
	/// </summary>
	public class CreateSegmentCommandData : ConnectionCmdData
	{
		public int AlignedPlateIndex { get; set; }
		public PlateSideCode AlignedPlateSide { get; set; }
		public PlateIndexOfMember AlignedToPlate { get; set; }
		public PlateSideCode AlignedToPlateSide { get; set; }
		public AlignmentType Alignment { get; set; }
		public double AngleAlpha { get; set; }
		public double AngleBeta { get; set; }
		public string CrossSectionType { get; set; }
		public double CssHeight { get; set; }
		public double CssWidth { get; set; }
		public double DirVectX { get; set; }
		public double DirVectY { get; set; }
		public double DirVectZ { get; set; }
		public double EccentricityBeginX { get; set; }
		public double EccentricityBeginY { get; set; }
		public double EccentricityBeginZ { get; set; }
		public double EccentricityEndX { get; set; }
		public double EccentricityEndY { get; set; }
		public double EccentricityEndZ { get; set; }
		public double FlangeThickness { get; set; }
		public double ForceAbsPosition { get; set; }
		public ForcesIn ForceIn { get; set; }
		public double InsertPointOnRefLine { get; set; }
		public double LCSYVectX { get; set; }
		public double LCSYVectY { get; set; }
		public double LCSYVectZ { get; set; }
		public double LCSZVectX { get; set; }
		public double LCSZVectY { get; set; }
		public double LCSZVectZ { get; set; }
		public double Length { get; set; }
		public string MaterialName { get; set; }
		public bool MirrorY { get; set; }
		public bool MirrorZ { get; set; }
		public string OriginalModelId { get; set; }
		public PlacementDefinitionType PlacementDefinition { get; set; }
		public double RigidLinkX { get; set; }
		public double RigidLinkY { get; set; }
		public double RigidLinkZ { get; set; }
		public double RotationRx { get; set; }
		public BeamSegmentEndFlags SegmentEndBehavior { get; set; }
		public int SupportCode { get; set; }
		public double TheoreticalLengthY { get; set; }
		public double TheoreticalLengthZ { get; set; }
		public double WebThickness { get; set; }
	}
}
