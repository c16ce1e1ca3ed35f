/*
 * Links weld seams between two plates into a finite-element analysis model by tying the mesh nodes
 * on the edge of the second (slave) plate to the first (master) plate. Each method pairs the
 * segments of the master polyline (Line2, or the single RelatedPltEdge when present) by index with
 * the segments of Line1 and Line2. For each pair it resolves the slave-plate segment whose nodes
 * are stored in analysisModel.MapLineNodes, then connects those nodes in one of four ways:
 * interpolated RBE3 links, RBE2 grid membership, AddRbe3Links, or loads spread over the master
 * region through AnalysisFreeLoad. analysisModel.MapWeldPoints, keyed by the weld's UniqueId,
 * records the linked nodes and stops a weld from being processed twice; the drivedPoints
 * collections mark nodes that are already dependent.
 */
#pragma warning disable CS1591 // Suppress warnings for missing XML comments
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using WelmeVan;
using SyneLin.Connections.Commands;
using SyneLin.Connections.Model;
using PrideZa.Diagnostics;
using MathNet.Numerics.LinearAlgebra;
using AnalysisModel;
using AnalysisModelCreatorConnection;
using System.Resources;
using SyneLin.Connections.Data;
using System.Windows.Markup;
using CI.Material;
using GALVENO.BasicTypes;
using System.Linq.Expressions;
using PrideZa.ConnectionBasicTypes;

namespace AnalysisModelCreator
{
  public partial class ConnectionAnalysisDispatch: StructuralAnalysisDispatch
  {
    /// <summary>
    /// Ties the slave plate's edge nodes to the master edge along a butt weld, using interpolated
    /// RBE3 links from LineToLineWeld. Throws IdeaException when the master is hollow, the slave is
    /// not, and a mapped slave segment gets no line-to-line link.
    /// </summary>
    public void AddWeldButtEdgeToEdge(IWeld wld, AnalysisModel.IAnalysisModel analysisModel)
    {
      IList<LinkArcSegnent> arcToLinking = new List<LinkArcSegnent>();
      // When the weld carries a related plate edge, that single edge replaces Line2 as the master
      // polyline, so the loop below runs exactly once.
      IPolyLine3D segPolyLineMaster = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        segPolyLineMaster = new PolyLine3D();
        segPolyLineMaster.Add(wld.Geometry.RelatedPltEdge);
      }

      IPolyLine3D segPolySlave1 = wld.Geometry.Line1;
      IPolyLine3D segPolySlave2 = wld.Geometry.Line2;
      double lengthSlave1 = GeomOperation.GetLength(segPolySlave1);
      double lengthSlave2 = GeomOperation.GetLength(segPolySlave2);
      // Exits before anything is registered in MapWeldPoints when either seam line is shorter than
      // 0.0001, so a later call for the same weld is not blocked.
      if (lengthSlave1 < 0.0001 ||
        lengthSlave2 < 0.0001)
      {
        return;
      }

      // ConnectedParts[0] is taken as the master plate and ConnectedParts[1] as the slave plate;
      // both must be plates, because the code dereferences them below.
      IPlate plateMaster2d = wld.ConnectedParts[0] as IPlate;
      IPlate plateSlave2d = wld.ConnectedParts[1] as IPlate;

      bool masterPltHlw = PartHollowSection(plateMaster2d, connectionModel);
      bool slavePltHlw = PartHollowSection(plateSlave2d, connectionModel);

      // Runs before any segment lookup on the slave plate's geometry.
      GetPlateSegments(plateSlave2d);

      IList<IPlate> plateAreaMaster = new List<IPlate>();
      bool plateMasterUncoiled = PlateAreaUncoiledPart(plateMaster2d, plateAreaMaster);

      // A weld already present in MapWeldPoints has been linked before; returning here avoids a
      // duplicate key in Add and avoids linking the same nodes twice.
      if (analysisModel.MapWeldPoints.ContainsKey(wld.UniqueId))
      {
        return;
      }

      IList<ISegment3D> unmappedSegments = new List<ISegment3D>();
      IList<IPoint3D> mapWeldPoints = new List<IPoint3D>();
      // The list is registered first and filled afterwards, so every later Add on mapWeldPoints
      // shows up under this weld's key.
      analysisModel.MapWeldPoints.Add(wld.UniqueId, mapWeldPoints);

      // j pairs the k-th master segment with the k-th segment of Line1 and Line2. Both lines need
      // at least as many segments as the master polyline, or ElementAt throws.
      int j = 0;
      foreach (var lineMaster in segPolyLineMaster.Segments)
      {
        var lineSlave1 = segPolySlave1.Segments.ElementAt(j);
        var lineSlave2 = segPolySlave2.Segments.ElementAt(j++);

        // The master segment itself is tried as a MapLineNodes key first. The fallbacks then
        // search the slave plate's segments, in order, against the master segment, against the
        // Line2 segment, and finally with TryGetSegmentOn using the master and Line1 segments.
        ISegment3D segSlave = lineMaster;
        if (!analysisModel.MapLineNodes.ContainsKey(segSlave))
        {
          segSlave = TryGetSegment(lineMaster, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
          if (segSlave == null)
          {
            segSlave = TryGetSegment(lineSlave2, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
          }

          if (segSlave == null)
          {
            segSlave = TryGetSegmentOn(lineMaster, lineSlave1, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
          }
        }

        if (segSlave != null)
        {
          // Picks, among the segments that already own mesh nodes, the one matching the Line1
          // segment and the slave segment. Its local frame is used to project each slave node onto
          // it.
          ISegment3D master = TryGetSegmentOn(lineSlave1, segSlave, analysisModel.MapLineNodes.Keys);
          IMatrix44 masterLCS = GeomOperation.GetTransformation(master);
          if (analysisModel.MapLineNodes.TryGetValue(segSlave, out IList<IPoint3D> points))
          {
            bool isLineToLine = false;
            foreach (IPoint3D p in points)
            {
              Point3D originalPoint = new Point3D(p);
              // A node that is already dependent is only recorded as a weld point, and only when
              // it does not belong to an RBE2. It is not re-linked, so a node never gets two
              // dependency definitions. drivedPoints here is the member set that LineToLineWeld
              // adds to.
              if (drivedPoints.Contains((p as IModelItem).Id))
              {
                if (!drivedPointsRbe2.Contains((p as IModelItem).Id))
                {
                  mapWeldPoints.Add(p);
                }
              }
              else if (master != null && LineToLineWeld(p, master, masterLCS, analysisModel))
              {
                mapWeldPoints.Add(p);
                isLineToLine = true;
              }
            }

            // Only the pairing of a hollow master with a solid slave requires every segment to be
            // linked. A segment that could not be resolved at all never reaches this list.
            if (masterPltHlw && !slavePltHlw)
            {
              if (!isLineToLine)
              {
                unmappedSegments.Add(segSlave);
              }
            }
          }
        }
      }

      foreach (var item in arcToLinking)
      {
        LinkArcs(item, analysisModel);
      }

      // Thrown after the whole loop, so any weld points already linked stay registered. The
      // message names the beam only when the master plate belongs to a connected beam.
      if (unmappedSegments.Any())
      {
        IConnectedBeam connectedBeam = AnalysisModelCreatorOperations.GetPlateBeam(plateMaster2d, connectionModel);
        if (connectedBeam == null)
        {
          throw new IdeaException(ButtWeldWarning() + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
        }

        throw new IdeaException(ButtWeldWarning() + " " + connectedBeam.Name + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
      }
    }

    /// <summary>
    /// Adds the node Ids along the slave plate's edge to the grid of the given RBE2, making them
    /// follow a rigid plate. Segments that cannot be resolved are logged and skipped rather than
    /// raising an error.
    /// </summary>
    public void SetWeldToRigidPlate_EdgeToSurface(IWeld wld, AnalysisModel.IAnalysisModel analysisModel, AnalysisModel.Rbe2 rbe2)
    {
      IPolyLine3D segPolyLineMaster = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        segPolyLineMaster = new PolyLine3D();
        segPolyLineMaster.Add(wld.Geometry.RelatedPltEdge);
      }

      // Line2 serves as both the master fallback and the slave line here; Line1 is not used.
      IPolyLine3D segPolySlave = wld.Geometry.Line2;

      IPlate plateSlave2d = wld.ConnectedParts[1] as IPlate;
      GetPlateSegments(plateSlave2d);

      var isMapedEdge = analysisModel.MapLineNodes.ContainsKey(segPolyLineMaster[0]);

      int j = 0;
      foreach (var lineMaster in segPolyLineMaster.Segments)
      {
        var length = GeomOperation.GetLength(lineMaster);

        var lineSlave = segPolySlave.Segments.ElementAt(j++);

        // Same resolution order as in the butt-weld methods, but without the TryGetSegmentOn
        // fallback.
        ISegment3D segSlave = lineMaster;
        if (!analysisModel.MapLineNodes.ContainsKey(segSlave))
        {
          segSlave = TryGetSegment(lineMaster, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
          if (segSlave == null)
          {
            segSlave = TryGetSegment(lineSlave, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
          }
        }

        // A missing segment only leaves that part of the edge free. The remaining segments are
        // still processed.
        if (segSlave == null)
        {
          ideaLogger.LogWarning("Unmapped nodes at plate edge connecting to rigid plate");
          continue;
        }

        if (analysisModel.MapLineNodes.TryGetValue(segSlave, out IList<IPoint3D> points))
        {
          // Relies on every point stored in MapLineNodes being a Node, because node.Id is read
          // without a null check.
          var nodes = points.Select(p => p as Node).ToList();
          foreach (var node in nodes)
          {
            // A node shared by two adjoining segments (a corner, for example) is added to the grid
            // only once.
            if (!rbe2.GridNodes.Contains(node.Id))
            {
              rbe2.GridNodes.Add(node.Id);
            }
          }
        }
      }
    }

    /// <summary>
    /// Links the slave edge nodes of a butt weld onto the surface of the master plate through
    /// AddRbe3Links. This only happens when the master plate has 2D elements in MapStructuralElem2D
    /// and the region set-up in AnalysisFreeLoad reports no error; otherwise the weld stays
    /// registered with an empty point list.
    /// </summary>
    public void AddWeldButtEdgeToSurface(IWeld wld, IList<int> drivedPoints, AnalysisModel.IAnalysisModel analysisModel)
    {
      IList<LinkArcSegnent> arcToLinking = new List<LinkArcSegnent>();
      IPolyLine3D segPolyLineMaster = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        segPolyLineMaster = new PolyLine3D();
        segPolyLineMaster.Add(wld.Geometry.RelatedPltEdge);
      }

      IPolyLine3D segPolySlave1 = wld.Geometry.Line1;
      IPolyLine3D segPolySlave2 = wld.Geometry.Line2;

      IPlate plateMaster2d = wld.ConnectedParts[0] as IPlate;
      IPlate plateSlave2d = wld.ConnectedParts[1] as IPlate;

      bool masterPltHlw = PartHollowSection(plateMaster2d, connectionModel);
      bool slavePltHlw = PartHollowSection(plateSlave2d, connectionModel);
      double weldLen = plateMaster2d.Thickness * 15;

      if (weldLen <= analysisModel.MeshSetupData.MaxSize)
      {
        weldLen = analysisModel.MeshSetupData.MaxSize;
      }

      GetPlateSegments(plateSlave2d);

      IList<IPlate> plateAreaMaster = new List<IPlate>();
      bool plateMasterUncoiled = PlateAreaUncoiledPart(plateMaster2d, plateAreaMaster);

      // The duplicate check comes after GetPlateSegments and PlateAreaUncoiledPart, so those still
      // run for a weld that was already handled.
      if (analysisModel.MapWeldPoints.ContainsKey(wld.UniqueId))
      {
        return;
      }

      IList<ISegment3D> unmappedSegments = new List<ISegment3D>();
      IList<IPoint3D> mapWeldPoints = new List<IPoint3D>();
      analysisModel.MapWeldPoints.Add(wld.UniqueId, mapWeldPoints);
      // split region before meshing
      if (analysisModel.MapStructuralElem2D.TryGetValue(plateMaster2d.UniqueId, out IList<IFemElement2D> inRegion))
      {
        // meshing
        var regionNodes = GetRegionNodes(analysisModel, inRegion);
        // Region nodes are converted to coordinates relative to the master plate's geometry before
        // the AnalysisFreeLoad is built from them and the region's elements.
        IList<Point3D> transformedNodesForRegion = CreateTransformedNodesForRegion(regionNodes, plateMaster2d.Geometry);
        AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(transformedNodesForRegion, inRegion, 2);
        // A non-zero error number skips all linking, but ReleaseMem below still runs.
        if (analysisFreeLoad.GetErrNum() == 0)
        {
          Matrix44 masterRCS = GeomOperation.MatrixRegion(plateMaster2d.Geometry);
          Matrix44 slaveRCS_X = GeomOperation.MatrixRegion(plateSlave2d.Geometry);
          // When the seam is aligned to the first plate, the slave frame is rebuilt from the
          // master frame and rotated 90 degrees about its X axis, so it stands perpendicular to
          // the master plane regardless of the slave plate's own orientation.
          if (wld.Placement == WeldLinePlacemet.AlingToFirst)
          {
            slaveRCS_X = new Matrix44(masterRCS);
            slaveRCS_X.Rotate(Math.PI / 2, slaveRCS_X.AxisX);
          }

          int j = 0;
          foreach (var lineMaster in segPolyLineMaster.Segments)
          {
            var lengthMaster = GeomOperation.GetLength(lineMaster);
            var lineSlave1 = segPolySlave1.Segments.ElementAt(j);
            var lineSlave2 = segPolySlave2.Segments.ElementAt(j++);

            ISegment3D segSlave = lineMaster;
            if (!analysisModel.MapLineNodes.ContainsKey(segSlave))
            {
              segSlave = TryGetSegment(lineMaster, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              if (segSlave == null)
              {
                segSlave = TryGetSegment(lineSlave2, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              }

              if (segSlave == null)
              {
                segSlave = TryGetSegmentOn(lineMaster, lineSlave1, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              }
            }

            if (segSlave != null)
            {
              ISegment3D master = TryGetSegmentOn(lineSlave1, segSlave, analysisModel.MapLineNodes.Keys);
              IMatrix44 masterLCS = GeomOperation.GetTransformation(master);
              if (analysisModel.MapLineNodes.TryGetValue(segSlave, out IList<IPoint3D> points))
              {
                var nodes = points.Select(p => p as Node).ToList();
                // All nodes of the resolved slave segment are linked in one call, using the slave
                // plate's thickness and the slave frame chosen above. They are then recorded under
                // this weld's id.
                AddRbe3Links(nodes, plateMaster2d, slaveRCS_X, plateSlave2d.Thickness,
                          false, analysisModel, RodWeldEdge.notRodWeldInPlateHole, plateSlave2d);
                AddMapWeldPoints(wld.UniqueId, nodes, analysisModel);
              }
            }
          }
        }

        // Frees the resources of the AnalysisFreeLoad; it is called once per successful region
        // lookup, after the segment loop.
        analysisFreeLoad.ReleaseMem();
        foreach (var item in arcToLinking)
        {
          LinkArcs(item, analysisModel);
        }

        if (unmappedSegments.Any())
        {
          IConnectedBeam connectedBeam = AnalysisModelCreatorOperations.GetPlateBeam(plateMaster2d, connectionModel);
          if (connectedBeam == null)
          {
            throw new IdeaException(ButtWeldWarning() + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
          }

          throw new IdeaException(ButtWeldWarning() + " " + connectedBeam.Name + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
        }
      }
    }

    /// <summary>
    /// Ties each slave edge node to the master plate by applying a unit load at the weld position
    /// on the master region. The nodal forces that AnalysisFreeLoad returns become the weights of
    /// an RBE3 dependency. Nodes that land nowhere on an uncoiled master are deferred to arc
    /// linking through an MPC after the loop.
    /// </summary>
    private void AddWeldElementElastic_Obsolete(IWeld wld, IList<int> drivedPoints, AnalysisModel.IAnalysisModel analysisModel)
    {
      IList<LinkArcSegnent> arcToLinking = new List<LinkArcSegnent>();
      // The total load applied for each node is 1, so the returned nodal forces act directly as
      // weights that sum to about 1.
      double forceOneNode = 1;
      IPolyLine3D segPolyLineMaster = wld.Geometry.Line2;
      if (wld.Geometry.RelatedPltEdge != null)
      {
        segPolyLineMaster = new PolyLine3D();
        segPolyLineMaster.Add(wld.Geometry.RelatedPltEdge);
      }

      IPolyLine3D segPolySlave1 = wld.Geometry.Line1;
      IPolyLine3D segPolySlave2 = wld.Geometry.Line2;

      IPlate plateMaster2d = wld.ConnectedParts[0] as IPlate;
      IPlate plateSlave2d = wld.ConnectedParts[1] as IPlate;

      bool masterPltHlw = PartHollowSection(plateMaster2d, connectionModel);
      bool slavePltHlw = PartHollowSection(plateSlave2d, connectionModel);
      // The distance limit passed to FixDistance is 15 master thicknesses, but at least the
      // maximum mesh size. For example, a thickness of 0.01 gives 0.15, and a MaxSize of 0.2
      // raises it to 0.2.
      double weldLen = plateMaster2d.Thickness * 15;
      if (weldLen <= analysisModel.MeshSetupData.MaxSize)
      {
        weldLen = analysisModel.MeshSetupData.MaxSize;
      }

      GetPlateSegments(plateSlave2d);

      IList<IPlate> plateAreaMaster = new List<IPlate>();
      bool plateMasterUncoiled = PlateAreaUncoiledPart(plateMaster2d, plateAreaMaster);

      if (analysisModel.MapWeldPoints.ContainsKey(wld.UniqueId))
      {
        return;
      }

      IList<ISegment3D> unmappedSegments = new List<ISegment3D>();
      IList<IPoint3D> mapWeldPoints = new List<IPoint3D>();
      analysisModel.MapWeldPoints.Add(wld.UniqueId, mapWeldPoints);
      // split region before meshing
      if (analysisModel.MapStructuralElem2D.TryGetValue(plateMaster2d.UniqueId, out IList<IFemElement2D> inRegion))
      {
        // meshing
        var regionNodes = GetRegionNodes(analysisModel, inRegion);
        IList<Point3D> transformedNodesForRegion = CreateTransformedNodesForRegion(regionNodes, plateMaster2d.Geometry);
        AnalysisFreeLoad analysisFreeLoad = new AnalysisFreeLoad(transformedNodesForRegion, inRegion, 2);
        if (analysisFreeLoad.GetErrNum() == 0)
        {
          Matrix44 masterRCS = GeomOperation.MatrixRegion(plateMaster2d.Geometry);
          Matrix44 slaveRCS_X = GeomOperation.MatrixRegion(plateSlave2d.Geometry);
          if (wld.Placement == WeldLinePlacemet.AlingToFirst)
          {
            slaveRCS_X = new Matrix44(masterRCS);
            slaveRCS_X.Rotate(Math.PI / 2, slaveRCS_X.AxisX);
          }

          int j = 0;
          foreach (var lineMaster in segPolyLineMaster.Segments)
          {
            var lengthMaster = GeomOperation.GetLength(lineMaster);

            var lineSlave1 = segPolySlave1.Segments.ElementAt(j);
            var lineSlave2 = segPolySlave2.Segments.ElementAt(j++);

            ISegment3D segSlave = lineMaster;
            if (!analysisModel.MapLineNodes.ContainsKey(segSlave))
            {
              segSlave = TryGetSegment(lineMaster, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              if (segSlave == null)
              {
                segSlave = TryGetSegment(lineSlave2, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              }

              if (segSlave == null)
              {
                segSlave = TryGetSegmentOn(lineMaster, lineSlave1, GeomOperation.GetAllSegments(plateSlave2d.Geometry).ToList());
              }
            }

            if (segSlave != null)
            {
              ISegment3D master = TryGetSegmentOn(lineSlave1, segSlave, analysisModel.MapLineNodes.Keys);
              IMatrix44 masterLCS = GeomOperation.GetTransformation(master);
              if (analysisModel.MapLineNodes.TryGetValue(segSlave, out IList<IPoint3D> points))
              {
                bool isLineToLine = false;
                foreach (IPoint3D p in points)
                {
                  Point3D originalPoint = new Point3D(p);
                  {
                    // In this method drivedPoints is the parameter, not the member set used by
                    // LineToLineWeld.
                    if (drivedPoints.Contains((p as IModelItem).Id))
                    {
                      if (!drivedPointsRbe2.Contains((p as IModelItem).Id))
                      {
                        mapWeldPoints.Add(p);
                      }
                    }
                    else
                    {
                      // Master-frame coordinates of the node. Only the multi-point branch uses
                      // them, where Z is flattened.
                      IPoint3D localPointMaster = masterRCS.TransformToLCS(p);
                      // A seam placed on a surface is linked by interpolation along the nearest
                      // mapped segment, not by load spreading.
                      if (wld.Placement == WeldLinePlacemet.OnASurface)
                      {
                        if (master != null && LineToLineWeld(p, master, masterLCS, analysisModel))
                        {
                          mapWeldPoints.Add(p);
                          isLineToLine = true;
                        }
                      }
                      else
                      {
                        double masterPltThck = plateMaster2d.Thickness;
                        double slavePltThck = plateSlave2d.Thickness;
                        // With a hollow master, both thicknesses are halved before spreading. For
                        // example, 10 and 8 become 5 and 4.
                        if (masterPltHlw)
                        {
                          slavePltThck *= 0.5;
                          masterPltThck *= 0.5;
                        }

                        // Candidate load points on the master plate are derived from the node,
                        // both frames, both thicknesses and the weld size. Points that fall
                        // outside the master plate's geometry are then dropped.
                        IList<IPoint3D> newPoints = SpreadWeldToPoints(masterRCS, slaveRCS_X, p, slavePltThck,
                            masterPltThck, wld.Size, RodWeldEdge.notRodWeldInPlateHole);
                        newPoints = GetPointsInside(masterRCS, slaveRCS_X, plateMaster2d.Geometry, slavePltThck, newPoints);
                        bool isRigidPlate = plateMaster2d.PartType == PlatePartTypeEnum.RigidPlate;
                        // With no candidate on an uncoiled, non-rigid master, the node is queued
                        // for MPC arc linking. Loads are reset here because continue skips the
                        // reset at the end of the loop body.
                        if (!newPoints.Any() && plateMasterUncoiled && !isRigidPlate)
                        {
                          LinkArcSegnent arcSegnent = new LinkArcSegnent(p, plateAreaMaster, plateMaster2d, LinkArcSegnent.LinkTypeEnum.Mpc);
                          arcToLinking.Add(arcSegnent);
                          analysisFreeLoad.ResetAll(2);
                          continue;
                        }

                        MakePointsSymmetrical(newPoints, masterRCS, slaveRCS_X);
                        var lengthWld = GeomOperation.GetLength(wld.Geometry.Line1);
                        var maxLenght = lengthWld + (plateMaster2d.Thickness * 2);
                        bool shouldHoleFixed = false;
                        // Treats the master segment as a fixed hole edge when it is at least as
                        // long as the Line1 seam (within 0.0001) but shorter than the seam plus
                        // two master thicknesses. For example, with a seam of 100 and a thickness
                        // of 10 the limit is 120: a segment of 110 qualifies, while 90 or 130 do
                        // not.
                        if (lengthWld < lengthMaster + 0.0001 && lengthMaster < maxLenght)
                        {
                          shouldHoleFixed = true;
                        }

                        // HolePiping is tried only while there are still no candidate points.
                        if ((IsHole(segSlave, plateSlave2d.Geometry) || shouldHoleFixed) && !newPoints.Any())
                        {
                          HolePiping(newPoints, wld, p, masterRCS, slaveRCS_X, plateSlave2d, plateMaster2d);
                        }

                        // As a last attempt, a copy of the node is moved onto the seam level and
                        // spread again with the full, unhalved thicknesses.
                        if (!newPoints.Any())
                        {
                          // move point to the same level as the seam
                          AdaptSegPoint(wld, originalPoint);
                          newPoints = SpreadWeldToPoints(masterRCS, slaveRCS_X, originalPoint,
                                                    plateSlave2d.Thickness, plateMaster2d.Thickness, wld.Size, RodWeldEdge.notRodWeldInPlateHole);
                        }

                        // A single candidate receives the whole unit load as a point load. A node
                        // whose returned forces sum to zero is still recorded as a weld point but
                        // gets no RBE3.
                        if (newPoints.Count == 1)
                        {
                          var intersections = newPoints[0];
                          var forceForCalcSumL = forceOneNode;

                          analysisFreeLoad.AddPointLoad(intersections, forceForCalcSumL, 2);
                          var forceTranslate = analysisFreeLoad.GetAnalysedLoad(2, 0.001);
                          // Nodal forces below the 0.001 tolerance are not returned, so an empty
                          // result leaves the node unlinked.
                          if (forceTranslate.Count > 0)
                          {
                            mapWeldPoints.Add(p);
                            double sumForce = 0;
                            foreach (var item in forceTranslate)
                            {
                              sumForce += item.ForceZ;
                            }

                            // A zero resultant gives no usable weights, so the RBE3 is skipped and
                            // the loads are cleared for the next node.
                            if (GALVENO.Extension.IsEqual(sumForce, 0))
                            {
                              analysisFreeLoad.ResetAll(2);
                              continue;
                            }

                            if (CreateRbe3Refg123456_Refc123_1nodeRefc123456(p, forceTranslate, analysisModel))
                            {
                              drivedPoints.Add((p as IModelItem).Id);
                              SetDependencies((p as IModelItem).Id, forceTranslate);
                              isLineToLine = true;
                            }
                          }
                        }
                        else if (newPoints.Count > 1)
                        {
                          // With several candidates, the unit load is spread as a uniform line
                          // load from the first to the last point. Its intensity is 1 divided by
                          // their distance; for example, a distance of 0.05 gives 20 per unit
                          // length. Candidates closer together than 1e-10 produce no link.
                          var start = newPoints.First();
                          var end = newPoints.Last();
                          var length = GeomOperation.Distance(start, end);
                          if (length > 0.0000000001)
                          {
                            double lineForceOneLenght = forceOneNode / length;
                            analysisFreeLoad.AddLineLoad(start, end, lineForceOneLenght, lineForceOneLenght, 2);
                            var forceTranslate = analysisFreeLoad.GetAnalysedLoad(2, 0.001);

                            // if no analysed force in result, try to apply the force to single nodes
                            if (forceTranslate.Count == 0)
                            {
                              // When the line load yields no nodal forces, the loads are cleared
                              // and the unit total is split evenly over the candidates instead.
                              // For example, 4 points get 0.25 each, and the result is read with
                              // the finer tolerance of 0.00001.
                              analysisFreeLoad.ResetAll(2);
                              // try to set forces in all points
                              lineForceOneLenght = forceOneNode / newPoints.Count;
                              foreach (var item in newPoints)
                              {
                                analysisFreeLoad.AddPointLoad(item, lineForceOneLenght, 2);
                              }

                              forceTranslate = analysisFreeLoad.GetAnalysedLoad(2, 0.00001);
                            }

                            if (forceTranslate.Count > 0)
                            {
                              mapWeldPoints.Add(p);
                              // The raw nodal forces are adjusted in a fixed order before use:
                              // FixTree, FixDependencies, FixDistance with the weldLen limit, then
                              // FixWeights.
                              FixTree((p as IModelItem).Id, forceTranslate);
                              FixDependencies((p as IModelItem).Id, forceTranslate);
                              FixDistance((p as IModelItem).Id, forceTranslate, analysisModel, weldLen);
                              FixWeights(forceTranslate);

                              double sumForce = 0;
                              foreach (var item in forceTranslate)
                              {
                                sumForce += item.ForceZ;
                              }

                              if (GALVENO.Extension.IsEqual(sumForce, 0))
                              {
                                analysisFreeLoad.ResetAll(2);
                                continue;
                              }

                              localPointMaster.Z = 0;

                              masterRCS.TransformToGCS(localPointMaster);
                              if (CreateRbe3Refg123456_Refc123_1nodeRefc123456(p, forceTranslate, analysisModel))
                              {
                                drivedPoints.Add((p as IModelItem).Id);
                                SetDependencies((p as IModelItem).Id, forceTranslate);
                                isLineToLine = true;
                              }
                            }
                          }
                        }
                      }
                    }
                  }

                  // Clears the loads after every node so that the next node's analysis starts from
                  // an unloaded region.
                  analysisFreeLoad.ResetAll(2);
                }

                // The unmapped-segment error applies only to butt welds placed on the second plate
                // or on a surface, with a hollow master and a solid slave, when no node of the
                // segment was linked.
                if (wld.WeldType.HasFlag(WeldTypeCode.ButtWeld))
                {
                  if (wld.Placement == WeldLinePlacemet.AlingToSecond || wld.Placement == WeldLinePlacemet.OnASurface)
                  {
                    if (masterPltHlw && !slavePltHlw)
                    {
                      if (!isLineToLine)
                      {
                        unmappedSegments.Add(segSlave);
                      }
                    }
                  }
                }
              }
            }
          }
        }

        analysisFreeLoad.ReleaseMem();
        foreach (var item in arcToLinking)
        {
          LinkArcs(item, analysisModel);
        }

        if (unmappedSegments.Any())
        {
          IConnectedBeam connectedBeam = AnalysisModelCreatorOperations.GetPlateBeam(plateMaster2d, connectionModel);
          if (connectedBeam == null)
          {
            throw new IdeaException(ButtWeldWarning() + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
          }

          throw new IdeaException(ButtWeldWarning() + " " + connectedBeam.Name + " " + ConnectedBeamTools.GetPartTypeNameWithSequence(plateMaster2d));
        }
      }
    }

    /// <summary>
    /// Links one slave node to the nodes of a mapped master segment with linear-interpolation
    /// weights, then creates an RBE3 for it. Returns true only when CreateWeldRBE3 succeeds; in
    /// that case the node is also added to the member drivedPoints and its dependencies are set.
    /// </summary>
    private bool LineToLineWeld(IPoint3D segPoint, ISegment3D areaSegnent, IMatrix44 areaSegnentLCS, AnalysisModel.IAnalysisModel analysisModel)
    {
      if (analysisModel.MapLineNodes.TryGetValue(areaSegnent, out IList<IPoint3D> avlNodesOnSegnet))
      {
        // The node is projected into the segment's local frame, and Y and Z are cleared. Only its
        // position along the segment axis (local X) decides the weights.
        IPoint3D localPointMaster = areaSegnentLCS.TransformToLCS(segPoint);
        // rigidly plate have to have on plane z = 0
        localPointMaster.Z = localPointMaster.Y = 0;
        areaSegnentLCS.TransformToGCS(localPointMaster);
        // Each mapped node is reduced to its local X coordinate, keeping its index, so that a
        // weight can be traced back to the node at the same position in avlNodesOnSegnet.
        IList<double> nodesOnXAxis = new List<double>(avlNodesOnSegnet.Count);
        foreach (var item in avlNodesOnSegnet)
        {
          IPoint3D lp = areaSegnentLCS.TransformToLCS(item);
          nodesOnXAxis.Add(lp.X);
        }

        IList<AnalysisModel.ForceInNode> listOfForceForNodes = new List<AnalysisModel.ForceInNode>();

        // Walks consecutive node pairs. The interval test assumes the mapped nodes are stored in
        // ascending local X. With fewer than two nodes, or a point outside every interval, the
        // list stays empty and the method returns false.
        for (int i = 0; i < nodesOnXAxis.Count - 1; i++)
        {
          double nodeX1 = nodesOnXAxis[i];
          double nodeX2 = nodesOnXAxis[i + 1];
          // A point within 0.0001 of a node takes that node alone with weight 1.
          if (GALVENO.Extension.IsEqual(nodeX1, localPointMaster.X, 0.0001))
          {
            AddStiffForceImpouls(1, (avlNodesOnSegnet[i] as IModelItem).Id, listOfForceForNodes);
            break;
          }

          if (GALVENO.Extension.IsEqual(nodeX2, localPointMaster.X, 0.0001))
          {
            AddStiffForceImpouls(1, (avlNodesOnSegnet[i + 1] as IModelItem).Id, listOfForceForNodes);
            break;
          }

          if (nodeX1 <= localPointMaster.X && localPointMaster.X <= nodeX2)
          {
            double lenght = nodeX2 - nodeX1;
            double dist1 = localPointMaster.X - nodeX1;
            // Each weight is the share of the interval on the far side of the point. For example,
            // with nodes at X=0 and X=10 and the point at 2.5, the weights are 0.75 for the first
            // node and 0.25 for the second, summing to 1.
            double i1 = (nodeX2 - localPointMaster.X) / lenght;
            double i2 = dist1 / lenght;
            AddStiffForceImpouls(i1, (avlNodesOnSegnet[i] as IModelItem).Id, listOfForceForNodes);
            AddStiffForceImpouls(i2, (avlNodesOnSegnet[i + 1] as IModelItem).Id, listOfForceForNodes);
            break;
          }
        }

        // add the interaction to the mesh data - nodes of the part connected with weight
        if (listOfForceForNodes.Any())
        {
          // The weights are adjusted with FixTree and FixDependencies before the RBE3 is created,
          // as in the load-spreading path.
          FixTree((segPoint as IModelItem).Id, listOfForceForNodes);
          FixDependencies((segPoint as IModelItem).Id, listOfForceForNodes);
          // add some node to another part
          if (listOfForceForNodes.Any())
          {
            if (CreateWeldRBE3(segPoint, listOfForceForNodes, analysisModel))
            {
              drivedPoints.Add((segPoint as IModelItem).Id);
              SetDependencies((segPoint as IModelItem).Id, listOfForceForNodes);
              return true;
            }
          }
        }
      }

      // Reached when the segment has no mapped nodes, no interval contains the point, or
      // CreateWeldRBE3 fails.
      return false;
    }
  }
}
