/*
 * Mirrors or rotates beam contour polylines and tests whether two contours are made of the same
 * curves. TransformPolyLines builds one WPF Matrix from either a direction flag string or a double
 * angle and applies it to every curve. MatchesPolyLinePairs looks for each curve of the first
 * contour in the second, within a 0.0001 coordinate tolerance, then checks that no curve of the
 * second contour is left unmatched.
 */
namespace SyneLin.Connections.Topology
{
  using System.Windows.Media;
  using PrideZa.ConnectionBasicTypes;
  using GALVENO.Geometry2D;
  using System;
  using System.Collections.Generic;
  using System.Linq;

  public partial class ConTypologyFactory
  {
    private IPolyLine2D[] TransformPolyLines(IPolyLine2D[] curves, object directionOrAngle)
    {
      Matrix mat = Matrix.Identity;
      int cnt = curves.Length;
      var transCurves = new IPolyLine2D[cnt];

      if (directionOrAngle is string strDir)
      {
        if (strDir.Equals(DirectionFlag.DirX))
        {
          // DirX negates Y, mirroring across the X axis: (2, 3) maps to (2, -3).
          mat = Matrix.Multiply(mat, new Matrix(1, 0, 0, -1, 0, 0));
        }
        else if (strDir.Equals(DirectionFlag.DirY))
        {
          // DirY negates X instead: (2, 3) maps to (-2, 3).
          mat = Matrix.Multiply(mat, new Matrix(-1, 0, 0, 1, 0, 0));
        }
        else
        {
          throw new InvalidOperationException();
        }
      }
      else if (directionOrAngle is double)
      {
        var angle = (double)directionOrAngle;
        // Matrix.Rotate takes degrees, so an angle of 90 turns (1, 0) into (0, 1).
        mat.Rotate(angle);
      }
      else
      {
        throw new InvalidOperationException();
      }

      for (int i = 0; i < cnt; i++)
      {
        // Each curve is expected to be a PolyLine2D for the transform to apply.
        PolyLine2D p = curves[i] as PolyLine2D;
        p = p.Transform(mat);
        transCurves[i] = p;
      }

      return transCurves;
    }

    private bool MatchesPolyLinePairs(IPolyLine2D[] beamContour1, IPolyLine2D[] beamContour2)
    {
      // Arrays of different lengths, or two empty arrays, count as no match.
      if (beamContour1.Length != beamContour2.Length || beamContour1.Length == 0)
        return false;

      List<IPolyLine2D> list = new List<IPolyLine2D>();
      for (int i = 0; i < beamContour1.Length; i++)
      {
        // left
        var leftCurve = beamContour2.FirstOrDefault(curve => {
          // A curve left of the Y axis matches only when its start and its end each agree with
          // beamContour1[i] within 0.0001, so a reversed curve does not match.
          if (curve.StartPoint.X < 0 && curve.EndPoint.X < 0
            && (Math.Abs(curve.StartPoint.X - beamContour1[i].StartPoint.X) < 0.0001
            && Math.Abs(curve.StartPoint.Y - beamContour1[i].StartPoint.Y) < 0.0001) &&
            (Math.Abs(curve.EndPoint.X - beamContour1[i].EndPoint.X) < 0.0001
            && Math.Abs(curve.EndPoint.Y - beamContour1[i].EndPoint.Y) < 0.0001))
          {
            return true;
          }

          return false;
        });

        // right

        var rightCurve = beamContour2.FirstOrDefault(curve => {
          if (curve.StartPoint.X > 0 && curve.EndPoint.X > 0
            && (Math.Abs(beamContour1[i].StartPoint.X - curve.StartPoint.X) < 0.0001
            && Math.Abs(beamContour1[i].StartPoint.Y - curve.StartPoint.Y) < 0.0001) &&
            (Math.Abs(beamContour1[i].EndPoint.X - curve.EndPoint.X) < 0.0001
            && Math.Abs(beamContour1[i].EndPoint.Y - curve.EndPoint.Y) < 0.0001)
            )
          {
            return true;
          }

          return false;
        });

        // A curve touching or crossing X = 0 fails both side tests and is never added to list.
        if (leftCurve != null || rightCurve != null)
        {
          list.Add((leftCurve != null) ? leftCurve : rightCurve);
        }
      }

      // Except is a set difference, so any curve of beamContour2 that was not matched makes the
      // result false.
      var except = beamContour2.Except(list);
      if (except.Any())
      {
        return false;
      }

      return true;
    }
  }
}
