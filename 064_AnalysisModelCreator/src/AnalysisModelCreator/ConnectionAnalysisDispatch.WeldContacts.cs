/*
 * Builds the finite-element links that tie plate-edge welds and arc plates into a shell analysis
 * model. For each node on a weld or contact line, a unit point load is placed into the target
 * plate's 2D mesh through AnalysisFreeLoad. The returned distribution drives an RBE3 at a node
 * from AddNodeGeneratedReturned, and that node is recorded in drivedPoints with its dependencies.
 * For welds, a CGap element then joins the line node to the driven node. Each AnalysisFreeLoad is
 * checked with GetErrNum, reset after every point and released after the segment loop. Ids come
 * from the shared lastElemen1DId and lastPropertyId counters, so every RBE3, gap and gap property
 * gets a fresh id.
 */
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using WelmeVan;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace AnalysisModelCreator
{
  public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
  {
    /// <summary>
    /// Returns the part of the chord between the first and last welded points (given in the region
    /// LCS) that lies inside the region outline, as points in the region LCS. The chord is clipped
    /// by Clipper against the outline grown by 1e-8. When clipping gives nothing, the welded points
    /// whose Z-flattened position does not test as Complanar with the region are kept instead. The
    /// result can hold zero, one or several points; only with two or more is it rebuilt as exactly
    /// two.
    /// </summary>
    private IList<IPoint3D> GetPointsInside(Matrix44 lcsRegion, Matrix44 lcsEdge, IRegion3D region3D, double thickness, IList<IPoint3D> weldedPoints)
    {
      var points = new List<IPoint3D>();
      var startPoint = lcsRegion.TransformToGCS(weldedPoints.First());
      var endPoint = lcsRegion.TransformToGCS(weldedPoints.Last());

      var poliLine3D = new PolyLine3D(new List<ISegment3D>() { new LineSegment3D(startPoint, endPoint) });
      var line2D = GeometryTools.ConvertTo2D(poliLine3D, lcsRegion);
      var exOutline = GeometryTools.ConvertTo2D(region3D.Outline, lcsRegion);
      var cpl = new ClipperController();
      cpl.Clear();
      var ofs = new OffsetController();
      // The tiny outward miter offset lets a chord lying on or ending at the outline still meet
      // the clip polygon.
      var exPolygon2 = ofs.BuildOffset(exOutline, 1e-8, ClipperLib.JoinType.jtMiter, ClipperLib.EndType.etClosedPolygon);

      // The open line is the subject and the closed outline is the clip, so the intersection is
      // the inside part of the chord.
      cpl.Add(line2D, ClipperLib.PolyType.ptSubject);
      cpl.Add(exPolygon2, ClipperLib.PolyType.ptClip);

      IEnumerable<IPolygon2D> intersections = cpl.IntersectionPolygons();
      if (intersections != null && intersections.Any())
      {
        // Only the first intersection piece is used; its first and last vertices become the
        // clipped ends, with Z set to 0 in the region plane.
        var intersection = intersections.FirstOrDefault();
        points.Add(new Point3D(intersection.FirstOrDefault().X, intersection.FirstOrDefault().Y, 0));
        points.Add(new Point3D(intersection.Last().X, intersection.Last().Y, 0));
      }
      else
      {
        foreach (var point3D in weldedPoints)
        {
          // Z is dropped for the test only; the point that is kept is the original one, with its
          // Z.
          Point3D p3D = new Point3D(point3D.X, point3D.Y, 0);
          var pointInGCS = lcsRegion.TransformToGCS(p3D);
          var r = GeomOperation.IsPointOn(region3D, pointInGCS, 1e-4);
          if (r != IntersectionResults.Complanar)
          {
            points.Add(point3D);
          }
        }
      }

      if (points.Count > 1)
      {
        var weldBegin = lcsRegion.TransformToGCS(points.First());
        var weldEnd = lcsRegion.TransformToGCS(points.Last());

        // Both ends are expressed in the edge LCS, whose Z is compared with the plate thickness
        // below.
        var startPointLCS = lcsEdge.TransformToLCS(weldBegin);
        var endPointLCS = lcsEdge.TransformToLCS(weldEnd);
        // An end within 0.51 × thickness of the edge plane has the other end's Z rebuilt from it.
        // Example: thickness 0.01 gives a tolerance of 0.0051. A start Z of 0.002 with an end Z of
        // 0.03 sets the end Z to 0.00202. With an end Z of -0.03 (opposite sign), the end Z
        // becomes -0.002.
        if (startPointLCS.Z.IsEqual(0d, thickness * 0.51d))
        {
          var isPositive = endPointLCS.Z * startPointLCS.Z;
          endPointLCS.Z = isPositive < 0 ? -startPointLCS.Z : startPointLCS.Z * 1.01;
        }
        else if (endPointLCS.Z.IsEqual(0d, thickness * 0.51d))
        {
          var isPositive = endPointLCS.Z * startPointLCS.Z;
          startPointLCS.Z = isPositive < 0 ? -endPointLCS.Z : endPointLCS.Z * 1.01;
        }
        var start = lcsEdge.TransformToGCS(startPointLCS);
        var end = lcsEdge.TransformToGCS(endPointLCS);
        // Despite the names, pEnd holds the start and pStart the end, so the list keeps
        // start-then-end order.
        var pEnd = lcsRegion.TransformToLCS(start);
        var pStart = lcsRegion.TransformToLCS(end);
        points.Clear();
        points.Add(pEnd);
        points.Add(pStart);
      }
      return points;
    }

    /// <summary>
    /// Turns one weld-line point into an upper and a lower point offset along the edge LCS Z axis,
    /// returned in the area LCS. The offset is half the edge plate thickness, plus the area plate
    /// thickness times PlateThicknessWeldCoeff (0 without a mesh setup), plus 29.3 % of the weld
    /// thickness, floored at 0.003.
    /// </summary>
    private IList<IPoint3D> SpreadWeldToPoints(Matrix44 lcsArea, Matrix44 lcsEdge, IPoint3D segPoint, double plateEdgeThickness, double plateAreaThickness, double weldThickness, RodWeldEdge rodWeldEdge)
    {
      double weldCoeff = 0;
      if (meshSetup != null)
      {
        weldCoeff = meshSetup.PlateThicknessWeldCoeff;
      }

      var edgeHalfThickness = plateEdgeThickness * 0.5;
      var areaPart = plateAreaThickness * weldCoeff;
      // Example: a weld of 0.005 gives 0.001465, which is raised to 0.003. With an edge plate of
      // 0.02 and a coefficient of 0, the spread is 0.01 + 0.003 = 0.013.
      weldThickness *= 1 - 0.707;
      if (weldThickness < 0.003)
      {
        weldThickness = 0.003;
      }

      var upperPoint = lcsEdge.TransformToLCS(segPoint);
      var lowerPoint = lcsEdge.TransformToLCS(segPoint);
      var spread = edgeHalfThickness + areaPart + weldThickness;
      // For the upper rod edge, the full spread goes up and a third goes down (0.013 up, about
      // 0.00433 down in the example). The lower rod edge mirrors this. Any other RodWeldEdge value
      // leaves both points at the input point.
      if (rodWeldEdge == RodWeldEdge.upperRodPlateEdge)
      {
        upperPoint.Z += spread;
        lowerPoint.Z -= spread / 3;
      }

      if (rodWeldEdge == RodWeldEdge.lowerRodPlateEdge)
      {
        upperPoint.Z += spread / 3;
        lowerPoint.Z -= spread;
      }

      // A weld in a plate hole is spread symmetrically, by the full spread both ways.
      if (rodWeldEdge == RodWeldEdge.notRodWeldInPlateHole)
      {
        upperPoint.Z += spread;
        lowerPoint.Z -= spread;
      }

      // Going through the GCS converts the points from the edge system into the area system.
      var upperGcs = lcsEdge.TransformToGCS(upperPoint);
      var lowerGcs = lcsEdge.TransformToGCS(lowerPoint);
      upperPoint = lcsArea.TransformToLCS(upperGcs);
      lowerPoint = lcsArea.TransformToLCS(lowerGcs);
      return new List<IPoint3D>() { upperPoint, lowerPoint };
    }

    /// <summary>
    /// Collects three strengths for a weld: the minimum Fu and maximum Fy over the welded items,
    /// and the Fu of the weld material.
    /// </summary>
    private void WeldsMaterial(IWeld wld, out double steelMatMinFu, out double steelMatMaxFy, out double weldMatFu)
    {
      steelMatMinFu = AnalysisModelCreatorOperations.GetWeldedItemsMinFu(wld);
      steelMatMaxFy = AnalysisModelCreatorOperations.GetWeldedItemsMaxFy(wld);
      weldMatFu = AnalysisModelCreatorOperations.GetWeldMaterialFu(wld);
    }

    /// <summary>
    /// Adds one CGap per paired RBE3 reference node of each contact weld. The weld's stiffness, E ×
    /// size / √2 scaled by 100, is shared equally among its pairs. Example: E 210e9, size 0.005 and
    /// 10 pairs give about 7.42e8 × 100 / 10 = 7.42e9 per gap. Welds without an entry in
    /// weldPairedRbe3RefPoints are skipped, so their pairs are registered before this runs.
    /// </summary>
    public void AddCgapElementsToWeldsInContact(IAnalysisModel analysisModel, IConnectionModel connectionModel)
    {
      IEnumerable<IWeld> weldInContact = AnalysisModelCreatorOperations.WeldsWithContact(connectionModel.Welds.Values.ToList());
      foreach (var weldContact in weldInContact)
      {
        if (weldContact != null && weldPairedRbe3RefPoints.ContainsKey(weldContact.UniqueId))
        {
          int numPoints = weldPairedRbe3RefPoints[weldContact.UniqueId].Count;
          var e = weldContact.Material.E;
          var d = 100; // m to cm
          var gapStiff = 1 / Math.Sqrt(2) * e * weldContact.Size;
          gapStiff *= d;
          // An empty pair list gives a zero divisor, but then the loop below creates no gap.
          gapStiff /= numPoints;
          foreach (var pair2 in weldPairedRbe3RefPoints[weldContact.UniqueId])
          {
            CreateGapElementIntoWeld(pair2.Item1, pair2.Item2, analysisModel, gapStiff);
          }
        }
      }
    }

    /// <summary>
    /// Handles every weld with the WT25 plate-edge flag. Contact placement links the two plates
    /// edge to edge; any other placement links the edge line into the area plate only.
    /// </summary>
    private void AddWeldElementsContactsEdge(IAnalysisModel analysisModel, IConnectionModel connectionModel)
    {
      foreach (var weldPair in connectionModel.Welds)
      {
        IWeld wld = weldPair.Value;
        if (wld != null && wld.WeldType.HasFlag(WeldTypeCode.WT25_Weld_on_Plate_Edge))
        {
          if (wld.Placement == WeldLinePlacemet.Contact)
          {
            AddWeldElementsContactsEdgeEdge(wld, analysisModel);
          }
          else
          {
            AddWeldElementsContactsEdgeArea(wld, analysisModel);
          }
        }
      }
    }

    /// <summary>
    /// ConnectedParts[0] is taken as the edge plate and [1] as the area plate. The edge line is
    /// Line2, or RelatedPltEdge as a one-segment polyline when present. The link is built twice
    /// with the roles swapped, so the nodes of each line are loaded into the other plate's mesh,
    /// each call passing the other plate's LCS for the midpoint step.
    /// </summary>
    private void AddWeldElementsContactsEdgeEdge(IWeld wld, IAnalysisModel analysisModel)
    {
      var lineInPlate = wld.Geometry.Line1;
      var lineEdge = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        lineEdge = new PolyLine3D();
        lineEdge.Add(wld.Geometry.RelatedPltEdge);
      }

      IPlate plateEdge = wld.ConnectedParts[0] as IPlate;
      IPlate plateArea = wld.ConnectedParts[1] as IPlate;

      AddWeldElementsContactsEdgeEdge(lineEdge, lineInPlate, plateArea, plateEdge.LCS, analysisModel);
      AddWeldElementsContactsEdgeEdge(lineInPlate, lineEdge, plateEdge, plateArea.LCS, analysisModel);
    }

    /// <summary>
    /// Walks each segment of lineEdge, paired by index with the segment of lineInPlate. The nodes
    /// mapped to it are shifted 1e-3 sideways in the plate plane and loaded into plateArea's mesh
    /// with a unit load. The distribution drives an RBE3 at a node there, and a gap joins the line
    /// node to it, through midpoint nodes when the line node is out of plane. lineInPlate needs at
    /// least as many segments as lineEdge, since ElementAt throws past its end.
    /// </summary>
    private void AddWeldElementsContactsEdgeEdge(IPolyLine3D lineInPlate, IPolyLine3D lineEdge, IPlate plateArea, IMatrix44 lcsOpposite, IAnalysisModel analysisModel)
    {
      IList<IFemElement2D> elements2D = null;
      if (analysisModel.MapStructuralElem2D.TryGetValue(plateArea.UniqueId, out elements2D))
      {
        IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, elements2D);
        var nodes = CreateTransformedNodesForRegion(regionNodes, plateArea.Geometry);

        AnalysisFreeLoad load = new AnalysisFreeLoad(nodes, elements2D);
        if (load.GetErrNum() == 0)
        {
          var ssi = 0;
          foreach (var segPoint in lineEdge.Segments)
          {
            var segPointGab = lineInPlate.Segments.ElementAt(ssi++);
            ISegment3D areaSegnent = segPoint;
            // A segment that is not a key of MapLineNodes is matched through TryGetSegmentOn; with
            // no match the whole method stops, and the remaining segments get no links.
            if (!analysisModel.MapLineNodes.ContainsKey(areaSegnent))
            {
              areaSegnent = TryGetSegmentOn(segPoint, segPointGab, analysisModel.MapLineNodes.Keys);
              if (areaSegnent == null)
              {
                return;
              }
            }

            IMatrix44 lcsRegion = GeomOperation.MatrixRegion(plateArea.Geometry);

            Vector3D segPointVect = GeomOperation.GetVectorX(segPointGab);
            double angle = GeomOperation.GetClockwiseAngle(plateArea.LCS.AxisX, segPointVect, plateArea.LCS.AxisZ);
            // lcsEdge is the plate LCS moved to the paired segment's start and rotated about the
            // plate Z axis by the clockwise angle from plate X to the segment direction. Its Y and
            // Z are used below as the sideways and out-of-plane directions.
            IMatrix44 lcsEdge = new Matrix44(plateArea.LCS);
            lcsEdge.Origin = segPointGab.StartPoint;
            lcsEdge.Rotate(angle, plateArea.LCS.AxisZ);

            // gapPoint picks the side: +1 or -1 from GabPointInPlate at the segment midpoint, or
            // +1 if the midpoint cannot be found.
            double gapPoint = 1;
            IPoint3D pointOnSeg = null;
            if (GeomOperation.GetPointOnSegment(segPointGab, 0.5, ref pointOnSeg))
            {
              gapPoint = GabPointInPlate(pointOnSeg, lcsEdge, plateArea.Geometry.Outline);
            }

            IList<IPoint3D> pointContacs2 = null;
            if (analysisModel.MapLineNodes.TryGetValue(areaSegnent, out pointContacs2))
            {
              foreach (var secondLinePoint in pointContacs2)
              {
                var lePoint = lcsEdge.TransformToLCS(secondLinePoint);

                // The node is moved 1e-3 along lcsEdge Y on the chosen side and onto its Z = 0
                // plane, so the driven node sits just beside the line in the plate plane.
                lePoint.Y += gapPoint * 1e-3;
                lePoint.Z = 0;

                var pointInGcs = lcsEdge.TransformToGCS(lePoint);

                var pointPlate = lcsRegion.TransformToLCS(pointInGcs);
                double loadValue = 1;

                // A unit load yields the distribution weights over the plate's mesh nodes; an
                // empty result means no RBE3 and no gap for this node.
                load.AddPointLoad(pointPlate, loadValue);

                var analysed = load.GetAnalysedLoad();
                if (analysed.Any())
                {
                  Node addNode = AddNodeGeneratedReturned(pointInGcs, analysisModel.Nodes);
                  if (CreateWeldRBE3(addNode, analysed, analysisModel))
                  {
                    // Only nodes whose RBE3 was created are recorded as driven, with their
                    // dependencies on the loaded mesh nodes.
                    drivedPoints.Add(addNode.Id);
                    SetDependencies(addNode.Id, analysed);
                  }

                  // The gap joins either the line node and the new node, or the midpoint nodes
                  // that SetNodesToMidle returns in their place.
                  var nodes1 = SetNodesToMidle(secondLinePoint as Node, addNode, lcsOpposite, plateArea.LCS, analysisModel);
                  CreateGabElement(nodes1.Item1, nodes1.Item2, analysisModel);
                }

                // Reset after every node so that each analysis sees only its own unit load.
                load.ResetAll();
              }
            }
          }
        }
        load.ReleaseMem();
      }
    }

    /// <summary>
    /// Returns the two nodes a gap should join. If segNode lies in the gabLcs plane (|Z| within
    /// 1e-4), the original pair is returned. Otherwise, segNode's Z in gabLcs and gabNode's Z in
    /// lcs are both halved (e.g. 0.01 becomes 0.005), giving two new nodes. Each new node is tied
    /// to its original node by an RBE3 with weight 1 on all six components, and the new pair is
    /// returned.
    /// </summary>
    private Tuple<Node, Node> SetNodesToMidle(Node segNode, Node gabNode, IMatrix44 lcs, IMatrix44 gabLcs, IAnalysisModel analysisModel)
    {
      IPoint3D pointContacOpos = lcs.TransformToLCS(gabNode);
      var pp1 = gabLcs.TransformToLCS(segNode);
      if (pp1.Z.IsEqual(0, 0.0001))
      {
        return new Tuple<Node, Node>(segNode, gabNode);
      }
      else
      {
        pp1.Z *= 0.5;
        pointContacOpos.Z *= 0.5;
        var gci = gabLcs.TransformToGCS(pp1);
        var gci2 = lcs.TransformToGCS(pointContacOpos);

        var ndN1 = AddNodeGeneratedReturned(gci, analysisModel.Nodes);
        var ndN2 = AddNodeGeneratedReturned(gci2, analysisModel.Nodes);

        IRbe3 rbe1 = new Rbe3();
        rbe1.ID = lastElemen1DId++;
        rbe1.GridNode = ndN1.Id;
        rbe1.AddWeight(segNode.Id, 1);
        rbe1.ComponentNumbers = "123456";
        analysisModel.Rbes3.Add(rbe1);

        IRbe3 rbe2 = new Rbe3();
        rbe2.ID = lastElemen1DId++;
        rbe2.GridNode = ndN2.Id;
        rbe2.AddWeight(gabNode.Id, 1);
        rbe2.ComponentNumbers = "123456";
        analysisModel.Rbes3.Add(rbe2);

        return new Tuple<Node, Node>(ndN1, ndN2);
      }
    }

    /// <summary>
    /// Returns +1 when the point 1e-2 along +Y of the given LCS, in its Z = 0 plane, tests as
    /// Collinear with the outline within the given tolerances; otherwise returns -1.
    /// </summary>
    private double GabPointInPlate(IPoint3D segPoint, IMatrix44 areaSegnentLCS, IPolyLine3D polyLine3D)
    {
      var offsetx = 1e-2;
      var p1 = areaSegnentLCS.TransformToLCS(segPoint);
      var p2 = areaSegnentLCS.TransformToLCS(segPoint);
      p1.Z = 0;
      p1.Y = offsetx;

      p2.Z = 0;
      p2.Y = -1 * offsetx;

      var ip1 = areaSegnentLCS.TransformToGCS(p1);
      var ip2 = areaSegnentLCS.TransformToGCS(p2);

      bool t2 = GeomOperation.IsPointOn(polyLine3D, ip1, 1e-03, 1e-4) == IntersectionResults.Collinear;
      if (t2)
      {
        return 1;
      }
      else
      {
        return -1;
      }
    }

    /// <summary>
    /// Adds a gap with the fixed stiffness Kr between two nodes. Each gap gets its own new PGap
    /// property with RO 1e-8, so both the property id and the element id advance once per call.
    /// </summary>
    private void CreateGabElement(Node segPoint, Node gabNode, IAnalysisModel analysisModel)
    {
      double Kr = 8.246680715673207e9;

      IPGap prop = new PGap();
      prop.ID = lastPropertyId++;
      prop.KC = Kr;
      prop.RO = 1E-08;
      analysisModel.PGaps.Add(prop);

      ICGap elem = new CGap();
      elem.ID = lastElemen1DId++;
      elem.IdBeginNode = segPoint.Id;
      elem.IdEndNode = gabNode.Id;
      elem.IdPhysicalType1D = prop.ID;
      analysisModel.CGaps.Add(elem);
    }

    /// <summary>
    /// Same as CreateGabElement but with the caller's stiffness, as computed per pair for contact
    /// welds.
    /// </summary>
    private void CreateGapElementIntoWeld(Node startPoint, Node endNode, IAnalysisModel analysisModel, double gapStiff)
    {
      IPGap prop = new PGap();
      prop.ID = lastPropertyId++;
      prop.KC = gapStiff;
      prop.RO = 1E-08;
      analysisModel.PGaps.Add(prop);

      ICGap elem = new CGap();
      elem.ID = lastElemen1DId++;
      elem.IdBeginNode = startPoint.Id;
      elem.IdEndNode = endNode.Id;
      elem.IdPhysicalType1D = prop.ID;
      analysisModel.CGaps.Add(elem);
    }

    /// <summary>
    /// Spreads a unit force at segPoint onto the nodes mapped to areaSegnent by linear
    /// interpolation along the segment's local X. Node X values are walked in list order as
    /// consecutive pairs. A match within 1e-4 puts weight 1 on that node. Otherwise, the first pair
    /// with t1 ≤ x ≤ t2 gets weights (t2 − x)/(t2 − t1) and (x − t1)/(t2 − t1).
    /// </summary>
    private IList<ForceInNode> LineToLineContact(IPoint3D segPoint, ISegment3D areaSegnent, IMatrix44 areaSegnentLCS,
        IAnalysisModel analysisModel)
    {
      IList<ForceInNode> nodeLoad = new List<ForceInNode>();
      IList<IPoint3D> torIntersectionPoints = null;
      if (analysisModel.MapLineNodes.TryGetValue(areaSegnent, out torIntersectionPoints))
      {
        // Only the position of segPoint along the segment's X matters; its Y and Z offsets are
        // dropped.
        var semgPointLCS = areaSegnentLCS.TransformToLCS(segPoint);
        semgPointLCS.Z = 0;
        semgPointLCS.Y = 0;
        var semgPointGcS = areaSegnentLCS.TransformToGCS(semgPointLCS);

        IList<double> tax = new List<double>(torIntersectionPoints.Count);
        foreach (var torPoint in torIntersectionPoints)
        {
          var tlc1 = areaSegnentLCS.TransformToLCS(torPoint);
          tax.Add(tlc1.X);
        }

        // Example: t1 = 0, t2 = 0.1 and x = 0.03 give weights 0.7 and 0.3. A bracket is found only
        // where the pair is in ascending X. The result is empty with no segment entry, fewer than
        // two nodes, or x outside every pair.
        for (int i = 0; i < tax.Count - 1; i++)
        {
          var t1 = tax[i];
          var t2 = tax[i + 1];
          if (t1.IsEqual(semgPointLCS.X, 1e-4))
          {
            AddStiffForceImpouls(1, (torIntersectionPoints[i] as IModelItem).Id, nodeLoad);
            break;
          }
          else if (t2.IsEqual(semgPointLCS.X, 1e-4))
          {
            AddStiffForceImpouls(1, (torIntersectionPoints[i + 1] as IModelItem).Id, nodeLoad);
            break;
          }
          else if (t1 <= semgPointLCS.X && semgPointLCS.X <= t2)
          {
            var d1 = t2 - t1;
            var d2 = semgPointLCS.X - t1;
            var a1 = (t2 - semgPointLCS.X) / d1;
            var a2 = d2 / d1;
            AddStiffForceImpouls(a1, (torIntersectionPoints[i] as IModelItem).Id, nodeLoad);
            AddStiffForceImpouls(a2, (torIntersectionPoints[i + 1] as IModelItem).Id, nodeLoad);
            break;
          }
        }
      }

      return nodeLoad;
    }

    /// <summary>
    /// ConnectedParts[0] is the plate the edge line is loaded into; nothing happens unless both
    /// connected parts are plates. The edge line is Line2, or RelatedPltEdge as a one-segment
    /// polyline when present.
    /// </summary>
    private void AddWeldElementsContactsEdgeArea(IWeld wld, IAnalysisModel analysisModel)
    {
      var lineEdge = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        lineEdge = new PolyLine3D();
        lineEdge.Add(wld.Geometry.RelatedPltEdge);
      }


      var linepl1 = wld.Geometry.Line1;
      var linepl2 = wld.Geometry.Line2;

      IPlate plateArea = wld.ConnectedParts[0] as IPlate;

      if (!(wld.ConnectedParts[1] is IPlate) || plateArea == null)
        return;

      AddWeldElementsContactsEdgeArea(lineEdge, plateArea, analysisModel);
    }

    /// <summary>
    /// For each node on the edge line's segments, a unit load at the node's position in the plate's
    /// region system drives an RBE3 at the node's projection onto the plate plane (Z = 0). A
    /// fixed-stiffness gap then joins the line node to that projection. Unlike the edge-to-edge
    /// case, there is no sideways shift and there are no midpoint nodes.
    /// </summary>
    private void AddWeldElementsContactsEdgeArea(IPolyLine3D lineEdge, IPlate plateArea, IAnalysisModel analysisModel)
    {
      IList<IFemElement2D> elements2D = null;
      if (analysisModel.MapStructuralElem2D.TryGetValue(plateArea.UniqueId, out elements2D))
      {
        IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, elements2D);
        var nodes = CreateTransformedNodesForRegion(regionNodes, plateArea.Geometry);

        AnalysisFreeLoad load = new AnalysisFreeLoad(nodes, elements2D);
        if (load.GetErrNum() == 0)
        {
          foreach (var areaSegnent in lineEdge.Segments)
          {
            ISegment3D actualSegnent = areaSegnent;
            if (!analysisModel.MapLineNodes.ContainsKey(actualSegnent))
            {
              // Unmatched segments go through TryGetSegment; when that fails the method stops, and
              // later segments get no links.
              actualSegnent = TryGetSegment(areaSegnent, analysisModel.MapLineNodes.Keys);
              if (actualSegnent == null)
              {
                return;
              }
            }

            IMatrix44 lcsRegion = GeomOperation.MatrixRegion(plateArea.Geometry);

            IList<IPoint3D> pointContacs2 = null;
            if (analysisModel.MapLineNodes.TryGetValue(actualSegnent, out pointContacs2))
            {
              foreach (var firstLinePoint in pointContacs2)
              {
                // The load point keeps its out-of-plane Z, while the driven node created below is
                // placed at Z = 0.
                var pointPlate = lcsRegion.TransformToLCS(firstLinePoint);
                double loadValue = 1;

                load.AddPointLoad(pointPlate, loadValue);

                var analysed = load.GetAnalysedLoad();
                if (analysed.Any())
                {
                  var pPlateLCS = lcsRegion.TransformToLCS(firstLinePoint);
                  pPlateLCS.Z = 0;
                  var pPlateGCS = lcsRegion.TransformToGCS(pPlateLCS);
                  Node addNode = AddNodeGeneratedReturned(pPlateGCS, analysisModel.Nodes);
                  if (CreateWeldRBE3(addNode, analysed, analysisModel))
                  {
                    drivedPoints.Add(addNode.Id);
                    SetDependencies(addNode.Id, analysed);
                  }

                  CreateGabElement(firstLinePoint as Node, addNode, analysisModel);
                }

                // Reset after every node so that each analysis sees only its own unit load.
                load.ResetAll();
              }
            }
          }
        }
        load.ReleaseMem();
      }
    }

    /// <summary>
    /// Ties a point on a plate to the neighbouring arc plates, next and previous among the uncoiled
    /// plates. A direct link at SegPoint is tried on each side. Only when neither side gives one
    /// does it fall back to the nearest projected point on a neighbour found by TryGetNeighb, again
    /// for both sides.
    /// </summary>
    private void LinkArcs(LinkArcSegnent arcSegment, IAnalysisModel analysisModel)
    {
      var nextArcPlates = NextArcPlates(arcSegment.UncoiledPlates, arcSegment.PlateArea);
      var prevArcPlates = PrevArcPlates(arcSegment.UncoiledPlates, arcSegment.PlateArea);

      var createdNext = false;
      var createdPrev = false;

      if (TryGetArcSegment(nextArcPlates, arcSegment.PlateArea, arcSegment.SegPoint, out var arcPlate))
      {
        LinkArcs(arcPlate, arcSegment.SegPoint, arcSegment.PlateArea.LCS, arcSegment.LinkType, analysisModel);
        createdNext = true;
      }

      // arcPlate is reused as the out variable for the previous side.
      if (TryGetArcSegment(prevArcPlates, arcSegment.PlateArea, arcSegment.SegPoint, out arcPlate))
      {
        LinkArcs(arcPlate, arcSegment.SegPoint, arcSegment.PlateArea.LCS, arcSegment.LinkType, analysisModel);
        createdPrev = true;
      }

      if (!createdNext && !createdPrev)
      {
        if (TryGetNeighb(nextArcPlates, arcSegment.PlateArea, arcSegment.SegPoint, out arcPlate, out var segPointNeigb))
        {
          LinkArcs(arcPlate, arcSegment.SegPoint, segPointNeigb, arcSegment.PlateArea.LCS, arcSegment.LinkType, analysisModel);
        }

        if (TryGetNeighb(prevArcPlates, arcSegment.PlateArea, arcSegment.SegPoint, out arcPlate, out var segPointNeigb2))
        {
          LinkArcs(arcPlate, arcSegment.SegPoint, segPointNeigb2, arcSegment.PlateArea.LCS, arcSegment.LinkType, analysisModel);
        }
      }
    }

    /// <summary>
    /// Finds the closest foot of a perpendicular from segPoint onto the segments of each plate's
    /// geometry projected by ProjectionGeometry. The search starts at 10, so farther points are
    /// never taken, and a later candidate replaces the best only if strictly nearer. Success needs
    /// the best distance below twice the area plate's thickness: a thickness of 0.01 accepts 0.015
    /// but not 0.03.
    /// </summary>
    private bool TryGetNeighb(IList<IPlate> nextArcPlates, IPlate plateArea, IPoint3D segPoint,
        out IPlate arcPlate, out IPoint3D segPointNeigb)
    {
      segPointNeigb = null;
      arcPlate = null;
      var maxToleracne = plateArea.Thickness * 2;
      var maxToleracnex = 10.0;
      foreach (var plate in nextArcPlates)
      {
        var prijectedPLine = ProjectionGeometry(plate, plateArea);

        IPoint3D pointOnSegmentArc = null;
        foreach (var seg3d in prijectedPLine.Segments)
        {
          var limitParam = 0.0;
          var s = GeomOperation.GetPerpendicuralPoint(seg3d, segPoint, ref limitParam);

          if (s && GeomOperation.GetPointOnSegment(seg3d, limitParam, ref pointOnSegmentArc))
          {
            var dist = GeomOperation.Distance(segPoint, pointOnSegmentArc);
            if (maxToleracnex > dist)
            {
              maxToleracnex = dist;
              segPointNeigb = pointOnSegmentArc;
              arcPlate = plate;
            }
          }
        }
      }

      if (maxToleracnex < maxToleracne && segPointNeigb != null && arcPlate != null)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Loads a unit force at segPoint into the arc plate's mesh, with the mesh nodes and the point
    /// both expressed in the given lcs. The distribution drives segPoint itself, and no gap is
    /// added. NotWeld links use CreateRbe3Refg123456_Refc123_1nodeRefc123456; all other link types
    /// use CreateWeldRBE3. segPoint is read as an IModelItem for the Id that is recorded as driven.
    /// </summary>
    private void LinkArcs(IPlate arcPlate, IPoint3D segPoint, IMatrix44 lcs, LinkArcSegnent.LinkTypeEnum linkType, IAnalysisModel analysisModel)
    {
      IList<IFemElement2D> elements2D = null;
      if (analysisModel.MapStructuralElem2D.TryGetValue(arcPlate.UniqueId, out elements2D))
      {
        IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, elements2D);
        var nodes = CreateTransformedNodesForRegion(regionNodes, lcs);
        var pointLCS = lcs.TransformToLCS(segPoint);

        AnalysisFreeLoad load = new AnalysisFreeLoad(nodes, elements2D);
        if (load.GetErrNum() == 0)
        {
          double loadValue = 1;
          load.AddPointLoad(pointLCS, loadValue);

          var analysed = load.GetAnalysedLoad();
          if (analysed.Count > 0)
          {
            if (linkType == LinkArcSegnent.LinkTypeEnum.NotWeld)
            {
              if (CreateRbe3Refg123456_Refc123_1nodeRefc123456(segPoint, analysed, analysisModel))
              {
                drivedPoints.Add((segPoint as IModelItem).Id);
                SetDependencies((segPoint as IModelItem).Id, analysed);
              }
            }
            else
            {
              if (CreateWeldRBE3(segPoint, analysed, analysisModel))
              {
                drivedPoints.Add((segPoint as IModelItem).Id);
                SetDependencies((segPoint as IModelItem).Id, analysed);
              }
            }
          }
        }
        load.ReleaseMem();
      }
    }
  }
}
