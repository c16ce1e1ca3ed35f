/*
 * Helpers of the connection dispatch that turn plates, welds and bolts into analysis-model pieces.
 * They trim weld point lists against an edge plane, and they filter weighted node lists and
 * register them in the shared mpcDepencines map so that constraints do not chain back to their own
 * node. They also match outline segments and emit RBE3 entries (or, in an obsolete path, MPC
 * entries), numbered from lastElemen1DId. Plate meshing runs region lookup, mesh-size setup, line
 * meshing, bolt-radius size clamping and then per-member meshing under mesherLock, with element
 * sizes matched to regions by position. drivedPointsRbe3 records nodes already driven through
 * CreateRbe3Refg123456_Refc123_1nodeRefc123456, so that method never drives one twice.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using WelmeVan;
using SyneLin.Connections.Model;
using MathNet.Numerics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using GALVENO.DataModel;

namespace AnalysisModelCreator
{
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        #region Private utilities

        /// <summary>
        /// Make points symmetrical
        /// </summary>
        /// <param name="weldedPoints"></param>
        /// <param name="lcsRegion"></param>
        /// <param name="lcsEdge"></param>
        private void MakePointsSymmetrical(IList<IPoint3D> weldedPoints, Matrix44 lcsRegion, Matrix44 lcsEdge)
        {
            // With fewer than two points nothing changes. Otherwise the whole list, interior
            // points included, is replaced by two points (or one), chosen by where the first and
            // last points lie relative to the edge frame's XY plane.
            if (weldedPoints.Count > 1)
            {
                IPoint3D spt = weldedPoints[0];
                IPoint3D ept = weldedPoints[weldedPoints.Count - 1];
                // cpt is the point GetMidPoint returns for the two ends, kept in region
                // coordinates for the same-side case below.
                IPoint3D cpt = GetMidPoint(spt, ept);
                IPoint3D spt_gcs = lcsRegion.TransformToGCS(spt);
                IPoint3D ept_gcs = lcsRegion.TransformToGCS(ept);

                // Both ends go through global coordinates because the region and edge frames
                // differ; the sign of Z in the edge frame tells which side of its XY plane a point
                // is on.
                IPoint3D spt_gcs_to_lcs_edge = lcsEdge.TransformToLCS(spt_gcs);
                IPoint3D ept_gcs_to_lcs_edge = lcsEdge.TransformToLCS(ept_gcs);

                // same region on line
                if (OneSide(spt_gcs_to_lcs_edge, ept_gcs_to_lcs_edge))
                {
                    // Both ends are on one side, so the end nearer the plane (smaller |Z|) is kept
                    // together with cpt; equal |Z| picks ept.
                    if (Math.Abs(spt_gcs_to_lcs_edge.Z) < Math.Abs(ept_gcs_to_lcs_edge.Z))
                    {
                        weldedPoints.Clear();
                        weldedPoints.Add(spt);
                        weldedPoints.Add(cpt);
                        return;
                    }
                    else
                    {
                        weldedPoints.Clear();
                        weldedPoints.Add(ept);
                        weldedPoints.Add(cpt);
                        return;
                    }
                }

                IPoint3D pt_bonter;
                IPoint3D pt_bonter_gcs;
                IPoint3D pt_bonter_lcs_region;

                // The ends straddle the plane. In the edge frame, a point is built at the far
                // end's X and Y with the near end's Z negated, so the new pair spans the plane
                // symmetrically. Example: near Z = 2 and far Z = -5 give a point at Z = -2, and
                // the pair runs from Z = 2 to Z = -2. Equal |Z| goes to the else branch.
                if (Math.Abs(spt_gcs_to_lcs_edge.Z) < Math.Abs(ept_gcs_to_lcs_edge.Z))
                {
                    pt_bonter = new Point3D(ept_gcs_to_lcs_edge.X, ept_gcs_to_lcs_edge.Y, spt_gcs_to_lcs_edge.Z * -1.0);
                    pt_bonter_gcs = lcsEdge.TransformToGCS(pt_bonter);
                    pt_bonter_lcs_region = lcsRegion.TransformToLCS(pt_bonter_gcs);
                    weldedPoints.Clear();
                    // A mirrored point within 0.0001 of the near end would give a zero-length
                    // pair, so only the near end is kept.
                    if (GeomOperation.Distance(spt, pt_bonter_lcs_region) > 0.0001)
                    {
                        weldedPoints.Add(spt);
                        weldedPoints.Add(pt_bonter_lcs_region);
                    }
                    else
                        weldedPoints.Add(spt);
                }
                else
                {
                    // Same mirroring with ept as the near end: spt's X and Y with ept's Z negated.
                    pt_bonter = new Point3D(spt_gcs_to_lcs_edge.X, spt_gcs_to_lcs_edge.Y, ept_gcs_to_lcs_edge.Z * -1.0);
                    pt_bonter_gcs = lcsEdge.TransformToGCS(pt_bonter);
                    pt_bonter_lcs_region = lcsRegion.TransformToLCS(pt_bonter_gcs);
                    weldedPoints.Clear();
                    if (GeomOperation.Distance(ept, pt_bonter_lcs_region) > 0.0001)
                    {
                        weldedPoints.Add(ept);
                        weldedPoints.Add(pt_bonter_lcs_region);
                    }
                    else
                        weldedPoints.Add(ept);
                }
            }
        }

        /// <summary>
        /// True when neither Z is positive or neither is negative. A Z of exactly 0 pairs with
        /// either sign, so a point lying on the plane never counts as straddling.
        /// </summary>
        private bool OneSide(IPoint3D pt0, IPoint3D pt1)
        {
            if (pt0.Z <= 0 && pt1.Z <= 0)
                return true;
            if (0 <= pt0.Z && 0 <= pt1.Z)
                return true;
            return false;
        }

        /// <summary>
        /// Gets as list of the segments from the plate
        /// </summary>
        /// <param name="plateEdge"></param>
        /// <returns></returns>
        private IList<ISegment3D> GetPlateSegments(IPlate plateEdge)
        {
            // Fills a new list, so callers can add or remove entries without changing the
            // outline's own segment collection.
            IList<ISegment3D> ptsSegments = new List<ISegment3D>();
            foreach(ISegment3D outSegm in plateEdge.Geometry.Outline.Segments)
            {
                ptsSegments.Add(outSegm);
            }
            return ptsSegments;
        }

        /// <summary>
        /// test nodeId, linkId, mpcDepencines if in loop is the nodeId used
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        private bool AvailableLinkd(int nodeId, int linkId)
        {
            // Second level of AvailableLink's search: checks linkId's direct list, then passes
            // each entry to AvailableLinks for the last level.
            if (mpcDepencines.TryGetValue(linkId, out IList<int> listDependency))
            {
                if (listDependency.Contains(nodeId))
                    return false;
                foreach (int link in listDependency)
                {
                    if (!AvailableLinks(nodeId, link))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// test nodeId, linkId, mpcDepencines if in loop is the nodeId used
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        private bool AvailableLink(int nodeId, int linkId)
        {
            // Returns false when nodeId appears in the registered dependencies of linkId, of those
            // dependencies, or of theirs. This level checks linkId, AvailableLinkd checks the next
            // level and AvailableLinks the last. Chains longer than three steps are not examined,
            // and the fixed depth means the recursion ends even if the map holds cycles. An id
            // with no entry has no dependencies and counts as available.
            if (mpcDepencines.TryGetValue(linkId, out IList<int> listDependency))
            {
                if (listDependency.Contains(nodeId))
                    return false;
                foreach (int link in listDependency)
                {
                    if (!AvailableLinkd(nodeId, link))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// test nodeId, linkId, mpcDepencines if in loop is the nodeId used
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="linkId"></param>
        /// <returns></returns>
        private bool AvailableLinks(int nodeId, int linkId)
        {
            // Last level: only linkId's direct dependency list is checked, with no further
            // recursion.
            if (mpcDepencines.TryGetValue(linkId, out IList<int> listDependency))
            {
                if (listDependency.Contains(nodeId))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the points which are far from the nodeId
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="stiffWeights"></param>
        /// <param name="analysisModel"></param>
        private void FixDistance(int nodeId, IList<ForceInNode> stiffWeights,IAnalysisModel analysisModel, double distanceLimit)
        {
            // If nodeId has no mapped point, nothing is removed. Entries whose own node is
            // unmapped are kept too.
            IPoint3D pt0 = null;
            IPoint3D pt1 = null;
            var range = new List<ForceInNode>();
            if (analysisModel.MapedNodes.TryGetValue(nodeId, out pt0))
            {
                foreach (ForceInNode force in stiffWeights)
                {
                    if (analysisModel.MapedNodes.TryGetValue(force.IdNode, out pt1))
                    {
                        // Only nodes strictly farther than distanceLimit are removed; a node
                        // exactly at the limit stays.
                        if (GeomOperation.Distance(pt0, pt1) > distanceLimit)
                        {
                            range.Add(force);
                        }
                    }
                }
            }

            // Removals wait until after the scan, so the list is not changed while it is being
            // enumerated.
            foreach(ForceInNode force in range)
            {
                stiffWeights.Remove(force);
            }
        }

        /// <summary>
        /// Removes if the points are infinity loop
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="stiffWeights"></param>
        private void FixTree(int nodeId, IList<ForceInNode> stiffWeights)
        {
            var removes = new List<ForceInNode>();
            foreach (ForceInNode force in stiffWeights)
            {
                // An entry is dropped when its node's dependency chain (up to three steps deep)
                // already reaches nodeId, because making nodeId depend on that node would close a
                // loop.
                if (!AvailableLink(nodeId, force.IdNode))
                {
                    removes.Add(force);
                }
            }

            foreach(ForceInNode del in removes)
            {
                stiffWeights.Remove(del);
            }
        }

        /// <summary>
        /// Adds the force of the node if the ratio is not negligible
        /// </summary>
        /// <param name="ratio"></param>
        /// <param name="IdNode"></param>
        /// <param name="stiffWeights"></param>
        private void AddStiffForceImpouls(double ratio, int IdNode, IList<ForceInNode> stiffWeights)
        {
            // Zero, negative and tiny ratios at or below 0.00001 are skipped. The ratio is stored
            // as ForceZ, which later serves as the node's weight.
            if (ratio > 0.00001)
            {
                ForceInNode newforce = new ForceInNode();
                newforce.ForceZ = ratio;
                newforce.IdNode = IdNode;
                stiffWeights.Add(newforce);
            }
        }

        /// <summary>
        /// Fix dependencies if node same dep0 on same level is it solution 
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="stiffWeights"></param>
        private void FixDependencies(int nodeId, IList<ForceInNode> stiffWeights)
        {
            var removes = new List<ForceInNode>();
            foreach(ForceInNode force in stiffWeights)
            {
                // One-level version of FixTree: only entries whose node lists nodeId directly
                // among its dependencies are removed.
                if(mpcDepencines.TryGetValue(force.IdNode,out IList<int> s) &&
                   s.Contains(nodeId))
                    removes.Add(force);
            }

            foreach(ForceInNode del in removes)
            {
                stiffWeights.Remove(del);
            }
        }

        /// <summary>
        /// Register new dependecies
        /// </summary>
        /// <param name="nodeId"></param>
        /// <param name="stiffWeights"></param>
        private void SetDependencies(int nodeId, IList<ForceInNode> stiffWeights)
        {
            // Only the first registration for a node counts; later calls leave the existing list
            // as it is. The ids go into a new list, so later edits to stiffWeights do not alter
            // it. An empty stiffWeights registers an empty list, which blocks nothing in the
            // availability checks.
            if (!mpcDepencines.ContainsKey(nodeId))
            {
                IList<int> depencies = new List<int>(stiffWeights.Count);
                foreach(ForceInNode force in stiffWeights)
                {
                    depencies.Add(force.IdNode);
                }
                mpcDepencines.Add(nodeId, depencies);
            }
        }

        /// <summary>
        /// Get if segment is on segmentEdge
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="segmentEdge"></param>
        /// <param name="collectionSegmets"></param>
        /// <returns></returns>
        private ISegment3D TryGetSegmentOn(ISegment3D segment, ISegment3D segmentEdge, ICollection<ISegment3D> collectionSegmets)
        {
            // Returns the first collection segment that is longer than 0.001, is not equal to
            // segmentEdge and overlaps segment. With no match it returns segment itself, so the
            // result is never null.
            foreach (var collSegment in collectionSegmets)
            {
                if (GeomOperation.GetLength(collSegment) > 0.001 && !segmentEdge.Equals(collSegment))
                {
                    if (MyIsEqualOn(segment, collSegment, 0.001))
                        return collSegment;
                }
            }
            return segment;
        }

        /// <summary>
        /// Tests if the segments overlap
        /// </summary>
        /// <param name="segment1"></param>
        /// <param name="segment2"></param>
        /// <param name="tolerance"></param>
        /// <returns></returns>
        private bool MyIsEqualOn(ISegment3D segment1, ISegment3D segment2, double tolerance)
        {
            // True when one segment holds both ends of the other, or when they overlap in part: an
            // end of each lies on the other and those two ends differ. Example: (0,0,0)-(2,0,0)
            // and (1,0,0)-(3,0,0) match through the first partial test, since (1,0,0) and (2,0,0)
            // differ. pom0 and pom1 only receive positions and are not read.
            double pom0 = 0;
            double pom1 = 0;
            // one inside other
            if (GeomOperation.IsPointOnSegment(segment1, segment2.StartPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment1, segment2.EndPoint, ref pom1))
                return true;
            if (GeomOperation.IsPointOnSegment(segment2, segment1.StartPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment2, segment1.EndPoint, ref pom1))
                return true;

            // one side
            if (GeomOperation.IsPointOnSegment(segment1, segment2.StartPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment2, segment1.EndPoint, ref pom1) &&
                !GeomOperation.IsEqual(segment2.StartPoint, segment1.EndPoint))
                return true;

            // Mirror of the previous partial test with the roles swapped: segment2 runs into
            // segment1 from before segment1's start. The distinctness check stops segments that
            // only share that one point from matching here.
            if (GeomOperation.IsPointOnSegment(segment2, segment1.StartPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment1, segment2.EndPoint, ref pom1) &&
                !GeomOperation.IsEqual(segment1.StartPoint, segment2.EndPoint))
                return true;

            // Opposite-direction overlap: each segment's end point lies on the other, and the two
            // ends must not coincide.
            if (GeomOperation.IsPointOnSegment(segment1, segment2.EndPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment2, segment1.EndPoint, ref pom1) &&
                !GeomOperation.IsEqual(segment1.EndPoint, segment2.EndPoint))
                return true;

            // Opposite-direction overlap at the start ends: each start point lies on the other
            // segment, and the two starts must differ.
            if (GeomOperation.IsPointOnSegment(segment2, segment1.StartPoint, ref pom0) &&
                GeomOperation.IsPointOnSegment(segment1, segment2.StartPoint, ref pom1) &&
                !GeomOperation.IsEqual(segment2.StartPoint, segment1.StartPoint))
                return true;

            return false;
        }

        /// <summary>
        /// Any segment finds on the circumference 
        /// </summary>
        /// <param name="segment"></param>
        /// <param name="collectionSegmets"></param>
        /// <returns></returns>
        private ISegment3D TryGetSegment(ISegment3D segment, ICollection<ISegment3D> collectionSegmets)
        {
            // Exact match only: both ends must agree within 0.001, in either orientation. Returns
            // null when nothing matches, unlike TryGetSegmentOn.
            foreach (var collSegment in collectionSegmets)
            {
                if (MyIsEqual(segment, collSegment, 0.001))
                    return collSegment;
            }

            return null;
        }

        private bool MyIsEqual(ISegment3D segment1, ISegment3D segment2, double tolerance)
        {
            // Ends are compared pairwise, first in the same direction and then reversed, so (A,B)
            // matches (B,A).
            if (GeomOperation.IsEqual(segment1.StartPoint, segment2.StartPoint, tolerance) &&
                GeomOperation.IsEqual(segment1.EndPoint, segment2.EndPoint, tolerance))
                return true;

            if (GeomOperation.IsEqual(segment1.StartPoint, segment2.EndPoint, tolerance) &&
                GeomOperation.IsEqual(segment1.EndPoint, segment2.StartPoint, tolerance))
                return true;

            return false;
        }

        /// <summary>
        /// Save RBE3 to the ConnectionAnalysisModel
        /// Can make a problem, if a force of one point is sent on more than one of MPCs
        /// RBE3 can has many gridNodes and one force
        /// </summary>
        /// <param name="depNode"></param>
        /// <param name="stiffWeightsNodes"></param>
        /// <param name="analysisModel"></param>
        private bool CreateRbe3Refg123456_Refc123_1nodeRefc123456(IPoint3D depNode, IList<ForceInNode> stiffWeightsNodes, IAnalysisModel analysisModel)
        {
            // depNode must implement IModelItem, since its Id is read through an as-cast. With two
            // or more weighted nodes, each contributes translations only ("123"). A single
            // weighted node contributes all six components. An empty list returns false.
            if (stiffWeightsNodes.Count > 1)
            {
                // Is depNode.Id not drived
                if (!drivedPointsRbe3.Contains((depNode as IModelItem).Id))
                {
                    int dependednode = (depNode as IModelItem).Id;
                    // Is Id not a member of the free nodes
                    if (!stiffWeightsNodes.Select(b => b.IdNode == dependednode).Contains(true))
                    {
                        // The element is added to Rbes3 before it is filled. Its id is
                        // lastElemen1DId, which is post-incremented so the next 1D element gets
                        // the next number.
                        IRbe3Advanced rbe = new Rbe3Advanced();
                        analysisModel.Rbes3.Add(rbe);
                        rbe.ID = lastElemen1DId++;
                        rbe.GridNode = dependednode;
                        rbe.ComponentNumbers = "123456";
                        foreach (ForceInNode node in stiffWeightsNodes)
                        {
                            rbe.AddGridNode(node.IdNode, node.ForceZ, "123");
                        }

                        drivedPointsRbe3.Add((depNode as IModelItem).Id); // depencency beunded
                        return true;
                    }
                }
            }
            else if (stiffWeightsNodes.Count == 1)
            {
                // Same steps as the branch above, differing only in the component string given to
                // the single weighted node.
                if (!drivedPointsRbe3.Contains((depNode as IModelItem).Id))
                {
                    int dependednode = (depNode as IModelItem).Id;
                    // Is Id not a member of the free nodes
                    if (!stiffWeightsNodes.Select(b => b.IdNode == dependednode).Contains(true))
                    {
                        IRbe3Advanced rbe = new Rbe3Advanced();
                        analysisModel.Rbes3.Add(rbe);
                        rbe.ID = lastElemen1DId++;
                        rbe.GridNode = dependednode;
                        rbe.ComponentNumbers = "123456";
                        foreach (ForceInNode node in stiffWeightsNodes)
                        {
                            rbe.AddGridNode(node.IdNode, node.ForceZ, "123456");
                        }

                        drivedPointsRbe3.Add((depNode as IModelItem).Id); // depencency beunded
                        return true;
                    }
                }
            }
            // Reached when the list is empty, depNode is already driven, or depNode is among its
            // own weights.
            return false;
        }

        [Obsolete]
        private bool CreateMpc_Obsolete(IPoint3D depNode, IPoint3D transformedNoden, IList<ForceInNode> stiffWeightsNodes, IAnalysisModel analysisModel)
        {
            IPoint3D copyTransformNode = new Point3D(transformedNoden);
            bool hasMpc = false;
            var cc = GeomOperation.Subtract(depNode, copyTransformNode);
            GenMatrix bb = new GenMatrix(3, 3);
            bb.Matrix[0][0] = 0; bb.Matrix[0][1] = cc.DirectionZ; bb.Matrix[0][2] = -cc.DirectionY;
            bb.Matrix[1][0] = -cc.DirectionZ; bb.Matrix[1][1] = 0; bb.Matrix[1][2] = cc.DirectionX;
            bb.Matrix[2][0] = cc.DirectionY; bb.Matrix[2][1] = -cc.DirectionX; bb.Matrix[2][2] = 0;

            GenMatrix cb = new GenMatrix(6, 6);
            cb.Matrix[0][0] = 1; cb.Matrix[1][1] = 1; cb.Matrix[2][2] = 1;

            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    cb.Matrix[i][j + 3] = bb.Matrix[i][j];

            cb.Matrix[3][3] = 1; cb.Matrix[4][4] = 1; cb.Matrix[5][5] = 1;

            var dd = new Dictionary<int, GenMatrix>(stiffWeightsNodes.Count);

            foreach (ForceInNode fNode in stiffWeightsNodes)
            {
                // Each weighted node starts from cb. UpdateToLocal replaces both diagonal 3x3
                // blocks with that node's LCS axes, when it has one, and leaves the offset block.
                // The whole matrix is then scaled by the node's weight.
                GenMatrix global = new GenMatrix(cb);
                UpdateToLocal(global, fNode.IdNode);
                global.Multiply(fNode.ForceZ);
                dd.Add(fNode.IdNode, global);
            }

            // One MPC per component ii = 0..5 of depNode. depNode's component enters with
            // coefficient -1 and each node contributes row ii of its matrix, with terms whose size
            // is below 1e-8 left out, so the equation reads dep_ii = sum of weighted terms.
            for (int ii = 0; ii < 6; ii++)
            {
                int dependednode = (depNode as IModelItem).Id;
                IMpc mpc = new Mpc();
                // Every MPC built here gets ID 1.
                mpc.ID = 1;
                mpc.AddPointConstrain((depNode as IModelItem).Id, ii + 1, -1);
                bool bounded = true;

                foreach (KeyValuePair<int, GenMatrix> kv in dd)
                {
                    for (int j = 0; j < 6; j++)
                    {
                        double number = kv.Value.Matrix[ii][j];
                        if (!number.IsEqual(0, 0.00000001))
                        {
                            mpc.AddPointConstrain(kv.Key, j + 1, number);
                            // If depNode appears among its own weighted nodes with a non-zero
                            // term, the equation would reference itself, so bounded is cleared and
                            // that MPC is not added.
                            if (dependednode == kv.Key)
                                bounded = false;
                        }
                    }
                }

                if (bounded)
                {
                    analysisModel.Mpcs.Add(mpc);
                    hasMpc = true;
                }
            }
            // True when at least one of the six MPCs was added.
            return hasMpc;
        }

        /// <summary>
        /// Gets center point
        /// </summary>
        /// <param name="stiffWeightsNodes"></param>
        /// <param name="analysisModel"></param>
        /// <param name="centerPoint"></param>
        /// <returns></returns>
        private bool GetCenterPoint(IList<ForceInNode> stiffWeightsNodes,IAnalysisModel analysisModel, IPoint3D centerPoint)
        {
            // Computes the weighted mean of the mapped node positions, with ForceZ as the weight.
            // Entries with a weight within 0.0001 of zero, or with an unmapped node, are skipped.
            Vector3D pointVector = new Vector3D();
            double divisor = 0;
            for (int i = 0; i < stiffWeightsNodes.Count; i++)
            {
                double forceZ = stiffWeightsNodes[i].ForceZ;
                IPoint3D point;
                if (!forceZ.IsEqual(0, 0.0001) && analysisModel.MapedNodes.TryGetValue(stiffWeightsNodes[i].IdNode, out point))
                {
                    divisor += forceZ;
                    Vector3D nextPoint = new Vector3D(point.X, point.Y, point.Z);
                    nextPoint *= stiffWeightsNodes[i].ForceZ;
                    pointVector += nextPoint;
                }
            }
            // Succeeds only when the weights sum to 1 within 0.0001; dividing by the sum then
            // removes the small residue. Example: 0.25 at (0,0,0) and 0.75 at (4,0,0) give
            // (3,0,0). The result is written into the caller's centerPoint, which is left
            // untouched when false is returned.
            if (divisor.IsEqual(1,0.0001))
            {
                double zDiv = 1 / divisor;
                pointVector *= zDiv;
                centerPoint.X =  pointVector.DirectionX;
                centerPoint.Y = pointVector.DirectionY;
                centerPoint.Z = pointVector.DirectionZ;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Update to local
        /// </summary>
        /// <param name="aa"></param>
        /// <param name="idnode"></param>
        public void UpdateToLocal(GenMatrix aa, int idnode)
        {
            // Writes the node's LCS axes X, Y and Z as columns 0, 1 and 2 of the upper-left 3x3
            // block, and again as columns 3 to 5 of the lower-right block for rotations. All other
            // entries, such as an offset block, are kept. With no LCS stored for idnode the matrix
            // is unchanged; aa must be at least 6x6.
            if (nodeLcss.TryGetValue(idnode, out Matrix44 res))
            {
                aa.Matrix[0][0] = res.AxisX.DirectionX;
                aa.Matrix[1][0] = res.AxisX.DirectionY;
                aa.Matrix[2][0] = res.AxisX.DirectionZ;

                aa.Matrix[0][1] = res.AxisY.DirectionX;
                aa.Matrix[1][1] = res.AxisY.DirectionY;
                aa.Matrix[2][1] = res.AxisY.DirectionZ;

                aa.Matrix[0][2] = res.AxisZ.DirectionX;
                aa.Matrix[1][2] = res.AxisZ.DirectionY;
                aa.Matrix[2][2] = res.AxisZ.DirectionZ;

                aa.Matrix[3][3] = res.AxisX.DirectionX;
                aa.Matrix[4][3] = res.AxisX.DirectionY;
                aa.Matrix[5][3] = res.AxisX.DirectionZ;

                aa.Matrix[3][4] = res.AxisY.DirectionX;
                aa.Matrix[4][4] = res.AxisY.DirectionY;
                aa.Matrix[5][4] = res.AxisY.DirectionZ;

                aa.Matrix[3][5] = res.AxisZ.DirectionX;
                aa.Matrix[4][5] = res.AxisZ.DirectionY;
                aa.Matrix[5][5] = res.AxisZ.DirectionZ;
            }
        }

        /// <summary>
        /// Vytvoreni rbe3 - 2D Line weld (plate-plate, plate-profile, profile-profile)
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        [Obsolete]
        private void AddWeldElementsRBE3(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // A unit point load lets the distributed forces read directly as RBE3 weights.
            double pointWeight = 1.0;

            // The list is shared across all welds, so a meshed node gets at most one RBE3 here
            // even when several welds meet at it.
            IList<int> listIdRbe3 = new List<int>();
            foreach (KeyValuePair<int, IWeld> kv in connectionModel.Welds)
            {
                // Process all lines in a weld
                if (kv.Value != null)
                {
                    IWeld iweld = kv.Value;
                    IPolyLine3D trw = iweld.Geometry.Line2;
                    IPolyLine3D wLine1 = iweld.Geometry.Line1;
                    // Only the first connected part is used, and only when it is a plate whose 2D
                    // elements are mapped by its UniqueId.
                    IPlate pl0 = iweld.ConnectedParts[0] as IPlate;
                    IConnectionPart pl1 = iweld.ConnectedParts[1];


                    IList<IFemElement2D> femElements = null;
                    if (pl0 != null && analysisModel.MapStructuralElem2D.TryGetValue(pl0.UniqueId, out femElements))
                    {
                        var regionElemNodes = GetRegionNodes(analysisModel,femElements);
                        AnalysisFreeLoad free = new AnalysisFreeLoad(CreateTransformedNodesForRegion(regionElemNodes, pl0.Geometry),
                                                                                                                    femElements, 2);
                        // A non-zero error count skips RBE3 creation for this weld, but ReleaseMem
                        // below still runs.
                        if (free.GetErrNum() ==0)
                        { 
                            // Compute rbe3 for every point of the line2
                            Matrix44 milcs = GeomOperation.MatrixRegion(pl0.Geometry);
                            foreach (ISegment3D segment3D in trw.Segments)
                            {
                                IList<IPoint3D> meshedNodes = null;
                                if (analysisModel.MapLineNodes.TryGetValue(segment3D, out meshedNodes))
                                {
                                    // must be one point only once
                                    foreach (IPoint3D point3D in meshedNodes)
                                    {
                                        if (!listIdRbe3.Contains((point3D as IModelItem).Id))
                                        {
                                            IPoint3D pointirbe = milcs.TransformToLCS(point3D);
                                            free.AddPointLoad(pointirbe, pointWeight, 2);
                                            IList<ForceInNode> rbeXforces = free.GetAnalysedLoad(2, 0.00001);
                                            // is computed rbe3
                                            if (rbeXforces.Count > 0)
                                            {
                                                // When no forces come back, the node is not
                                                // recorded, so a later segment or weld that shares
                                                // it can try again.
                                                IRbe3 rbe3x = new Rbe3();
                                                analysisModel.Rbes3.Add(rbe3x);
                                                rbe3x.ID = lastElemen1DId++;
                                                rbe3x.GridNode = (point3D as IModelItem).Id; // the end point
                                                rbe3x.ComponentNumbers = "123";
                                                foreach (ForceInNode finx in rbeXforces)
                                                    rbe3x.AddWeight(finx.IdNode, finx.ForceZ);
                                                listIdRbe3.Add((point3D as IModelItem).Id);
                                            }
                                        }
                                        // The reset runs after every node, whether loaded or
                                        // skipped, so each RBE3 comes from a single unit load.
                                        free.ResetAll(2);
                                    }
                                }
                            }
                        }
                        free.ReleaseMem();
                    }
                }
            }
        }

        /// <summary>
        /// Return nodes of the plate element
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        private IList<IPoint3D> GetRegionNodes(IAnalysisModel analysisModel, IList<IFemElement2D> elements)
        {
            // Collects the distinct mapped nodes of the elements in first-seen order. IdNode3 is
            // read only for quads, and ids missing from MapedNodes are skipped. Each Contains call
            // scans the list, so the cost grows with the square of the node count.
            var elemNodes = new List<IPoint3D>();
            foreach (IFemElement2D femelem in elements)
            {
                IPoint3D ptt = null;
                if (analysisModel.MapedNodes.TryGetValue(femelem.IdNode0, out ptt) && !elemNodes.Contains(ptt))
                    elemNodes.Add(ptt);
                if (analysisModel.MapedNodes.TryGetValue(femelem.IdNode1, out ptt) && !elemNodes.Contains(ptt))
                    elemNodes.Add(ptt);
                if (analysisModel.MapedNodes.TryGetValue(femelem.IdNode2, out ptt) && !elemNodes.Contains(ptt))
                    elemNodes.Add(ptt);
                if (femelem.IsQuad4 && analysisModel.MapedNodes.TryGetValue(femelem.IdNode3, out ptt) && !elemNodes.Contains(ptt))
                    elemNodes.Add(ptt);
            }
            return elemNodes;
        }

        /// <summary>
        /// Vytvoreni region s oblouparnikem
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void AddPlateElementsSize(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {

            // !!! Primo se do ni zapisou
            IDictionary<IMember2D, double> plateRegions = GetPlateRegions(connectionModel, connectionModel.Welds, null);
            // Computes sizes only: regions are requested without a holes dictionary, their sizes
            // go into plateRegionElementSizes, and no mesh is built.
            AddElementSizes(plateRegions, plateRegionElementSizes);

        }

        /// <summary>
        /// Vytvoreni region s oblouparnikem
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void AddPlateElements(IAnalysisModel analysisModel, IConnectionModel connectionModel, CancellationToken cancellationToken = default)
        {
            // One dictionary is passed to GetPlateRegions and then to the subsoil, mesh-size and
            // line-mesh steps, so all of them share the same hole data.
            IDictionary<int, IList<IMember2D>> plateHolesBounds = new Dictionary<int, IList<IMember2D>>();
            IDictionary<IMember2D, double> plateRegions = GetPlateRegions(connectionModel, connectionModel.Welds, plateHolesBounds);
            AddSubsoilRegions(analysisModel, connectionModel, plateRegions, plateHolesBounds);

            IDictionary<IRegion3D, IList<IPolyLine3D>> meshSegments = new Dictionary<IRegion3D, IList<IPolyLine3D>>();
            var elemSizes = new List<double>();
            // The meshing loop and AdaptElementSize both read elemSizes[i] while enumerating
            // plateRegions.Keys, so the list is taken as one size per region in key order.
            SetMeshSizes(plateRegions, plateHolesBounds, meshSegments, elemSizes);

            IList<IRegion3D> meshRegions = meshSegments.Keys.ToList();
            // Line nodes are generated before any member is meshed and are handed to MeshMember2D
            // through meshNodes.
            IDictionary<ISegment3D, IList<IPoint3D>> meshNodes = CreateMeshOnLinesGroups(plateHolesBounds, meshRegions, null, meshSegments, elemSizes, analysisModel.Nodes,
                cancellationToken);

            AddSegments(analysisModel, meshNodes);
            // Sizes are clamped by bolt radius only after the line mesh is built, so the clamp
            // affects member meshing but not the line nodes already in meshNodes.
            AdaptElementSize(connectionModel, plateRegions, elemSizes);

            int i = 0;
            // The mesher is guarded by mesherLock. If the lock cannot be taken within
            // lockTimeSpan, an InvalidOperationException is thrown and no member is meshed,
            // although the line segments are already in MapLineNodes.
            if (Monitor.TryEnter(mesherLock, lockTimeSpan))
            {
                try
                {
                    foreach (IMember2D mem2D in plateRegions.Keys)
                    {
                        // analysisModel is passed through an as-cast, so a model that is not an
                        // AnalysisModelK2 arrives as null.
                        MeshMember2D(mem2D, analysisModel as AnalysisModelK2, meshNodes, elemSizes[i++], plateHoleShearElements, null);
                        // Cancellation is checked after each member, and the finally block
                        // releases the lock even when that check throws.
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                }
                finally
                {
                    Monitor.Exit(mesherLock);
                }
            }
            else
            {
                throw new InvalidOperationException("Mesher lock timeout");
            }
        }

        private void AdaptElementSize(IConnectionModel connectionModel, IDictionary<IMember2D, double> mems, IList<double> elemSizes)
        {
            // For each plate id, the smallest bolt radius among the grids connecting that plate.
            IDictionary<int, double> pltMdlItm2 = PlateBoltRadius(connectionModel);
            int i = 0;
            foreach (IMember2D mem2d in mems.Keys)
            {
                var elemSize = elemSizes[i];
                if (pltMdlItm2.TryGetValue(mem2d.Id, out double ratio))
                {
                    // Clamps each size into [r, 3r]. Example: r = 8 turns 40 into 24 and 5 into 8,
                    // while 12 stays. Regions without bolts keep their size.
                    if (3 * ratio < elemSize)
                        elemSizes[i] = 3 * ratio;
                    else if (elemSize < ratio)
                        elemSizes[i] = ratio;
                }
                i++;
            }
        }

        private IDictionary<int, double> PlateBoltRadius(IConnectionModel connectionModel)
        {
            IDictionary<int, double> res = new Dictionary<int, double>();
            foreach (KeyValuePair<int, IFastenerGrid> kv in connectionModel.ConnectorGrids)
            {
                // Only the first fastener's diameter stands for the whole grid, and grids with no
                // fasteners are skipped.
                IConnector con = kv.Value.Fasteners.FirstOrDefault();
                if (con != null)
                {
                    double boltRadius = con.Properties.Diameter * 0.5;
                    foreach (var vc in kv.Value.ConnectedParts)
                    {
                        if (vc.Plate != null)
                        {
                            // When a plate is in several grids, the smallest radius wins:
                            // diameters 16 and 20 leave 8.
                            if (res.TryGetValue(vc.Plate.UniqueId, out double length))
                            {
                                if (boltRadius < length)
                                    res[vc.Plate.UniqueId] = boltRadius;
                            }
                            else
                                res.Add(vc.Plate.UniqueId, boltRadius);
                        }
                    }
                }
            }
            return res;
        }

        private void AddSegments(IAnalysisModel analysisModel, IDictionary<ISegment3D, IList<IPoint3D>> lineNodes)
        {
            // Each segment's node list goes into the model's line map as it is.
            foreach (var kv in lineNodes)
                analysisModel.MapLineNodes.Add(kv);
        }

        /// <summary>
        /// Vytvoreni mesh se zprumerovanim prutu
        /// Vytvoreni elementu ze smeru X (posuny!!!)
        /// Vytvoreni elementu podle tloušťky plechu
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void AddBeamElementsSize(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {

            // Works like AddPlateElementsSize but for beam regions, and writes the sizes into the
            // same plateRegionElementSizes store.
            IDictionary<IMember2D, double> allRegions = GetBeamRegions(connectionModel.Beams, connectionModel.Welds, null);
            AddElementSizes(allRegions , plateRegionElementSizes);
        }

        public void AddBeamElements(IAnalysisModel analysisModel, IConnectionModel connectionModel, CancellationToken cancellationToken = default)
        {
            // Forwards to the overload with the model's own Beams collection.
            AddBeamElements(analysisModel, connectionModel.Beams, connectionModel, cancellationToken);
        }
    }
    #endregion
}
