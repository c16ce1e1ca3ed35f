/*
 * Computes the area one plate removes from another when they cut each other, and re-links a beam's
 * supported edges to its plates after cutting. ComputeCutRegion returns the cut plate's region
 * flattened into its own coordinate system. With it come the cutting polygons in the same
 * coordinates: either the other plate's outline projected flat when the plates lie face to face,
 * or quadrilaterals bounded by where the other plate's two offset faces cross the cut plate's
 * plane. ApplyCut first drops plates with empty outlines from the beam and model, then assigns
 * each supported edge to a plate whose outline contains that edge.
 */
namespace SyneLin.Connections.Commands
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;
  using GALVENO.BasicTypes;
  using GALVENO.Common;
  using GALVENO.Geometry2D;
  using GALVENO.Geometry3D;
  using ClipperLib;
  using Model;
  using System.Windows.Media.Media3D;

  public partial class CutCommand : ConnectionCommandBase
  {
    /// <summary>
    /// Returns null when the cut plate has no outline, the offset outline collapses, either offset
    /// face misses the plate plane, or every face line pair lies on the plate outline.
    /// </summary>
    static private Tuple<IRegion2D, IList<IPolygon2D>> ComputeCutRegion(IPlate plate, IPlate otherPlate, double offset)
    {
      var context = new CutContext();
      IRegion3D plateRegion = plate.Region;
      if (!plateRegion.Outline.Segments.Any())
      {
        return null;
      }

      IRegion3D otherRegion = otherPlate.Region;
      context.Region = GeometryTools.ConvertRegionTo2D(plateRegion, plate.LCS);
      // Moves from the other plate's plane to its face, widened by offset: thickness 10 and offset
      // 2 give a 7 unit shift along the normal.
      Vector3D shift = otherPlate.Plane.Normal * (otherPlate.Thickness * 0.5d + offset);
      Polygon3D basePolygon;
      Polygon3D frontPolygon;
      List<Line3D> frontLines;
      List<Line3D> backLines;
      List<Polygon3D> cutPolygons;
      Lazy<PointInsideRegion2D> lazyPointInside;
      List<IPolygon2D> outputPolygons;
      IPoint3D startPoint;
      IPolygon2D outlinePolygon;
      List<IPolygon2D> singlePolygonList;
      IPolyLine2D offsetOutline;
      // Parallel plates are handled apart because a face parallel to the plate plane has no
      // crossing line with it, so the plane intersection below would find nothing.
      if (GeometryTools.ArePlatesParallel(plate, otherPlate, 1.7453292519057202e-05))
      {
        startPoint = plate.Region.Outline[0].StartPoint;
        // The plates touch face to face only when the plate's first outline point lies half of
        // both thicknesses plus offset from the other plane: thicknesses 20 and 10 with offset 2
        // need a distance of 17. Parallel plates at any other distance fall through to the general
        // path.
        if (Math.Abs(GeometryTools.GetDistance(otherPlate.Plane, startPoint)).IsEqual((plate.Thickness + otherPlate.Thickness) * 0.5d + offset, 1e-10d))
        {
          outlinePolygon = GeometryTools.ConvertToPolygon2D(otherPlate.Region.Outline, plate.LCS, 10);
          // A nonzero offset grows the projected outline with mitred corners; if Clipper yields no
          // polygon the cut is abandoned.
          if (!offset.IsZero(1e-09d))
          {
            offsetOutline = GeometryTools.OffsetPolygon(new ClipperOffsetSettings(5d, 1e+08, false),
              outlinePolygon,
              offset,
              JoinType.jtMiter,
              EndType.etClosedPolygon,
              .0d,
              5d).FirstOrDefault();
            if (offsetOutline == null)
              return null;
            outlinePolygon = GeometryTools.CreatePolygon(offsetOutline, 10);
          }

          var polygons = new List<IPolygon2D>();
          polygons.Add(outlinePolygon);
          singlePolygonList = polygons;

          return new Tuple<IRegion2D, IList<IPolygon2D>>(context.Region, singlePolygonList);
        }
      }

      basePolygon = null;
      // The offset is applied in the other plate's own 2D system before lifting the outline back
      // to 3D.
      if (!offset.IsZero(1e-09d))
      {
        outlinePolygon = GeometryTools.ConvertToPolygon2D(otherRegion.Outline, otherPlate.LCS, 10);
        offsetOutline = GeometryTools.OffsetPolygon(new ClipperOffsetSettings(5d, 1e+08, false),
              outlinePolygon,
              offset,
              JoinType.jtMiter,
              EndType.etClosedPolygon,
              .0d,
              5d).FirstOrDefault();
        if (offsetOutline == null)
          return null;

        IPolyLine3D offsetOutline3D = GeometryTools.ConvertTo3D(offsetOutline, otherPlate.LCS);
        Polygon3D offsetPolygon = GeometryTools.PolyLineToPolygon3D(offsetOutline, otherPlate.LCS);
        basePolygon = GeometryTools.ToPolygon3D(offsetOutline3D);
      }
      else
      {
        basePolygon = GeometryTools.ToPolygon3D(otherRegion.Outline);
      }

      // Front and back faces sit one shift on either side of the base polygon; their crossings
      // with the cut plate's plane bound each cut strip.
      frontPolygon = new Polygon3D(basePolygon);

      Polygon3D backPolygon = new Polygon3D(basePolygon);
      GeometryTools.Translate(frontPolygon, shift);
      GeometryTools.Translate(backPolygon, -shift);

      frontLines = GeometryTools.IntersectWithPlane(frontPolygon, plate.Plane);
      backLines = GeometryTools.IntersectWithPlane(backPolygon, plate.Plane);

      if (frontLines.Count == 0 || backLines.Count == 0)
        return null;

      cutPolygons = new List<Polygon3D>(frontLines.Count);
      // The point-in-region tester is only built the first time a face line is found on the plate
      // outline.
      lazyPointInside = new Lazy<PointInsideRegion2D>(context.CreateRegionTester);

      // Front and back lines are paired by index, so each pair is expected to come from the same
      // crossing; extra lines in the longer list are ignored.
      for (int index = 0; index < Math.Min(frontLines.Count, backLines.Count); index++)
      {
        Line3D frontLine = frontLines[index];
        Line3D backLine = backLines[index];
        StraightLine frontStraightLine = new StraightLine(frontLine);
        StraightLine backStraightLine = new StraightLine(backLine);

        double d1 = 0;
        GeometryTools.FindClosestSegment(plate.Region.Outline.Segments, frontStraightLine, ref d1, 1e-06);

        double d2 = 0;
        GeometryTools.FindClosestSegment(plate.Region.Outline.Segments, backStraightLine, ref d2, 1e-06);

        bool flag = false;
        // A front line on the plate outline would give the cut no width on that side; if the back
        // line reaches into the plate, the front line is pushed one more shift away from it so the
        // quad extends past the plate edge.
        if (d1.IsZero(DistanceEpsilon))
        {
          flag = true;

          var tester = lazyPointInside.Value;

          Point3D firstPoint = plate.LCS.TransformToLCS(backLine.P1);
          Point3D secondPoint = plate.LCS.TransformToLCS(backLine.P2);

          System.Windows.Point firstPoint2D = new System.Windows.Point(firstPoint.X, firstPoint.Y);
          System.Windows.Point secondPoint2D = new System.Windows.Point(secondPoint.X, secondPoint.Y);

          if (tester.IsPointInside(ref firstPoint2D, 1e-12d) || tester.IsPointInside(ref secondPoint2D, 1e-12d))
          {
            frontLine.P1 = frontLine.P1 + shift;
            frontLine.P2 = frontLine.P2 + shift;
          }
        }

        bool flag2 = false;
        // Mirror of the front case: the back line moves by a further negative shift when it lies
        // on the outline and the front line reaches inside.
        if (d2.IsZero(DistanceEpsilon))
        {
          flag2 = true;

          var tester = lazyPointInside.Value;
          Point3D firstPoint = plate.LCS.TransformToLCS(frontLine.P1);
          Point3D secondPoint = plate.LCS.TransformToLCS(frontLine.P2);

          System.Windows.Point firstPoint2D = new System.Windows.Point(firstPoint.X, firstPoint.Y);
          System.Windows.Point secondPoint2D = new System.Windows.Point(secondPoint.X, secondPoint.Y);

          if (tester.IsPointInside(ref firstPoint2D, 1e-12d) || tester.IsPointInside(ref secondPoint2D, 1e-12d))
          {
            backLine.P1 = backLine.P1 - shift;
            backLine.P2 = backLine.P2 - shift;
          }
        }

        // When both lines lie on the outline the pair adds no polygon. The quad runs front P1, P2,
        // then back P2, P1, and repeats the first point to close the ring, which assumes both
        // lines run the same way.
        if (!flag2 || !flag)
        {
          Polygon3D quad = new Polygon3D(4);
          quad.Add(frontLine.P1);
          quad.Add(frontLine.P2);
          quad.Add(backLine.P2);
          quad.Add(backLine.P1);
          quad.Add(frontLine.P1);

          Polygon3D cutPolygon = quad;
          cutPolygons.Add(cutPolygon);
        }
      }

      if (!cutPolygons.Any())
      {
        return null;
      }

      outputPolygons = new List<IPolygon2D>();
      foreach (var item2 in cutPolygons)
      {
        // Each quad is flattened into the plate's coordinate system so it matches context.Region.
        IPolygon2D polygon2D = GeometryTools.ConvertPolygonTo2D(item2, plate.LCS);
        outputPolygons.Add(polygon2D);
      }

      return new Tuple<IRegion2D, IList<IPolygon2D>>(context.Region, outputPolygons);
    }

    /// <summary>
    /// A cutting command.
    /// </summary>
    /// <param name="context">Script execution context.</param>
    /// <param name="param">Parameter of the command.</param>
    /// <param name="model">Connection model.</param>
    /// <returns>Object that is returned by command</returns>
    public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
    {
      // All work is done by ExecuteCutCommand; the command itself yields no value.
      ExecuteCutCommand(context, param, model);

      return null;
    }

    /// <summary>
    /// A null beam skips both steps, so nothing changes.
    /// </summary>
    static internal void ApplyCut(IConnectionModel model, IConnectedBeam beam)
    {
      if (beam != null)
      {
        var invPlanesOnBeam = new List<IPlate>();
        foreach (IPlate planeOnBeam in beam.Parts.Plates)
        {
          if (!planeOnBeam.Region.Outline.Segments.Any())
          {
            invPlanesOnBeam.Add(planeOnBeam);
          }
        }

        // Removal runs in a second loop so beam.Parts is not changed while its plates are being
        // enumerated; each plate is detached from the model and from both part lists.
        foreach (IPlate plateToRemove in invPlanesOnBeam)
        {
          model.RemovePlate(plateToRemove);
          beam.Parts.Remove(plateToRemove.BeamPart);
          model.Parts.Remove(plateToRemove.ModelPart);
        }
      }

      IList<SupportedEdge> supportedEdges = beam != null ? beam.SupportedEdges : null;
      // The plate list is taken after removal, so only plates with outline segments can become
      // supporting plates.
      List<IPlate> planesOnBeam = beam != null ? beam.Parts.Plates.ToList() : null;

      if (supportedEdges != null && supportedEdges.Count() > 0)
      {
        for (int i = 0; i < supportedEdges.Count; i++)
        {
          var edgeContext = new EdgeContext();
          edgeContext.Edge = supportedEdges[i];

          for (int j = 0; j < planesOnBeam.Count; j++)
          {
            IPlate plate = planesOnBeam[j];

            // Every plate whose outline contains the edge is assigned in turn, so when several
            // match, the last one in the list ends up as the supporting plate.
            if (plate.Region.Outline.Segments.Any(edgeContext.IsEdgeSegment))
            {
              if (edgeContext.Edge.SupportingPlate != plate)
              {
                edgeContext.Edge.SupportingPlate = plate;
              }
            }
          }
        }
      }
    }
  }
}
