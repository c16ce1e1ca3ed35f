/*
 * Builds a replacement thin-walled cross-section for torsion checks, either from a given outline
 * or from a rectangle centred on the origin, together with the stirrup to use for torsion. The
 * rectangle path builds the outline and passes it to CreateAlternativeCss. That method derives the
 * wall thickness as area over perimeter, adjusts it by bar distances and a minimum, then hands it
 * to the thickness-taking overload. GetMinWidthCssOutline bisects an inward offset until every
 * offset point keeps the required distance from each outline edge. All methods are static and
 * share no state; failures record a non-conformity through RcssAddNonConformityNoCreated and
 * return null.
 */
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;
using GALVENO.Math;
using GALVENO.Services.ConcType;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.Units;
using GALVENO.Services.Exceptions;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.NonConformity.Concrete.Ec2.ConcSetup;
using GALVENO.Services.Setup;
using GALVENO.Services.StressStrain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using static GALVENO.Services.HelperFunction.HelperFunctions;



namespace GALVENO.Services.MemberData.Concrete
{
  public partial class TorsionDataCalculation
  {
    #region GetTorsionStirrupDataFunctions

    /// <summary>
    /// Discretises the stirrup with the same settings CreateAlternativeCss uses (angular tolerance
    /// 1, unlimited density, points at least 5 apart) and reports the winding of the resulting
    /// polygon.
    /// </summary>
    private static bool StirrupPolyClockwise(IPolyLine2D torsionStirrup)
    {
      IPolygon2D polygon = new Polygon2D();
      PolyLine2DDiscretizator stirrupSegTorsionAndPos = new PolyLine2DDiscretizator();
      stirrupSegTorsionAndPos.AngularTolerance = 1;
      stirrupSegTorsionAndPos.Density = double.MaxValue;
      stirrupSegTorsionAndPos.MinDistanceToPoint = 5;
      stirrupSegTorsionAndPos.Segmentize(torsionStirrup, out polygon, null);
      return IsClockwise(polygon as List<Point>);
    }

    /// <summary>
    /// Returns true when a region was built; every out value comes from the IRegion2D overload.
    /// </summary>
    private static bool CreateAlternativeCssFromAltRectan(
      double sectWidth,
      double sectHeight,
      IReinforcedSectModel model,
      IReinforcedSection reinfSection,
      double? torsionMoment,
      EffThicknessCalcType effThicknessCalcType,
      ICalculationSetup concSetup,
      INonConformityInSection nonConformity,
      out IOneStirrup torsionStirrup,
      out IRegion2D cssRegion,
      out IRegion2D regionInAxis,
      out double effCssThickness)
    {
      // Resolves to the overload returning IRegion2D, because this call has no out cssRegion
      // argument.
      cssRegion = CreateAlternativeCssFromAltRectan(sectWidth, sectHeight, model, reinfSection, torsionMoment,
        effThicknessCalcType, concSetup, nonConformity, out torsionStirrup, out regionInAxis, out effCssThickness);
      if (cssRegion != null && model != null)
      {
        Vector dispCorrection = new Vector();
        // The displacement vector is set from the model's actual display and its display reference
        // point.
        dispCorrection.SetVectors(model.UnitData().GetActualDisplay(), model.UnitData().ActualDisplayReferencePoint());

        IPolyLine2D outline = cssRegion.Outline().Displaced(dispCorrection, false);
        foreach (IPolyLine2D hole in cssRegion.Holes())
          outline = hole.Displaced(dispCorrection, false);

        outline = regionInAxis.Outline().Displaced(dispCorrection, false);
        foreach (IPolyLine2D hole in regionInAxis.Holes())
          outline = hole.Displaced(dispCorrection, false);


      }
      return cssRegion != null;
    }

    private static IRegion2D CreateAlternativeCssFromAltRectan(double sectWidth,
      double sectHeight,
      IReinforcedSectModel model,
      IReinforcedSection reinfSection,
      double? torsionMoment,
      EffThicknessCalcType effThicknessCalcType,
      ICalculationSetup concSetup,
      INonConformityInSection nonConformity,
      out IOneStirrup torsionStirrup,
      out IRegion2D regionInAxis,
      out double effCssThickness)
    {
      // Out values are set first so that every early return leaves a null stirrup, a null axis
      // region and zero thickness.
      torsionStirrup = null;
      regionInAxis = null;
      effCssThickness = 0;

      // A width or height that is zero or below zero within the 0.0001 tolerance records
      // ReinfSectiEffCssNotCreated and yields no region.
      if (IsZero(sectWidth) || IsZero(sectHeight) || IsLess0(sectWidth, 0.0001) || IsLess0(sectHeight, 0.0001))
      {
        RcssAddNonConformityNoCreated(concSetup, nonConformity, nameof(ReinfSectiEffCssNotCreated), torsionMoment);

        return null;
      }

      PolyLine2D outline = new PolyLine2D(4);

      // Closed rectangle centred on the origin, from top-left down the left side, along the bottom
      // and back up; for 300 by 500 the corners are (-150,250), (-150,-250), (150,-250) and
      // (150,250).
      outline.AddPoint(new Point(-sectWidth / 2, sectHeight / 2));
      outline.Segments.Add(new LineSegment2D(new Point(-sectWidth / 2, -sectHeight / 2)));
      outline.Segments.Add(new LineSegment2D(new Point(sectWidth / 2, -sectHeight / 2)));
      outline.Segments.Add(new LineSegment2D(new Point(sectWidth / 2, sectHeight / 2)));
      outline.Segments.Add(new LineSegment2D(new Point(-sectWidth / 2, sectHeight / 2)));

      IRegion2D cssRegion = CreateAlternativeCss(outline, false, reinfSection, torsionMoment, effThicknessCalcType,
        concSetup, nonConformity, out regionInAxis, out effCssThickness);

      if (cssRegion != null)
      {
        // The stirrup is looked up only once a region exists; without a stirrup the region is
        // still returned, with torsionStirrup left null and a non-conformity recorded.
        var stirrupForsionStirrup = GetStirrupForTorsionInModel(model, reinfSection);

        if (stirrupForsionStirrup != null)
        {
          // The torsion stirrup is rebuilt from the rectangle size, the effective thickness just
          // computed and the found stirrup's diameter, Dis and AreaSt.
          torsionStirrup =
            GetTorsionStirrupForFromColumnRectangle(
              sectWidth, sectHeight, effCssThickness, stirrupForsionStirrup.Diameter, stirrupForsionStirrup.Dis,
              stirrupForsionStirrup.AreaSt, model, reinfSection);
          return cssRegion;
        }

        RcssAddNonConformityNoCreated(concSetup, nonConformity,
          nameof(ReinfSectiEffStirrupNotCreatedNoTorsionStirrup), torsionMoment);
      }

      return cssRegion;
    }


    /// <summary>
    /// Without a model, the first stirrup of the section is taken, or null if there is none.
    /// </summary>
    private static IOneStirrup GetStirrupForTorsionInModel(IReinforcedSectModel model, IReinforcedSection reinfSection)
    {
      if (model == null)
      {
        return reinfSection.Stirrups().FirstOrDefault();
      }

      var stirrs = reinfSection.Stirrups().ToList();
      if (stirrs != null && stirrs.Count > 0)
      {
        foreach (IOneStirrup stirr in stirrs)
        {
          // With a model, each stirrup is converted to section coordinates, and the first whose
          // polyline has a point on the closed model outline wins.
          var stirrSeg = reinfSection.Stirrups().GetStirrupInSectCoord(stirr, true);
          if (stirrSeg != null)
          {
            if (HasPointOnModelClosed(stirrSeg, model))
            {
              return stirr;
            }
          }
        }
      }

      // Null when no stirrup touches the model outline.
      return null;
    }


    #endregion

    #region CreateCssFunctions, techical

    /// <summary>
    /// Wall thickness starts as area divided by perimeter, so a 300 by 500 rectangle gives 150000 /
    /// 1600 = 93.75 before any adjustment.
    /// </summary>
    private static IRegion2D CreateAlternativeCss(IPolyLine2D cssOutline,
      bool isOutline,
      IReinforcedSection reinfSection,
      double? torsionMoment,
      EffThicknessCalcType effThicknessCalcType,
      ICalculationSetup concSetup,
      INonConformityInSection nonConformity,
      out IRegion2D regionInAxis,
      out double effCssThickness)
    {
      regionInAxis = null;
      effCssThickness = 0;

      IPolygon2D polygon = new Polygon2D();
      PolyLine2DDiscretizator cssOutlineSeg = new PolyLine2DDiscretizator();
      cssOutlineSeg.AngularTolerance = 1;
      cssOutlineSeg.Density = double.MaxValue;
      cssOutlineSeg.MinDistanceToPoint = 5;
      cssOutlineSeg.Segmentize(cssOutline, out polygon, null);

      double areaPoly = Area((polygon as List<Point>));

      // A degenerate outline with zero area returns null without recording a non-conformity,
      // unlike the zero-perimeter case below.
      if (IsZero(areaPoly))
      {
        return null;
      }

      double perimeter = 0;

      // Adds up the distances between the end points of consecutive segments, beginning with the
      // outline's first point.
      IdaComPoint2D lastPoint = cssOutline.FirstPoint();
      // A curved segment contributes only its chord, because only end points are measured.
      foreach (ISegment2D seg in cssOutline.Segs())
      {
        perimeter += CalculationUtils.DistanceBetweenTwoPoints(lastPoint.Point(),
          seg.LastPoint().Point());
        lastPoint = seg.LastPoint();

      }

      if (IsEqualTo(perimeter, 0, 0.0000000001))
      {
        RcssAddNonConformityNoCreated(concSetup, nonConformity,
          nameof(ReinfSectiEffCssNotCreated), torsionMoment);
        return null;
      }

      // Abs makes the ratio independent of the sign of the computed area.
      double thickWall = System.Math.Abs(areaPoly / perimeter);

      thickWall = CheckMinBarDistanceFromCssEdge(cssOutline, reinfSection, effThicknessCalcType, thickWall);
      // A minimum thickness of zero from the section means no limit; any other value is combined
      // with the thickness through Min.
      double min = GetMinCSSThickness(reinfSection);
      thickWall = (IsZero(min) ? thickWall : thickWall.Min(min));

      // The final thickness goes to the overload that takes a thickness, which fills regionInAxis
      // and effCssThickness.
      return CreateAlternativeCss(cssOutline, isOutline, thickWall, torsionMoment,
        concSetup, nonConformity, out regionInAxis, out effCssThickness);
    }



    /// <summary>
    /// Расчитывает тольщину css по расстоянию от стержней до края полигона. Для этого нужно быть уверенным, что стержни находятся на гранях cssOutline
    /// </summary>
    private static double CheckMinBarDistanceFromCssEdge(IPolyLine2D cssOutline,
      IReinforcedSection reinfSection,
      EffThicknessCalcType effThicknessCalcType,
      double thickWall)
    {
      // The bar distance is used only for types other than CheckMinBarDistance; with that type, or
      // when no bar distance can be measured (NaN), the area-over-perimeter value is returned
      // unchanged.
      if (effThicknessCalcType != EffThicknessCalcType.CheckMinBarDistance)
      {
        double min = GetMinDistBetweenBarAndOutline(reinfSection, cssOutline);
        if (!double.IsNaN(min))
        {

          // With a bar distance of 40 and a ratio of 93.75, MaxAreaBarDistance keeps 93.75,
          // TwiceBarDistance gives 80, and any other type keeps 93.75.
          if (effThicknessCalcType == EffThicknessCalcType.MaxAreaBarDistance)
            thickWall = thickWall.Max(2 * min);
          else if (effThicknessCalcType == EffThicknessCalcType.TwiceBarDistance)
            thickWall = 2 * min;

          // The result is then limited by the largest inward offset that still fits inside the
          // outline, if one is found.
          double min1 = GetMinWidthCssOutline(cssOutline, thickWall);
          thickWall = (double.IsNaN(min1) ? thickWall : thickWall.Min(min1));
        }

      }
      return thickWall;
    }


    /// <summary>
    /// Возвращает минимальную толщину отступ, который необходимо сделать от внешнего края css чтобы он был абсолютно внутри css
    /// </summary>
    /// <param name="thickWall">Предварительчно расчитанная толщина thickWall</param>
    private static double GetMinWidthCssOutline(IPolyLine2D cssOutline, double thickWall)
    {
      if (cssOutline is null)
        return double.NaN;

      // Vertices are the outline's first point followed by the end points of every segment
      // except the last; the closing point is not repeated.
      Point[] v = new Point[cssOutline.Segs().Count];
      v[0] = new Point(cssOutline.FirstPoint().X, cssOutline.FirstPoint().Y);

      for (int i = 0; i < cssOutline.Segs().Count - 1; i++)
        v[i + 1] = new Point(cssOutline.Segs().ElementAt(i).LastPoint().X, cssOutline.Segs().ElementAt(i).LastPoint().Y);

      // The offset sign follows the winding of the vertices, so the same side is taken for either
      // orientation.
      PolygonOffset polygonOffset = PolygonOffset.GetInstance(v, true, true);
      bool clockwise = IsClockwise(v);
      IPolygonReader[] po = polygonOffset.Offset(clockwise ? thickWall : -thickWall);

      // If even the first offset yields no polygon, NaN is returned and the caller keeps its
      // thickness.
      if (po is null || po.Length < 1)
      {
        return double.NaN;
      }
      else
      {
        double thickWallOffs = thickWall;
        // Bisection: starting at thickWall with a step of half of it, a failing offset shrinks the
        // trial by the step, a passing one below thickWall grows it, and the step halves each
        // pass; for 100 a failure gives 50, and then a pass gives 75.
        double addThickWall = thickWallOffs / 2;
        bool check = true;
        bool validate = true;
        while (validate)
        {
          check = true;
          foreach (IPolygonReader p in po)
          {
            if (p != null && check)
            {
              List<Point> pointsOff = PolylineUtils.GetPoints(p.GetPoints());
              // A polygon fails if ForceClockWise reports true for it, or if one of its points
              // lies closer than the trial offset to an outline edge; after the first failure the
              // remaining polygons are skipped.
              if (!GeometryStats.ForceClockWise(pointsOff, true).GetValueOrDefault())
              {
                if (!CheckOffsetedPolygon(cssOutline, pointsOff, thickWallOffs))
                {
                  check = false;
                }
              }
              else
              {
                check = false;
              }
            }
          }
          if (!check)
          {
            thickWallOffs = thickWallOffs - addThickWall;
            validate = true;
          }
          else if (!IsEqualTo(thickWallOffs, thickWall, 0.000001))
          {
            // Growth stops once the step is within 0.000001, which ends the search.
            validate = !IsEqualTo(thickWallOffs, thickWallOffs + addThickWall, 0.000001);
            if (validate)
              thickWallOffs = thickWallOffs + addThickWall;
          }
          else
            validate = false;

          addThickWall = addThickWall / 2;

          if (validate)
          {
            // The loop also ends when an offset gives no polygon; the value last tried is then
            // returned.
            po = polygonOffset.Offset(clockwise ? thickWallOffs : -thickWallOffs);
            validate = !(po is null || po.Length == 0);
          }

        }

        // The returned value never exceeds the thickWall passed in.
        return thickWallOffs;
      }
    }



    /// <summary>
    /// Проверяет, что контур css будет корректным с раступом thickWall от cssOutline, без точек из points
    /// </summary>
    private static bool CheckOffsetedPolygon(IPolyLine2D cssOutline, List<Point> points, double offset)
    {
      foreach (Point point in points)
      {
        if (!CheckOffsetedPoint(cssOutline, point, offset))
        {
          return false;
        }
      }
      // An empty point list passes.
      return true;
    }

    /// <summary>
    /// Проверяет, что контур css будет корректным с раступом thickWall от cssOutline, без точки point
    /// </summary>
    private static bool CheckOffsetedPoint(IPolyLine2D cssOutline, Point point, double offset)
    {
      // Walks the edges from each previous end point to the segment's last point, so the closing
      // edge is covered by the last segment.
      IdaComPoint2D beforePoint = cssOutline.FirstPoint();

      for (int i = 0; i < cssOutline.Segs().Count; i++)
      {
        IdaComPoint2D nextPoint = cssOutline.Segs()[i].LastPoint();

        Point projection =
          ProjectPointOnSegment(beforePoint.Point(), nextPoint.Point(), point);

        double distSide = CalculationUtils.DistanceBetweenTwoPoints(beforePoint.Point(), nextPoint.Point());

        // The edge is tested only when the projection is no farther from either end than the edge
        // length, that is, when it falls within the edge.
        if (IsLess(DistanceBetweenTwoPoints(projection, beforePoint.Point()), distSide, 0.000001) || IsEqualTo(DistanceBetweenTwoPoints(projection, beforePoint.Point()), distSide, 0.000001))
        {
          if (IsLess(DistanceBetweenTwoPoints(projection, nextPoint.Point()), distSide, 0.000001) || IsEqualTo(DistanceBetweenTwoPoints(projection, nextPoint.Point()), distSide, 0.000001))
          {
            // For edge (0,0)-(100,0), point (50,30) and offset 40, the projection is (50,0) and
            // the distance 30 < 40 fails the point.
            if (IsLess(DistanceBetweenTwoPoints(projection, point), offset, 0.000001))
            {
              return false;
            }
          }
        }

        beforePoint = nextPoint;
      }
      return true;
    }


    #endregion
  }
}
