/*
 * Static geometry helpers that shape a connected beam's drawn reference line and its start point
 * by where the connection lies on the line. At position 0.5 the line is split around the middle.
 * Below 0.5 the start is moved to a point eps along the beam LCS X axis; above it, the end is
 * moved eps back from the last polyline point. GetQuadrant classifies a point by the signs of X
 * and Z.
 */
using GALVENO;
using GALVENO.BasicTypes;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using System.Collections.Generic;

namespace SyneLin.ConnectionPresenter
{
	public static class PresenterOperations
	{
		public static IPoint3D BeamModelReferenceLineStart(IConnectedBeam beam)
		{
			double eps = 0.1;
			IList<IPoint3D> pnts = GeomOperation.GetPolylinePoints(beam.ReferenceLine);
			IPoint3D retVal = null;

			// A mid-line connection uses the connection point directly.
			if (beam.PositionOnRefLine.IsEqual(0.5))
			{
				retVal = new Point3D(beam.ConnectionPoint);
			}
			else
			{
				Matrix44 matrix = beam.LCS as Matrix44;

				if (beam.PositionOnRefLine < 0.5)
				{
					IPoint3D ptEps = new Point3D(eps, 0, 0);
					// Maps the local point (0.1, 0, 0) into global coordinates, i.e. 0.1 along the
					// LCS X axis from its origin.
					retVal = matrix.TransformToGCS(ptEps);

				}
				else
				{
					IPoint3D ptEps = new Point3D(-eps, 0, 0);
					ptEps = matrix.TransformToGCS(ptEps);
					// Subtracting the origin leaves only the -eps offset as a global vector, which
					// is then applied to the line's last point.
					Vector3D ptEpsShift = GeomOperation.Subtract(ptEps, matrix.Origin);
					retVal = GeomOperation.Add(pnts[pnts.Count - 1], ptEpsShift);
				}
			}

			return retVal;
		}

		public static IList<IPolyLine3D> BeamModelReferenceLine(IConnectedBeam beam)
		{
			IList<IPolyLine3D> retVal = new List<IPolyLine3D>();
			double eps = 0.15;

			// For a mid-line connection two copies are returned: one ending at 30% of the line,
			// one starting at 70%, leaving the middle 40% undrawn.
			if (beam.PositionOnRefLine.IsEqual(0.5))
			{
				IPolyLine3D polyLine = new PolyLine3D(beam.ReferenceLine);
				IPolyLine3D polyLineBot = new PolyLine3D(beam.ReferenceLine);

				IPoint3D secondPoint = GeomOperation.GetPointOnPolyLine(polyLine, 0.3);
				IPoint3D fromPoint = GeomOperation.GetPointOnPolyLine(polyLineBot, 0.7);
				polyLine[polyLine.Count - 1].EndPoint = secondPoint;
				polyLineBot[0].StartPoint = fromPoint;
				retVal.Add(polyLine);
				retVal.Add(polyLineBot);
			}
			else
			{
				if (beam.Stub != null)
				{
					// With a stub, eps becomes the length of the stub's first reference segment
					// instead of 0.15.
					eps = GeomOperation.GetLength((beam.Stub as IConnectedBeam).ReferenceLine[0]);
				}

				IPolyLine3D polyLine = new PolyLine3D(beam.ReferenceLine);
				retVal.Add(polyLine);
				Matrix44 matrix = beam.LCS as Matrix44;
				IList<IPoint3D> pnts = GeomOperation.GetPolylinePoints(beam.ReferenceLine);

				if (beam.PositionOnRefLine < 0.5)
				{
					IPoint3D ptEps = new Point3D(eps, 0, 0);
					ptEps = matrix.TransformToGCS(ptEps);
					// The first segment now starts eps along the LCS X axis from the LCS origin.
					polyLine[0].StartPoint = ptEps;

				}
				else
				{
					IPoint3D ptEps = new Point3D(-eps, 0, 0);
					ptEps = matrix.TransformToGCS(ptEps);
					Vector3D ptEpsShift = GeomOperation.Subtract(ptEps, matrix.Origin);
					ptEps = GeomOperation.Add(pnts[pnts.Count - 1], ptEpsShift);
					polyLine[polyLine.Count - 1].EndPoint = ptEps;
				}
			}

			return retVal;
		}

		public static int GetQuadrant(IPoint3D pt)
		{
			// Zero counts as positive, so (0, y, -1) falls in quadrant 4 and (-1, y, 0) in
			// quadrant 2.
			bool _x = pt.X >= 0; // between left and right
			bool _z = pt.Z >= 0; // between up and down

			if (_x && _z) return 1;
			if (!_x && _z) return 2;
			if (!_x && !_z) return 3;

			return 4; // (_x && !_z)
		}
	}
}
