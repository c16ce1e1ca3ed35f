/*
 * Linearly interpolates short-term loss records, which are ordered along a tendon by their point's
 * Position, and resamples such lists at requested positions or tendon points. GetLossesByDx finds
 * or interpolates a single position. Both list resamplers call it once per position and carry the
 * previous result forward when it returns nothing. The obsolete plane-intersection search keeps a
 * static segment cursor, lastStartPointIndex, that all callers share across calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Libraries.Prestress;
namespace GALVENO.Services.Prestress
{
  using GALVENO.Common.Prestress;
  using GALVENO.Geometry2D;
  using GALVENO.Services.Setup.Concrete;

  static class ShortTermLossesOperation
  {
    /// <summary>
    /// Every value, the position, the 3D point and the tendon vector are blended; ElementId comes
    /// from lossesB. Example: Friction -10 and -30 at relativeValue 0.25 give -15. Values outside 0
    /// to 1 extrapolate.
    /// </summary>
    public static IShortTermLosses Interpolation(IShortTermLosses lossesA, IShortTermLosses lossesB, double relativeValue)
    {
      IShortTermLosses shortTermLosses = new ShortTermLosses
      {
        TotalAngleChange = InterpolateValue(lossesA.TotalAngleChange, lossesB.TotalAngleChange, relativeValue),
        Friction = InterpolateValue(lossesA.Friction, lossesB.Friction, relativeValue),
        AnchorageSet = InterpolateValue(lossesA.AnchorageSet, lossesB.AnchorageSet, relativeValue),
        Relaxation = InterpolateValue(lossesA.Relaxation, lossesB.Relaxation, relativeValue),
        DeforStressingBed = InterpolateValue(lossesA.DeforStressingBed, lossesB.DeforStressingBed, relativeValue),
        ChangeTemperature = InterpolateValue(lossesA.ChangeTemperature, lossesB.ChangeTemperature, relativeValue),
        SigmaAfterRelaxation = InterpolateValue(lossesA.SigmaAfterRelaxation, lossesB.SigmaAfterRelaxation, relativeValue),
        SigmaTransfer = InterpolateValue(lossesA.SigmaTransfer, lossesB.SigmaTransfer, relativeValue),
        EpsilonTransfer = InterpolateValue(lossesA.EpsilonTransfer, lossesB.EpsilonTransfer, relativeValue),
        EpsilonRelaxationToBePassed = InterpolateValue(lossesA.EpsilonRelaxationToBePassed, lossesB.EpsilonRelaxationToBePassed, relativeValue),
        SigmaRelaxationToBePassed = InterpolateValue(lossesA.SigmaRelaxationToBePassed, lossesB.SigmaRelaxationToBePassed, relativeValue),
        SigmaRelaxationPassed = InterpolateValue(lossesA.SigmaRelaxationPassed, lossesB.SigmaRelaxationPassed, relativeValue)
      };

      // interpolation of the point
      (shortTermLosses as ShortTermLosses).Point = new TendonPoint3D();
      shortTermLosses.Point.Position = InterpolateValue(lossesA.Point.Position, lossesB.Point.Position, relativeValue);
      // The point moves along the straight chord from A to B by the same fraction, so results lie
      // on that segment.
      Vector3D diff = GeomOperation.Subtract(lossesB.Point.Point, lossesA.Point.Point);
      diff *= relativeValue;
      shortTermLosses.Point.Point = GeomOperation.Add(lossesA.Point.Point, diff);

      // interpolation of the tendon point vector
      diff = (lossesB.Point as TendonPoint3D).Vector - (lossesA.Point as TendonPoint3D).Vector;
      // The tendon vector is blended component-wise in the same way and is not renormalised.
      diff *= relativeValue;
      ((shortTermLosses as ShortTermLosses).Point as TendonPoint3D).Vector = (lossesA.Point as TendonPoint3D).Vector + diff;

      // id of element (the element id is not interpolated
      (shortTermLosses as ShortTermLosses).ElementId = lossesB.ElementId;

      return shortTermLosses;
    }

    /// <summary>
    /// Point is cloned rather than assigned because the resamplers set Position on the copy right
    /// afterwards; to must be a ShortTermLosses.
    /// </summary>
    public static void Copy( IShortTermLosses from, IShortTermLosses to)
    {
      (to as ShortTermLosses).Point = from.Point.Clone() as ITendonPoint3D;
      (to as ShortTermLosses).TotalAngleChange = from.TotalAngleChange;
      (to as ShortTermLosses).Friction = from.Friction;
      (to as ShortTermLosses).AnchorageSet = from.AnchorageSet;
      (to as ShortTermLosses).Relaxation = from.Relaxation;
      (to as ShortTermLosses).DeforStressingBed = from.DeforStressingBed;
      (to as ShortTermLosses).ChangeTemperature = from.ChangeTemperature;
      (to as ShortTermLosses).SigmaAfterRelaxation = from.SigmaAfterRelaxation;
      (to as ShortTermLosses).SigmaTransfer = from.SigmaTransfer;
      (to as ShortTermLosses).EpsilonTransfer = from.EpsilonTransfer;
      (to as ShortTermLosses).EpsilonRelaxationToBePassed = from.EpsilonRelaxationToBePassed;
      (to as ShortTermLosses).SigmaRelaxationToBePassed = from.SigmaRelaxationToBePassed;
      (to as ShortTermLosses).SigmaRelaxationPassed = from.SigmaRelaxationPassed;
      (to as ShortTermLosses).ElementId = from.ElementId;
    }

    /// <summary>
    /// Expects losses sorted by ascending Position. Returns null for a negative dx, an empty list
    /// or a dx past the last Position, each judged within tolerance.
    /// </summary>
    public static IShortTermLosses[] GetLossesByDx(IList<IShortTermLosses> losses, double dx, double tolerance = 1e-6)
    {
      if (dx.IsLesser(0.0, tolerance))
      {
        return null;
      }

      int count = losses.Count;
      if (count < 1)
      {
        return null;
      }

      if (dx.IsGreater(losses[losses.Count - 1].Point.Position, tolerance))
      {
        return null;
      }

      IShortTermLosses lastLosses = losses[0];
      for (int j = 0; j < count; j++)
      {
        IShortTermLosses actLosses = losses[j];
        if (dx.IsEqual(actLosses.Point.Position, tolerance))
        {
          // When the next record has the same 3D point, both records are returned, so a jump in
          // losses at one location keeps the values on both sides.
          if ((j < count - 1) && losses[j + 1].Point.Point.IsEqual(actLosses.Point.Point, tolerance))
          {
            return new IShortTermLosses[] { actLosses, losses[j + 1]};
          }
          return new IShortTermLosses[] { actLosses };
        }

        if (dx.IsLesser(actLosses.Point.Position, tolerance))
        {
          // A dx before the first Position gets the first record unchanged, including its own
          // Position.
          if (j == 0)
          {
            return new IShortTermLosses[] { actLosses };
          }

          // Example: Positions 0, 2 and 6 with dx 3 stop at j=2 and give (3-2)/(6-2)=0.25 between
          // the records at 2 and 6.
          double relativeValue = (dx - lastLosses.Point.Position) / (actLosses.Point.Position - lastLosses.Point.Position);
          return new IShortTermLosses[] { Interpolation(lastLosses, actLosses, relativeValue) };
        }

        lastLosses = actLosses;
      }

      return null;
    }

    /// <summary>
    /// Each dx yields one record, or two at a duplicated point, so the result can be longer than
    /// dxs.
    /// </summary>
    public static IList<IShortTermLosses> GetLossesByDxs(IList<IShortTermLosses> losses, IList<double> dxs)
    {
      IList<IShortTermLosses> newLosses = new List<IShortTermLosses>();

      IShortTermLosses actLosses;
      if (!losses.Any())
      {
        actLosses = new ShortTermLosses();
      }
      else 
      {
        actLosses = losses[0];
      }

      foreach (double actdx in dxs)
      {
        IShortTermLosses[] interpolatedLosses = GetLossesByDx(losses, actdx);
        
        // The most recent result (the first loss at the start, or an empty record when losses is
        // empty) is copied with only its Position moved, so its losses and 3D point carry forward.
        if (interpolatedLosses == null || interpolatedLosses.Length < 1)
        {
          ShortTermLosses lastLosses = new ShortTermLosses();
          Copy(actLosses, lastLosses);
          lastLosses.Point.Position = actdx;
          interpolatedLosses = new IShortTermLosses[] { lastLosses };
        }

        for (int i = 0; i < interpolatedLosses.Length; i++)
        {
          newLosses.Add(interpolatedLosses[i]);
        }

        // The last record returned feeds the next fallback, so a run of positions past the end
        // repeats the final values.
        actLosses = interpolatedLosses[interpolatedLosses.Length - 1];
      }

      return newLosses;
    }

    /// <summary>
    /// Works like GetLossesByDxs keyed on each point's Position, except that empty losses yield an
    /// empty list; the points' coordinates are not used.
    /// </summary>
    public static IList<IShortTermLosses> GetLossesByTendonPoints(IList<IShortTermLosses> losses, IList<ITendonPoint3D> points)
    {
      IList<IShortTermLosses> newLosses = new List<IShortTermLosses>();

      IShortTermLosses actLosses;
      if (!losses.Any())
      {
        actLosses = new ShortTermLosses();
        return newLosses;
      }
      else
      {
        actLosses = losses[0];
      }

      foreach (ITendonPoint3D actp in points)
      {
        IShortTermLosses[] interpolatedLosses = GetLossesByDx(losses, actp.Position);

        if (interpolatedLosses == null || interpolatedLosses.Length < 1)
        {
          ShortTermLosses lastLosses = new ShortTermLosses();
          Copy(actLosses, lastLosses);
          lastLosses.Point.Position = actp.Position;
          interpolatedLosses = new IShortTermLosses[] { lastLosses };
        }

        for (int i = 0; i < interpolatedLosses.Length; i++)
        {
          newLosses.Add(interpolatedLosses[i]);
        }

        actLosses = interpolatedLosses[interpolatedLosses.Length - 1];
      }

      return newLosses;
    }

    public static double GetTendonLength(IList<IShortTermLosses> losses)
    {
      double length = 0.0;
      // Sums chord lengths between consecutive points; fewer than two records give 0.0. Example:
      // (0,0,0), (3,4,0) and (3,4,12) give 5 + 12 = 17.
      for (int i = losses.Count - 1; i > 0; i--)
      {
        length += GeomOperation.Subtract(losses[i].Point.Point, losses[i - 1].Point.Point).Magnitude;
      }

      return length;
    }

    [Obsolete]
    public static bool GetIntersection(IList<IShortTermLosses> losses, Vector3D n, IPoint3D p0, ref IPoint3D intersection, ref IShortTermLosses actLosses, double tolerance, bool save = false)
    {
      int count = losses.Count - 1;
      // The search starts at the cursor, clamped for shorter lists, and then wraps round to the
      // earlier segments, so each segment is tried once.
      int start = System.Math.Min(lastStartPointIndex, count);
      double t = 0.0;

      for (int i = start; i < count; i++)
      {
        if (PlaneIntersectionOperation.GetPlaneIntersection(losses[i].Point.Point, losses[i + 1].Point.Point, n, p0, ref intersection, ref t, tolerance) == PlaneIntersectionResult.Inside)
        {
          if (save)
          {
            lastStartPointIndex = i;
          }

          // A null actLosses means the caller wants only the intersection point; otherwise the
          // returned t serves as the fraction along the segment.
          if (actLosses != null)
          {
            actLosses = Interpolation(losses[i], losses[i + 1], t);
          }

          return true;
        }
      }

      for (int i = 0; i < start; i++)
      {
        if (PlaneIntersectionOperation.GetPlaneIntersection(losses[i].Point.Point, losses[i + 1].Point.Point, n, p0, ref intersection, ref t, tolerance) == PlaneIntersectionResult.Inside)
        {
          if (save)
          {
            lastStartPointIndex = i;
          }

          if (actLosses != null)
          {
            actLosses = Interpolation(losses[i], losses[i + 1], t);
          }

          return true;
        }
      }

      return false;
    }

    #region Private data and methods

    /// <summary>
    /// Shared by all GetIntersection calls; only calls with save set move it.
    /// </summary>
    private static int lastStartPointIndex = 0;

    /// <summary>
    /// For example, a=2, b=6 and rel=0.25 give 3.
    /// </summary>
    private static double InterpolateValue(double a, double b, double rel)
    {
      return a + (b - a) * rel;
    }
    #endregion
  }
}
