// Stands in for the model objects of the outside steel-detailing host (AdvanceSteel, namespace
// Autodesk.AdvanceSteel.Modelling): beams with their features (shortenings, contour notches),
// plates and folded plates, bolt and anchor patterns, welds, isolated footings. Lengths in
// millimetres, as the host gives them.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.ConstructionTypes;
using Autodesk.AdvanceSteel.Geometry;
using Autodesk.AdvanceSteel.Modeler.BodyContext;

namespace Autodesk.AdvanceSteel.Modelling
{
	/// <summary>A beam: its system line from start to end, profile, material and features.</summary>
	public abstract class Beam : AtomicElement
	{
		public enum eEnd
		{
			kUnknown = 0,
			kStart = 1,
			kBegin = 1,
			kEnd = 2,
		}

		/// <summary>Where the system line lies on the profile.</summary>
		public enum eRefAxis
		{
			kMidMid,
			kUpperLeft,
			kUpperMid,
			kUpperRight,
			kMidLeft,
			kMidRight,
			kLowerLeft,
			kLowerMid,
			kLowerRight,
		}

		protected Beam(string profName, Point3d start, Point3d end, Vector3d vecOrientation)
		{
			ProfName = profName;
			Start = start;
			End = end;
			var x = (end - start).Normalize();
			var z = vecOrientation != null && vecOrientation.GetLength() > 0 ? new Vector3d(vecOrientation.x, vecOrientation.y, vecOrientation.z).Normalize() : new Vector3d(0, 0, 1);
			if (x.GetLength() == 0)
			{
				x = new Vector3d(1, 0, 0);
			}

			var y = z.CrossProduct(x).Normalize();
			if (y.GetLength() == 0)
			{
				y = new Vector3d(0, 1, 0);
			}

			z = x.CrossProduct(y).Normalize();
			CS = new Matrix3d(new Point3d(start.x, start.y, start.z), x, y, z);
		}

		internal Point3d Start { get; set; }

		internal Point3d End { get; set; }

		public string ProfName { get; set; }

		public string Material { get; set; }

		/// <summary>Offsets of the system line (y, z of the profile).</summary>
		public Vector2d Offsets { get; set; } = new Vector2d();

		/// <summary>Rotation of the profile about the system line.</summary>
		public double Angle { get; set; }

		public eRefAxis RefAxis { get; set; } = eRefAxis.kMidMid;

		public bool IsCrossSectionMirrored { get; set; }

		public Point3d GetPointAtStart() => new Point3d(Start.x, Start.y, Start.z);

		public Point3d GetPointAtEnd() => new Point3d(End.x, End.y, End.z);

		public double GetLength() => Start.DistanceTo(End);

		/// <summary>The beam's features (shortenings, notches).</summary>
		public List<ObjectId> Features { get; } = new List<ObjectId>();

		public ObjectId[] GetFeatures(bool includeAll) => Features.ToArray();

		/// <summary>Puts a feature on the beam (and in the database).</summary>
		public T AddFeature<T>(T feature) where T : FilerObject
		{
			if (feature.Handle == null)
			{
				DatabaseManager.Add(feature);
			}

			Features.Add(feature.GetObjectId());
			return feature;
		}

		protected override eObjectType[] Kinds => new[] { eObjectType.kBeam };
	}

	public class StraightBeam : Beam
	{
		public StraightBeam(string profName, Point3d start, Point3d end, Vector3d vecOrientation) : base(profName, start, end, vecOrientation)
		{
		}

		public override eObjectType Type() => eObjectType.kStraightBeam;
	}

	/// <summary>A flat part: its contour lies in the xy plane of its coordinate system.</summary>
	public abstract class PlateBase : AtomicElement
	{
		public double Thickness { get; set; }

		/// <summary>Where the plate's body lies against its plane (0 to 1 of the thickness).</summary>
		public double Portioning { get; set; }

		public bool TopIsZPositive { get; set; } = true;

		public string Material { get; set; }

		/// <summary>The contour in the plate's own coordinates (z = 0).</summary>
		public Polyline3d Contour { get; set; } = new Polyline3d();

		public Vector3d Normal => new Vector3d(CS.ZAxis.x, CS.ZAxis.y, CS.ZAxis.z);

		/// <summary>The outer contour in the coordinates of the given system.</summary>
		public Polyline3d GetOuterContour(Matrix3d cs, bool b1, bool b2, eBodyContext context = eBodyContext.kOriginal)
		{
			if (Contour.IsCircle)
			{
				var info = Contour.VertexInformation[0];
				return Polyline3d.Circle(cs.ToLocal(CS.ToGlobal(info.Center)), info.Radius);
			}

			return new Polyline3d(Contour.Vertices.Select(v => cs.ToLocal(CS.ToGlobal(v))));
		}

		/// <summary>The contour of the plate's base (its plane) in model coordinates.</summary>
		public void GetBaseContourPolygon(int index, out Polyline3d polygon)
		{
			polygon = new Polyline3d(Contour.Vertices.Select(v => CS.ToGlobal(v)));
		}
	}

	public class Plate : PlateBase
	{
		public Plate() { }

		/// <summary>A rectangular plate centred at the origin of its system.</summary>
		public Plate(Matrix3d cs, double length, double width, double thickness)
		{
			CS = cs;
			Thickness = thickness;
			Contour = new Polyline3d(new[]
			{
				new Point3d(-length / 2, -width / 2, 0), new Point3d(length / 2, -width / 2, 0),
				new Point3d(length / 2, width / 2, 0), new Point3d(-length / 2, width / 2, 0),
			});
		}

		/// <summary>A plate on the polygon (model coordinates): its system at the first vertex, x along the first side, z the polygon's normal.</summary>
		public static Plate Create(Polyline3d polygon)
		{
			var v = polygon.Vertices;
			var origin = v[0];
			var x = (v[1] - v[0]).Normalize();
			Vector3d normal = new Vector3d();
			for (int i = 0; i < v.Length; i++)
			{
				var a = v[i] - origin;
				var b = v[(i + 1) % v.Length] - origin;
				var c = a.CrossProduct(b);
				normal = new Vector3d(normal.x + c.x, normal.y + c.y, normal.z + c.z);
			}

			var z = normal.Normalize();
			var y = z.CrossProduct(x).Normalize();
			var plate = new Plate { CS = new Matrix3d(origin, x, y, z), Thickness = 0 };
			plate.Contour = new Polyline3d(v.Select(p => plate.CS.ToLocal(p)));
			return plate;
		}

		public override eObjectType Type() => eObjectType.kPlate;

		protected override eObjectType[] Kinds => new[] { eObjectType.kAnyPlate };
	}

	/// <summary>One flat piece of a folded plate.</summary>
	public class PlateFold : PlateBase
	{
		public override eObjectType Type() => eObjectType.kPlateFold;

		protected override eObjectType[] Kinds => new[] { eObjectType.kAnyPlate };
	}

	/// <summary>The bend between two pieces of a folded plate.</summary>
	public class PlateFoldRelation : FilerObject
	{
		public PlateFold DriverPlate { get; set; }

		public PlateFold DrivenPlate { get; set; }

		public double Radius { get; set; }

		/// <summary>The angle between the pieces.</summary>
		public double Angle { get; set; }

		public Extents GeomExtents { get; set; } = new Extents();

		public override eObjectType Type() => eObjectType.kUnknown;
	}

	public class FoldedPlate : AtomicElement
	{
		public List<PlateFold> Folds { get; } = new List<PlateFold>();

		public List<PlateFoldRelation> FoldRelations { get; } = new List<PlateFoldRelation>();

		public PlateFold[] GetAllFolds() => Folds.ToArray();

		public PlateFoldRelation[] GetAllFoldRelations() => FoldRelations.ToArray();

		public override eObjectType Type() => eObjectType.kFolded_Plate;

		protected override eObjectType[] Kinds => new[] { eObjectType.kFoldedPlate, eObjectType.kAnyPlate };
	}

	/// <summary>A pattern of bolts: the bolt set, its grid (midpoints in model coordinates) and the parts it connects.</summary>
	public abstract class BoltPattern : AtomicElement
	{
		public string Material { get; set; }

		/// <summary>The bolt set's name (standard).</summary>
		public string ScrewBoltType { get; set; }

		public double ScrewDiameter { get; set; }

		public double ScrewLength { get; set; }

		public double BoltHeadDiameter { get; set; }

		public double BoltHeadHeight { get; set; }

		public double MaxTopDiameter { get; set; }

		public double NutHeight { get; set; }

		public double HoleTolerance { get; set; }

		/// <summary>The bolts' midpoints in the pattern's coordinates (z = 0).</summary>
		public List<Point3d> LocalMidpoints { get; } = new List<Point3d>();

		public void GetMidpoints(out Point3d[] points)
		{
			points = LocalMidpoints.Select(p => CS.ToGlobal(p)).ToArray();
		}
	}

	public class ScrewBoltPattern : BoltPattern
	{
		public override eObjectType Type() => eObjectType.kScrewBoltPattern;
	}

	public class FinitRectScrewBoltPattern : ScrewBoltPattern
	{
		public override eObjectType Type() => eObjectType.kFinitRectScrewBoltPattern;
	}

	public class InfinitRectScrewBoltPattern : ScrewBoltPattern
	{
		public override eObjectType Type() => eObjectType.kInfinitRectScrewBoltPattern;
	}

	public class InfinitMidScrewBoltPattern : ScrewBoltPattern
	{
		public override eObjectType Type() => eObjectType.kInfinitMidScrewBoltPattern;
	}

	public class CircleScrewBoltPattern : ScrewBoltPattern
	{
		public override eObjectType Type() => eObjectType.kCircleScrewBoltPattern;
	}

	/// <summary>A bolt grid of the newer connection tools.</summary>
	public class BoltGridPattern : BoltPattern
	{
		public override eObjectType Type() => eObjectType.kBoltGridPattern;
	}

	public class AnchorPattern : BoltPattern
	{
		public override eObjectType Type() => eObjectType.kAnchorPattern;
	}

	/// <summary>The weld kinds and seam ends of the host.</summary>
	public abstract class WeldPattern : AtomicElement
	{
		public enum eSeamPosition
		{
			kAtStart,
			kAtEnd,
		}

		public enum eWeldType
		{
			knone,
			kfillet,
			kSquare,
			kV,
			kVGroove,
			kU,
			kUGroove,
			kJ,
			kJGroove,
			kTypeII,
			kTypeV,
			kTypeVI,
			kDoubleBevel,
			kDoubleGroove,
			kDoubleJ,
			kDoubleV,
			kDoubleU,
		}

		public double Thickness { get; set; }

		public eWeldType WeldTypeAtStart { get; set; } = eWeldType.kfillet;

		public eWeldType WeldTypeAtEnd { get; set; } = eWeldType.knone;

		public eWeldType GetWeldType(eSeamPosition position) => position == eSeamPosition.kAtStart ? WeldTypeAtStart : WeldTypeAtEnd;
	}

	/// <summary>A weld at a point (its system's origin).</summary>
	public class WeldPoint : WeldPattern
	{
		public override eObjectType Type() => eObjectType.kWeldPoint;

		protected override eObjectType[] Kinds => new[] { eObjectType.kWeld };
	}

	/// <summary>A weld seam along the parts it joins.</summary>
	public class WeldSeam : WeldPattern
	{
		public override eObjectType Type() => eObjectType.kWeldSeam;

		protected override eObjectType[] Kinds => new[] { eObjectType.kWeld };
	}

	/// <summary>A shortening of a beam end by the plane of its system (x, y span the plane).</summary>
	public class BeamShortening : ActiveConstructionElement
	{
		public Beam.eEnd End { get; set; }

		public override eObjectType Type() => eObjectType.kBeamShortening;
	}

	/// <summary>A notch of a beam by a contour (in model coordinates) between two clip depths.</summary>
	public class BeamMultiContourNotch : ActiveConstructionElement
	{
		public Polyline3d Polygon { get; set; } = new Polyline3d();

		public double LowerClip { get; set; }

		public double UpperClip { get; set; }

		public Polyline3d GetPolygon() => new Polyline3d(Polygon.Vertices);

		public double GetLowerClip() => LowerClip;

		public double GetUpperClip() => UpperClip;

		public override eObjectType Type() => eObjectType.kBeamMultiContourNotch;
	}

	/// <summary>A notch of a beam end by the profiles of a recipe.</summary>
	public class BeamNotchEx : ActiveConstructionElement
	{
		public NotchRecipe Recipe { get; set; } = new NotchRecipe();

		public override eObjectType Type() => eObjectType.kBeamNotchEx;
	}

	public class NotchRecipe
	{
		public string[] Profiles { get; set; } = new string[0];
	}

	/// <summary>A concrete isolated footing.</summary>
	public class FootingIsolated : ActiveConstructionElement
	{
		public string Material { get; set; }

		public double Thickness { get; set; }

		public double Length { get; set; }

		public double Width { get; set; }

		public override eObjectType Type() => eObjectType.kFootingIsolated;
	}
}
