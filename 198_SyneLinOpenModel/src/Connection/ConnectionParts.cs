using System.Collections.Generic;
using SyneLin.OpenModel.Geometry3D;

namespace SyneLin.OpenModel.Connection
{
	/// <summary>
	/// How a beam is cut by another item.
	/// </summary>
	public enum CutMethod
	{
		ByPlane,
	}

	/// <summary>
	/// Which side of the cutting plane is removed.
	/// </summary>
	public enum CutOrientation
	{
		Minus,
	}

	/// <summary>
	/// Which face of the cutting item the cutting plane lies on.
	/// </summary>
	public enum DistanceComparison
	{
		Inside,
	}

	/// <summary>
	/// Kind of a weld.
	/// </summary>
	public enum WeldType
	{
		None,
		Manual,
		SingleEdgedWeld,
		DoubleEdgedFullLengthWeld,
	}

	/// <summary>
	/// Where a bolt takes its shear.
	/// </summary>
	public enum BoltShearType
	{
		ShearInThread,
	}

	/// <summary>
	/// Concrete block that anchors are set in; Lenght keeps the spelling the links write.
	/// </summary>
	public class ConcreteBlock
	{
		/// <summary>
		/// Name of the concrete material.
		/// </summary>
		public string Material { get; set; }

		public double Lenght { get; set; }

		public double Width { get; set; }

		public double Height { get; set; }
	}

	/// <summary>
	/// Cut of a beam by a beam or a plate of the connection.
	/// </summary>
	public class CutBeamByBeamData
	{
		public ReferenceElement CuttingObject { get; set; }

		public ReferenceElement ModifiedObject { get; set; }

		public CutMethod Method { get; set; }

		public CutOrientation Orientation { get; set; }

		public DistanceComparison PlaneOnCuttingObject { get; set; }

		public bool IsWeld { get; set; }

		public double WeldThickness { get; set; }

		public WeldType WeldType { get; set; }
	}

	/// <summary>
	/// Bolt assembly: the sizes of a bolt with its nut.
	/// </summary>
	public class BoltAssembly : OpenElementId
	{
		public string Name { get; set; }

		public double Diameter { get; set; }

		public double HeadDiameter { get; set; }

		public double DiagonalHeadDiameter { get; set; }

		public double HeadHeight { get; set; }

		public double Borehole { get; set; }

		public double TensileStressArea { get; set; }

		public double NutThickness { get; set; }

		public ReferenceElement BoltGrade { get; set; }
	}

	/// <summary>
	/// Grid of bolts through connected parts, placed by its origin and axes.
	/// </summary>
	public class BoltGrid : OpenElementId
	{
		public List<ReferenceElement> ConnectedParts { get; set; }

		public double Length { get; set; }

		public ReferenceElement BoltAssembly { get; set; }

		public Point3D Origin { get; set; }

		public Vector3D AxisX { get; set; }

		public Vector3D AxisY { get; set; }

		public Vector3D AxisZ { get; set; }

		public List<Point3D> Positions { get; set; }

		public BoltShearType BoltInteraction { get; set; }
	}

	/// <summary>
	/// Grid of anchors.
	/// </summary>
	public class AnchorGrid : BoltGrid
	{
		public ConcreteBlock ConcreteBlock { get; set; }
	}

	/// <summary>
	/// Bend between two plates of a folded plate.
	/// </summary>
	public class BendData
	{
		public int Plate1Id { get; set; }

		public int Plate2Id { get; set; }

		public double Radius { get; set; }

		public Vector3D EndFaceNormal1 { get; set; }

		public Point3D Point1OfSideBoundary1 { get; set; }

		public Point3D Point2OfSideBoundary1 { get; set; }

		public Point3D Point1OfSideBoundary2 { get; set; }

		public Point3D Point2OfSideBoundary2 { get; set; }
	}

	/// <summary>
	/// Plates joined by bends.
	/// </summary>
	public class FoldedPlateData : OpenElementId
	{
		public List<BendData> Bends { get; set; }

		public List<PlateData> Plates { get; set; }
	}

	/// <summary>
	/// Weld between connected parts, from its start to its end point.
	/// </summary>
	public class WeldData : OpenElementId
	{
		public List<string> ConnectedPartIds { get; set; }

		public Point3D Start { get; set; }

		public Point3D End { get; set; }

		public double Thickness { get; set; }

		public WeldType WeldType { get; set; }
	}
}
