/*
 * Builds one four-cornered connection plate for a connected beam from a cross-section centerline
 * segment, and turns plate part types into display names. BuildConnectionPlates sets each corner
 * in the beam's local coordinates, maps it through the given matrix, and from the corners derives
 * the plate's placement and closed outline. It adds the results to the caller's uncoiled-segment
 * list, to the beam's supported edges and, optionally, to a per-segment plate dictionary that the
 * caller owns. The naming helpers clear a modifier bit and map the part type to a resource string,
 * with or without the plate's sequence number. Small helpers cast segment types, pick edge
 * behaviour from a support bit code and read a beam's line toward the connection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Media.Media3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using GALVENO.StructModel.Libraries.CrossSection;
using Point3D = System.Windows.Media.Media3D.Point3D;
using Vector3D = System.Windows.Media.Media3D.Vector3D;

namespace SyneLin.Connections.Commands
{
	public static partial class ConnectedBeamTools
	{
		/// <summary>
		/// A bit that both name lookups clear before their switch, so a type with this bit set gets
		/// the same name as its base type; for example, Web with 4096 set still returns the web
		/// name.
		/// </summary>
		private const int PartTypeModifierFlag = 4096;

		/// <summary>
		/// The plate lies between the centerline segment (y_begin, z_begin)-(y_end, z_end) at local
		/// x = 0 and a parallel edge dimahleWidth away along local x, and all four corners pass
		/// through matrix.
		/// </summary>
		private static void BuildConnectionPlates(IBeamProperties props, IConnectedBeam conBeam, IMaterial material, Matrix44 matrix, double dimahleWidth, bool isWeldedLeft, bool isWeldedRight, Dictionary<ICssCenterLineSegment, Plates> connectedBeamsPlates, IList<IUncoiledSegment> uncoiledSegments, ICssCenterLineSegment lineSegment, double y_begin, double z_begin, double y_end, double z_end, int extendSegmentInProcent, bool reverse)
		{
			// num picks the side the plate grows toward: +x by default, -x when RotationAngle
			// equals 1.0 within 1e-10; with dimahleWidth 20 the far corners sit at x = 20 or x =
			// -20.
			double num = 1.0;
			if (Tolerance.IsEqual(props.RotationAngle, 1.0, 1E-10))
			{
				num = -1.0;
			}
			IPlate plate = conBeam.CreatePlate();
			plate.Type = ConnectedBeamTools.Convert(lineSegment.SegmentType);
			plate.Material = material;
			// Segment thickness may carry a sign, so only its magnitude is stored on the plate.
			plate.Thickness = Math.Abs(lineSegment.Thickness);
			Point3D point3D = default(Point3D);
			Point3D points = default(Point3D);
			Point3D point3D2 = default(Point3D);
			Point3D point3D3 = default(Point3D);
			IPoint3D iPoint3D;
			IPoint3D iPoint3D2;
			IPoint3D iPoint3D3;
			IPoint3D iPoint3D4;
			// In both branches iPoint3D and iPoint3D4 are the corners at x = 0, and iPoint3D2 and
			// iPoint3D3 are the corners at x = num * dimahleWidth; the mirrored branch swaps begin
			// and end among them, so the outline's corner order flips with the side.
			if (num < 0.0)
			{
				ConnectedBeamTools.SetPoint3D(ref point3D2, 0.0, y_begin, z_begin);
				point3D2 = Point3DExtensions.Transform(point3D2, matrix);
				iPoint3D4 = Point3DExtensions.ToPoint3D(ref point3D2);
				ConnectedBeamTools.SetPoint3D(ref point3D3, num * dimahleWidth, y_begin, z_begin);
				point3D3 = Point3DExtensions.Transform(point3D3, matrix);
				iPoint3D3 = Point3DExtensions.ToPoint3D(ref point3D3);
				ConnectedBeamTools.SetPoint3D(ref points, num * dimahleWidth, y_end, z_end);
				points = Point3DExtensions.Transform(points, matrix);
				iPoint3D2 = Point3DExtensions.ToPoint3D(ref points);
				ConnectedBeamTools.SetPoint3D(ref point3D, 0.0, y_end, z_end);
				point3D = Point3DExtensions.Transform(point3D, matrix);
				iPoint3D = Point3DExtensions.ToPoint3D(ref point3D);
			}
			else
			{
				ConnectedBeamTools.SetPoint3D(ref point3D, 0.0, y_begin, z_begin);
				point3D = Point3DExtensions.Transform(point3D, matrix);
				iPoint3D = Point3DExtensions.ToPoint3D(ref point3D);
				ConnectedBeamTools.SetPoint3D(ref points, num * dimahleWidth, y_begin, z_begin);
				points = Point3DExtensions.Transform(points, matrix);
				iPoint3D2 = Point3DExtensions.ToPoint3D(ref points);
				ConnectedBeamTools.SetPoint3D(ref point3D3, num * dimahleWidth, y_end, z_end);
				point3D3 = Point3DExtensions.Transform(point3D3, matrix);
				iPoint3D3 = Point3DExtensions.ToPoint3D(ref point3D3);
				ConnectedBeamTools.SetPoint3D(ref point3D2, 0.0, y_end, z_end);
				point3D2 = Point3DExtensions.Transform(point3D2, matrix);
				iPoint3D4 = Point3DExtensions.ToPoint3D(ref point3D2);
			}
			// Midpoint of the two x = 0 corners, that is of the segment itself, used as the plate
			// origin; corners (0,0,0) and (0,0,100) give (0,0,50).
			Point3D point3D4 = new Point3D(0.5 * (iPoint3D4.X + iPoint3D.X), 0.5 * (iPoint3D4.Y + iPoint3D.Y), 0.5 * (iPoint3D4.Z + iPoint3D.Z));
			Vector3D vector3D;
			Vector3D vector3D2;
			// Both branches give the same directions: vector3D runs from segment begin to end, and
			// vector3D2 runs along the transformed local +x axis, since in the mirrored branch the
			// x = 0 corner is subtracted the other way round.
			if (num < 0.0)
			{
				vector3D = point3D - point3D2;
				vector3D2 = point3D - points;
			}
			else
			{
				vector3D = point3D2 - point3D;
				vector3D2 = points - point3D;
			}
			// num2 keeps the value Normalize returns for the begin-to-end vector, and is handed to
			// UncoiledSegment together with the edges.
			double num2 = VectorExtensions.Normalize(ref vector3D);
			Vector3DExtensions.Normalize(ref vector3D);
			Vector3DExtensions.Normalize(ref vector3D2);
			// The normal is the cross product of the x direction with the segment direction, so
			// the plate frame has local x across the width, local y along the segment and local z
			// through the thickness.
			Vector3D vector3D3 = Vector3D.CrossProduct(vector3D2, vector3D);
			Vector3DExtensions.Normalize(ref vector3D3);
			GALVENO.Geometry3D.Point3D point3D5 = Point3DExtensions.ToPoint3D(point3D4);
			plate.Position = Matrix44.CreateLocalToWorld(point3D5, Vector3DExtensions.ToVector3D(vector3D2), Vector3DExtensions.ToVector3D(vector3D), Vector3DExtensions.ToVector3D(vector3D3));
			// The outline is a closed loop of four edges; lineSegment3D is always the edge at x =
			// 0, lineSegment3D2 the far edge, and lineSegment3D3 closes from the far edge back to
			// x = 0.
			LineSegment3D lineSegment3D = new LineSegment3D(iPoint3D4, iPoint3D);
			IPolyLine3D polyLine3D = plate.CreateDoublePolyline();
			polyLine3D.Add(lineSegment3D);
			polyLine3D.Add(new LineSegment3D(iPoint3D, iPoint3D2));
			LineSegment3D lineSegment3D2 = new LineSegment3D(iPoint3D2, iPoint3D3);
			polyLine3D.Add(lineSegment3D2);
			LineSegment3D lineSegment3D3 = new LineSegment3D(iPoint3D3, iPoint3D4);
			polyLine3D.Add(lineSegment3D3);
			// UncoiledSegment receives the x = 0 edge, the far edge and the closing edge, but not
			// the edge added second.
			uncoiledSegments.Add(new UncoiledSegment(lineSegment3D, lineSegment3D2, lineSegment3D3, plate, num2, extendSegmentInProcent));
			// A weld on the left marks the x = 0 edge as supported at relative position 0; its
			// line through (0, Width, Height/2) pointing along -y is given without the matrix
			// transform.
			if (isWeldedLeft)
			{
				IList<SupportedEdge> supportedEdges = conBeam.SupportedEdges;
				SupportedEdge supportedEdge = new SupportedEdge();
				supportedEdge.Position = 0.0;
				supportedEdge.Plate = plate;
				supportedEdge.Segment = lineSegment3D;
				supportedEdge.SupportedStraightLine = new StraightLine(new Point3D(0.0, props.Width, props.Height * 0.5), new Vector3D(0.0, -1.0, 0.0));
				supportedEdges.Add(supportedEdge);
			}
			// A weld on the right marks the far edge as supported at relative position 1, with the
			// line's x coordinate set to 1.
			if (isWeldedRight)
			{
				IList<SupportedEdge> supportedEdges2 = conBeam.SupportedEdges;
				SupportedEdge supportedEdge2 = new SupportedEdge();
				supportedEdge2.Position = 1.0;
				supportedEdge2.Plate = plate;
				supportedEdge2.Segment = lineSegment3D2;
				supportedEdge2.SupportedStraightLine = new StraightLine(new Point3D(1.0, props.Width, props.Height * 0.5), new Vector3D(0.0, -1.0, 0.0));
				supportedEdges2.Add(supportedEdge2);
			}
			// Groups plates by the centerline segment they came from: the first plate for a
			// segment creates its Plates entry and returns early, and later plates are appended; a
			// null dictionary skips grouping.
			if (connectedBeamsPlates != null)
			{
				Plates plates;
				if (!connectedBeamsPlates.TryGetValue(lineSegment, out plates))
				{
					plates = new Plates();
					plates.Add(plate);
					connectedBeamsPlates.Add(lineSegment, plates);
					return;
				}
				plates.Add(plate);
			}
		}
		/// <summary>
		/// A plain numeric cast, so it depends on both enums sharing values; enum casts do not
		/// validate, so unmatched values pass through.
		/// </summary>
		public static ConnectionPartType Convert(CenterLineSegmentType lineSegment)
		{
			return (ConnectionPartType)lineSegment;
		}
		/// <summary>
		/// Support code 0 keeps endBehavior; bit 1 marks pos 0 (within 1e-9) as Supported, and bit
		/// 2 marks pos 1 (within 1e-10) as Supported. Any other mix gives AllDirActive, so code 2
		/// at pos 0 or code 3 at pos 0.5 yields AllDirActive, not endBehavior.
		/// </summary>
		public static BeamSegmentEndFlags GetEdgeBehavior(double pos, int supportCode, BeamSegmentEndFlags endBehavior)
		{
			if (supportCode == 0)
			{
				return endBehavior;
			}
			if ((supportCode & 1) == 1 && Tolerance.IsNullZero(pos, 1E-09))
			{
				return BeamSegmentEndFlags.Supported;
			}
			if ((supportCode & 2) == 2 && Tolerance.IsEqual(pos, 1.0, 1E-10))
			{
				return BeamSegmentEndFlags.Supported;
			}
			return BeamSegmentEndFlags.AllDirActive;
		}
		/// <summary>
		/// Full names: LeftFlange and TopFlange share the top name, and RightFlange and
		/// BottomFlange share the bottom name; Undefined and any type not listed give an empty
		/// string.
		/// </summary>
		public static string GetPartTypeName(ConnectionPartType type)
		{
			type &= ~(ConnectionPartType)PartTypeModifierFlag;
			switch (type)
			{
				case ConnectionPartType.Undefined:
				return string.Empty;
				case ConnectionPartType.Web:
				return Resource_Connections.CencterLineSegmentWebName;
				case ConnectionPartType.LeftFlange:
				return Resource_Connections.CencterLineSegmentTopName;
				case ConnectionPartType.WebWithFlanges:
				return Resource_Connections.CencterLineSegmentFullSectionName;
				case ConnectionPartType.RightFlange:
				return Resource_Connections.CencterLineSegmentBottomName;
				case ConnectionPartType.TopLeft:
				return Resource_Connections.CencterLineSegmentTopLeftName;
				case ConnectionPartType.TopRight:
				return Resource_Connections.CencterLineSegmentTopRightName;
				case ConnectionPartType.TopFlange:
				return Resource_Connections.CencterLineSegmentTopName;
				case ConnectionPartType.BottomLeft:
				return Resource_Connections.CencterLineSegmentBottomLeftName;
				case ConnectionPartType.BottomRight:
				return Resource_Connections.CencterLineSegmentBottomRightName;
				case ConnectionPartType.BottomFlange:
				return Resource_Connections.CencterLineSegmentBottomName;
				case ConnectionPartType.SideLeftLeft:
				return Resource_Connections.CencterLineSegmentSideLeftLeftName;
				case ConnectionPartType.SideLeftRight:
				return Resource_Connections.CencterLineSegmentSideLeftRightName;
				case ConnectionPartType.SideRightLeft:
				return Resource_Connections.CencterLineSegmentSideRightLeftName;
				case ConnectionPartType.SideRightRight:
				return Resource_Connections.CencterLineSegmentSideRightRightName;
				case ConnectionPartType.SideLeft:
				return Resource_Connections.CencterLineSegmentSideLeftName;
				case ConnectionPartType.SideRight:
				return Resource_Connections.CencterLineSegmentSideRightName;
				case ConnectionPartType.LipTopLeft:
				return Resource_Connections.CencterLineSegmentLipTopLeftName;
				case ConnectionPartType.LipTopRight:
				return Resource_Connections.CencterLineSegmentLipTopRightName;
				case ConnectionPartType.LipBottomLeft:
				return Resource_Connections.CencterLineSegmentLipBottomLeftName;
				case ConnectionPartType.LipBottomRight:
				return Resource_Connections.CencterLineSegmentLipBottomRightName;
				case ConnectionPartType.Circle:
				return Resource_Connections.CencterLineSegmentCircleName;
			}
			return string.Empty;
		}


		/// <summary>
		/// Returns the type's display name, followed by " | " and the plate name when that name is
		/// not null, empty or whitespace.
		/// </summary>
		public static string GetPlateName(IPlate plate)
		{
			if (string.IsNullOrWhiteSpace(plate.Name))
			{
				return EnumExtensions.ToDisplayName(plate.Type);
			}
			return EnumExtensions.ToDisplayName(plate.Type) + " | " + plate.Name;
		}

		/// <summary>
		/// A sequence number below 1 means none is set, so the bare type name is returned;
		/// otherwise the resource pattern gets the name as argument 0 and the number as argument 1.
		/// </summary>
		public static string GetPartTypeNameWithSequence(IPlate plt)
		{
			if (plt.SequenceNumber < 1)
			{
				return ConnectedBeamTools.GetPartTypeName(plt.Type);
			}
			return string.Format(Resource_Connections.CencterLineSegmentFullNameTypeName, ConnectedBeamTools.GetPartTypeName(plt.Type), plt.SequenceNumber);
		}

		/// <summary>
		/// Same rule as GetPartTypeNameWithSequence, using the short name.
		/// </summary>
		public static string GetPartTypeNameShortWithSequence(IPlate plt)
		{
			if (plt.SequenceNumber < 1)
			{
				return ConnectedBeamTools.GetPartTypeNameShort(plt.Type);
			}
			return string.Format(Resource_Connections.CencterLineSegmentFullNameTypeName, ConnectedBeamTools.GetPartTypeNameShort(plt.Type), plt.SequenceNumber);
		}

		/// <summary>
		/// The short set is smaller than the full one: WebWithFlanges, TopFlange, BottomFlange,
		/// SideLeftRight, SideRightLeft and SideRightRight fall through to an empty string here.
		/// </summary>
		public static string GetPartTypeNameShort(ConnectionPartType type)
		{
			type &= ~(ConnectionPartType)PartTypeModifierFlag;
			switch (type)
			{
				case ConnectionPartType.Undefined:
				return string.Empty;
				case ConnectionPartType.Web:
				return Resource_Connections.CencterLineSegmentWebNameShort;
				case ConnectionPartType.LeftFlange:
				return Resource_Connections.CencterLineSegmentTopNameShort;
				case ConnectionPartType.RightFlange:
				return Resource_Connections.CencterLineSegmentBottomNameShort;
				case ConnectionPartType.TopLeft:
				return Resource_Connections.CencterLineSegmentTopLeftNameShort;
				case ConnectionPartType.TopRight:
				return Resource_Connections.CencterLineSegmentTopRightNameShort;
				case ConnectionPartType.BottomLeft:
				return Resource_Connections.CencterLineSegmentBottomLeftNameShort;
				case ConnectionPartType.BottomRight:
				return Resource_Connections.CencterLineSegmentBottomRightNameShort;
				case ConnectionPartType.SideLeftLeft:
				return Resource_Connections.CencterLineSegmentSideLeftLeftNameShort;
				case ConnectionPartType.SideLeft:
				return Resource_Connections.CencterLineSegmentSideLeftNameShort;
				case ConnectionPartType.SideRight:
				return Resource_Connections.CencterLineSegmentSideRightNameShort;
				case ConnectionPartType.LipTopLeft:
				return Resource_Connections.CencterLineSegmentLipTopLeftNameShort;
				case ConnectionPartType.LipTopRight:
				return Resource_Connections.CencterLineSegmentLipTopRightNameShort;
				case ConnectionPartType.LipBottomLeft:
				return Resource_Connections.CencterLineSegmentLipBottomLeftNameShort;
				case ConnectionPartType.LipBottomRight:
				return Resource_Connections.CencterLineSegmentLipBottomRightNameShort;
				case ConnectionPartType.Circle:
				return Resource_Connections.CencterLineSegmentCircleNameShort;
			}
			return string.Empty;
		}

		/// <summary>
		/// Copies the point and the direction of the beam's line toward the connection as stored,
		/// with no normalization.
		/// </summary>
		public static void GetToConnectionDirection(IConnectedBeam beam, out Point3D outerPoint, out Vector3D toConnectionDir)
		{
			StraightLine toConnectionLine = beam.ToConnectionLine;
			outerPoint = toConnectionLine.Point;
			toConnectionDir = toConnectionLine.Direction;
		}
	}
}
