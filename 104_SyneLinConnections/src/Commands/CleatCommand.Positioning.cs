/*
 * Works out where a cleat plate's coordinate matrix sits in a connection. ComputeCleatMatrix can
 * swap the incoming matrix for a fastener grid's axes, moved to where the grid's X axis meets the
 * plate's plane. PositionCleatOnBeam moves the origin along the matrix Z axis onto a plane cut
 * through the cleat plate's outline. PositionCleatByCode shifts and turns the matrix by the
 * plate's bounding-box size. The nested types pair a beam with two cleat plates and name which
 * face is used.
 */
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Linq;
using System.Windows.Media.Media3D;
using Point3D = System.Windows.Media.Media3D.Point3D;

namespace SyneLin.Connections.Commands
{
	public partial class CleatCommand : ConnectionCommandBase
	{
		#region Get cleat matrices
		private static Matrix44 ComputeCleatMatrix(Matrix44 cleatMatrix, IPlate plate, IConnectionModel connection, ICleatParam cleatParam)
		{
			// Keeps grids whose hash code matches the parameter, then takes the first with a
			// descendant plate parallel to the given plate. The result is null if none qualifies.
			IFastenerGrid grid = connection.FastenerGrids.Where(cbec4358e475c29d769671157c15081f5 =>
				    cbec4358e475c29d769671157c15081f5.GetHashCode() == cleatParam.FastenerGridHashCode)
				    .FirstOrDefault(cbec4358e475c29d769671157c15081f5 =>
					    cbec4358e475c29d769671157c15081f5.GetChildrenRecursive()
						    .Any(part => part.Plate.IsParallelTo(plate, 1.7453292519057202e-05)));

			// With no matching grid, the incoming matrix is returned unchanged.
			if (grid != null)
			{
				IMatrix44 sys = grid.CoordinateSystem;
				StraightLine line = new StraightLine { Point = sys.Origin.ToMediaPoint(), Direction = sys.AxisX.ToMediaVector() };

				Point3D intersection = plate.Plane.IntersectionWithLine(ref line);

				// The grid axes replace the incoming orientation completely, and only the origin
				// moves to the intersection.
				cleatMatrix = new Matrix44(sys);
				cleatMatrix.Translate(intersection.ToIPoint3D());
			}

			return cleatMatrix;
		}

		private static Matrix44 PositionCleatOnBeam(Matrix44 cleatMatrix, Point3D cleatPoint, IConnectedBeam cleatBeam, IPlate cleatPlate, CleatFace cleatFace)
		{
			// Both branches do the same steps; only the plane normal differs: beam X axis for
			// Primary, beam Y axis otherwise.
			if (cleatFace == CleatFace.Primary)
			{
				Plane3D cleatPlane = new Plane3D();
				cleatPlane.Point = cleatPoint;

				cleatPlane.SetNormalAndDirectionX(1d * cleatBeam.CoordinateSystem.AxisX.ToMediaVector());

				Plane3D cleatPlate1Plane = cleatPlane;

				// The outline is cut by the plane. If the piece found there is not a line segment,
				// the method throws instead of guessing a position.
				ILineSegment3D cleatPlateLS1 =
					cleatPlate.Geometry.Region.Outline.IntersectionCurvePlane(cleatPlate1Plane, Tolerance).GetSegmentOnPlane(cleatPlate1Plane)
						as ILineSegment3D;

				if (cleatPlateLS1 == null)
				{
					throw new Exception(LogMessages.MSG_ERR_DEVELOPMENT);
				}

				// The plane is moved onto the start of the outline segment, so the origin is
				// aligned onto the plate's face and not the given point.
				cleatPlate1Plane.Point = cleatPlateLS1.StartPoint.ToMediaPoint();

				Point3D pointOnCleatPlate1 = cleatPlate1Plane.AlignPoint(cleatMatrix.Origin.ToMediaPoint(), cleatMatrix.AxisZ.ToMediaVector());
				cleatMatrix.Translate(pointOnCleatPlate1.ToIPoint3D());
			}
			else
			{
				Plane3D cleatPlane = new Plane3D();
				cleatPlane.Point = cleatPoint;

				cleatPlane.SetNormalAndDirectionX(1d * cleatBeam.CoordinateSystem.AxisY.ToMediaVector());

				Plane3D cleatPlate2Plane = cleatPlane;

				ILineSegment3D cleatPlateLS2 =
					cleatPlate.Geometry.Region.Outline.IntersectionCurvePlane(cleatPlate2Plane, Tolerance).GetSegmentOnPlane(cleatPlate2Plane)
						as ILineSegment3D;

				if (cleatPlateLS2 == null)
				{
					throw new Exception(LogMessages.MSG_ERR_DEVELOPMENT);
				}

				cleatPlate2Plane.Point = cleatPlateLS2.StartPoint.ToMediaPoint();

				Point3D pointOnCleatPlate2 = cleatPlate2Plane.AlignPoint(cleatMatrix.Origin.ToMediaPoint(), cleatMatrix.AxisZ.ToMediaVector());
				cleatMatrix.Translate(pointOnCleatPlate2.ToIPoint3D());
			}

			return cleatMatrix;
		}

		private static Matrix44 PositionCleatByCode(Matrix44 cleatMatrix, IPlate cleatPlate, PositionCode side)
		{
			// Width and height come from the bounding box's X and Y sizes.
			BoundingBox3D bbx = cleatPlate.BoundingBox();

			double width = bbx.SizeX;
			double height = bbx.SizeY;

			if (side == PositionCode.RightSide)
			{
				// The local offset is (0, -height/2, 0); a height of 200 gives (0, -100, 0), which
				// GetMultiplied turns into a global point before translating.
				double x = 0;
				double y = -height / 2;
				IPoint3D origin = Create.Point(x, y, 0);
				origin = cleatMatrix.GetMultiplied(origin);

				cleatMatrix.Translate(origin);

				cleatMatrix.Rotate(Math.PI / 2, cleatMatrix.AxisY);
				cleatMatrix.Rotate(Math.PI, cleatMatrix.AxisZ);
			}
			else
			{
				// The left offset starts at the far width edge, and only the quarter turn about Y
				// is applied.
				double x = width;
				double y = -height / 2;
				IPoint3D origin = Create.Point(x, y, 0);
				origin = cleatMatrix.GetMultiplied(origin);

				cleatMatrix.Translate(origin);

				cleatMatrix.Rotate(Math.PI / 2, cleatMatrix.AxisY);
			}

			return cleatMatrix;
		}
		#endregion

		private sealed class CleatBeamPlates
		{
			public IConnectedBeam CleatBeam { get; set; }

			public CleatPlateLink CleatPlate1 { get; set; }

			public CleatPlateLink CleatPlate2 { get; set; }
		}

		private sealed class CleatPlateLink
		{
			public IPlate CleatPlate { get; set; }

			public IPlate ConnectedToPlate { get; set; }
		}

		/// <summary>
		/// Chooses which beam axis is the cutting plane's normal in PositionCleatOnBeam.
		/// </summary>
		private enum CleatFace
		{
			Primary,
			Secondary
		}
	}
}
