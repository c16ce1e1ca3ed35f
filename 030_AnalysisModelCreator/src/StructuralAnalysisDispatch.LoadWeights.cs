/*
 * Turns a member's axis geometry, loads and supports into finite-element data. It lumps member
 * self-weight, point loads and line loads onto axis nodes, adds point constraints, and creates
 * eccentric load and support nodes tied to the axis by RBE2 elements. It also registers tendon
 * materials. The weight methods sort axis positions by RelPosition, treat each pair of neighbours
 * as one segment, and look up node ids through mapNodes. The node-creation methods read the
 * current highest node id and GetLastFemId on every call, so new ids stay unique across calls.
 * They record each new node in mapNodes and under its axis node in mapDependentNodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using AnalysisModelCreator.Ltb;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Adds one constraint on node n. All degrees of freedom start free, and only the listed
        /// directions get a constraint value of 0. The subcase number becomes the constraint ID, so
        /// several nodes can share one ID but each needs its own uniqId.
        /// </summary>
        private static void SetSpc(AnalysisModelK2 analysisModel, Node n, int subCase, int uniqId, IList<SupportDirrection> dirrections)
        {
            var spc = new SinglePointConstraint();

            spc.FreeAll();
            spc.ID = subCase;
            spc.UniqueId = uniqId;
            spc.IdNode = n.Id;

            foreach (var supportDirrection in dirrections)
            {
                spc.SetConstraintInDirrection((int)supportDirrection, 0);
            }

            analysisModel.SinglePointsConstraint.Add(spc);
        }

        /// <summary>
        /// Lumps a member's self-weight onto its axis nodes. For each node it returns a pair:
        /// weight from the segment before it, and weight from the segment after it. Each
        /// half-segment weighs d/4 times the sum of two per-metre weights, one at the segment's
        /// middle and one at the node. For example, d = 2 m with 100 and 80 per metre gives 50 + 40
        /// = 90. The first node's before-weight is 0, and so is the last node's after-weight. Two
        /// positions that map to the same node id make Add throw.
        /// </summary>
        private static IDictionary<int, Tuple<double, double>> CalculateAxisPointWeight(IList<IMember1D> members,
            IDictionary<IPoint3D, AxisPosition> mapAxisPoint,
            IDictionary<IPoint3D, int> mapNodes,
            int phase)
        {
            IDictionary<int, Tuple<double, double>> res = new Dictionary<int, Tuple<double, double>>();
            // RelPosition is a fraction of the summed member length, so distances between
            // positions are that fraction times this total.
            double totalLength = members.Sum(m => m.Geometry.GetLength());

            var orderedAxisPositions = mapAxisPoint.Values.OrderBy(it => it.RelPosition).ToList();
            for (int i = 0; i < orderedAxisPositions.Count; i++)
            {
                var pos = orderedAxisPositions[i];
                var prePos = i > 0 ? orderedAxisPositions[i - 1] : null;
                var postPos = i < orderedAxisPositions.Count - 1 ? orderedAxisPositions[i + 1] : null;

                double preWeight = 0.0;
                double postWeight = 0.0;
                if (prePos != null)
                {
                    // Cross section at the middle of the previous segment, and the one just left
                    // of this node.
                    double preDistance = (pos.RelPosition - prePos.RelPosition) * totalLength;
                    ICrossSection preCrossSection = LtbCalculationHelper.GetCrossSectionOnPosition(prePos.ElementRight,
                        (prePos.ElementRightRelPosition + pos.ElementLeftRelPosition) / 2);
                    ICrossSection posCrossSection =
                        LtbCalculationHelper.GetCrossSectionOnPosition(pos.ElementLeft, pos.ElementLeftRelPosition);
                    double preCrossWeightPerM = LtbCalculationHelper.GetCrossSectionWeight(preCrossSection, phase);
                    double posCrossWeightPerM = LtbCalculationHelper.GetCrossSectionWeight(posCrossSection, phase);

                    double preWeightFromPre = preCrossWeightPerM * preDistance;
                    double preWeightFromPos = posCrossWeightPerM * preDistance;
                    preWeight = preWeightFromPre * 1 / 4 + preWeightFromPos * 1 / 4;
                }

                if (postPos != null)
                {
                    // Same rule mirrored for the following segment: its middle section, and the
                    // section just right of this node.
                    double preDistance = (postPos.RelPosition - pos.RelPosition) * totalLength;
                    ICrossSection preCrossSection = LtbCalculationHelper.GetCrossSectionOnPosition(postPos.ElementLeft,
                        (postPos.ElementLeftRelPosition + pos.ElementRightRelPosition) / 2);
                    ICrossSection posCrossSection =
                        LtbCalculationHelper.GetCrossSectionOnPosition(pos.ElementRight, pos.ElementRightRelPosition);
                    double preCrossWeightPerM = LtbCalculationHelper.GetCrossSectionWeight(preCrossSection, phase);
                    double posCrossWeightPerM = LtbCalculationHelper.GetCrossSectionWeight(posCrossSection, phase);

                    double preWeightFromPre = preCrossWeightPerM * preDistance;
                    double preWeightFromPos = posCrossWeightPerM * preDistance;
                    postWeight = preWeightFromPre * 1 / 4 + preWeightFromPos * 1 / 4;
                }

                var nodeId = mapNodes[pos.Position];
                res.Add(nodeId, Tuple.Create(preWeight, postWeight));
            }

            return res;
        }

        /// <summary>
        /// Splits a point load between the two axis nodes of the first segment that the load point
        /// projects onto within its ends. For example, a projection at relPos 0.3 gives the left
        /// node 0.7 and the right node 0.3. Each node also gets an offset vector: the distance from
        /// the node to the load point, plus the load eccentricity. Local (0, ecc.X, ecc.Y) is
        /// turned to global with that node's segment-side axes. If no segment matches, the result
        /// is empty.
        /// </summary>
        private static IDictionary<int, Tuple<double, Vector3D>> CalculatePointLoadWeight(IPoint3D point, System.Windows.Vector ecc,
            IDictionary<IPoint3D, AxisPosition> mapAxisPoint, IDictionary<IPoint3D, int> mapNodes)
        {
            IDictionary<int, Tuple<double, Vector3D>> res = new Dictionary<int, Tuple<double, Vector3D>>();

            var orderedAxisPositions = mapAxisPoint.Values.OrderBy(it => it.RelPosition).ToList();
            // True only while the first segment is tested. There the left node is kept even with
            // zero weight. On later segments it is kept only with positive weight.
            bool found = true;
            for (int i = 0; i < orderedAxisPositions.Count - 1; i++)
            {
                var pos = orderedAxisPositions[i];
                var posPlus = orderedAxisPositions[i + 1];
                double relPos = -1;
                if (GeomOperation.GetPerpendicuralPoint(new LineSegment3D(pos.Position, posPlus.Position),
                        point, ref relPos) &&
                     relPos.IsGreaterOrEqual(0, 1e-10) && relPos.IsLesserOrEqual(1, 1e-10))
                {
                    double leftW = 1.0 - relPos;
                    double rightW = relPos;
                    if ((found && leftW.IsGreaterOrEqual(0, 1e-10)) || leftW.IsGreater(0, 1e-10))
                    {
                        int posNodeId = mapNodes[pos.Position];
                        var posMat = new Matrix44(pos.RightLcs.AxisX, pos.RightLcs.AxisY, pos.RightLcs.AxisZ);
                        Vector3D vec = point.Subtract(pos.Position) + posMat.TransformToGCS(new Vector3D(0, ecc.X, ecc.Y));
                        res.Add(posNodeId, Tuple.Create(leftW, vec));
                    }

                    if (rightW.IsGreater(0, 1e-10))
                    {
                        int posPlusNodeId = mapNodes[posPlus.Position];
                        // The right-hand node's eccentricity frame is its left side, the
                        // segment's end.
                        var posPlusMat = new Matrix44(posPlus.LeftLcs.AxisX, posPlus.LeftLcs.AxisY, posPlus.LeftLcs.AxisZ);
                        Vector3D vecPlus = point.Subtract(posPlus.Position) + posPlusMat.TransformToGCS(new Vector3D(0, ecc.X, ecc.Y));
                        res.Add(posPlusNodeId, Tuple.Create(rightW, vecPlus));
                    }
                    // Only the first matching segment is used, so a point exactly on a shared node
                    // is not split twice.
                    break;
                }
                found = false;
            }

            return res;
        }

        /// <summary>
        /// True when relPos lies within the load's begin and end fractions, both ends included,
        /// with a 1e-10 tolerance.
        /// </summary>
        private static bool IsInside(ILoadOnLine loadOnLine, double relPos)
        {
            return loadOnLine.RelativeEndPosition.IsGreaterOrEqual(relPos, 1e-10) && loadOnLine.RelativeBeginPosition.IsLesserOrEqual(relPos, 1e-10);
        }

        /// <summary>
        /// Spreads a line load onto axis nodes, one segment at a time. A node can get a share from
        /// both neighbouring segments, so each node id maps to a list of impulse and offset pairs.
        /// Segments where either end plane misses the load polyline add nothing.
        /// </summary>
        private static IDictionary<int, IList<Tuple<LoadImpulse, Vector3D>>> CalculateLineLoadWeight(ILoadOnLine loadOnLine,
            IList<IMember1D> members, IDictionary<IPoint3D, AxisPosition> mapAxisPoint, IDictionary<IPoint3D, int> mapNodes)
        {
            IDictionary<int, IList<Tuple<LoadImpulse, Vector3D>>> res = new Dictionary<int, IList<Tuple<LoadImpulse, Vector3D>>>();
            double totalLength = members.Sum(m => m.Geometry.GetLength());

            var orderedAxisPositions = mapAxisPoint.Values.OrderBy(it => it.RelPosition).ToList();
           

            for (int i = 1; i < orderedAxisPositions.Count; i++)
            {
                var axisPos = orderedAxisPositions[i];
                var pre = orderedAxisPositions[i - 1];

                // The plane through the segment's start node has the local x axis as its normal.
                // Its crossing with the load polyline gives where this segment starts along the
                // load.
                Matrix44 preRightMat = new Matrix44(pre.RightLcs.AxisX, pre.RightLcs.AxisY, pre.RightLcs.AxisZ);
                Vector3D vecZ = new Vector3D(1, 0, 0);
                vecZ = preRightMat.TransformToGCS(vecZ);
                IPoint3D startInt3D = null;
                double preBeginRelPos = double.NaN;
                LoadImpulse preBeginLoad = new LoadImpulse();
                System.Windows.Vector preBeginEcc = new System.Windows.Vector();
                PlaneIntersectionOperation.PlaneIntersection intersection = null;

                //intersec line load over axis beam
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(loadOnLine.GeometryPolyLine, vecZ, pre.Position, ref intersection, 1e-06))
                {
                    startInt3D = intersection.Intersection;
                    preBeginRelPos = intersection.RelativePosition;
                    preBeginLoad = loadOnLine.GetImpulseOnPosition(preBeginRelPos);
                    preBeginEcc = loadOnLine.GetEccOnPosition(preBeginRelPos);
                }

                // The end plane uses the end node's left-side local x axis, so a kink at the node
                // gives a different plane from the next segment's start plane.
                Matrix44 postLeftMat = new Matrix44(axisPos.LeftLcs.AxisX, axisPos.LeftLcs.AxisY, axisPos.LeftLcs.AxisZ);
                vecZ = new Vector3D(1, 0, 0);
                vecZ = postLeftMat.TransformToGCS(vecZ);
                IPoint3D endInt3D = null;
                double postBeginRelPos = double.NaN;
                LoadImpulse postEndLoad = new LoadImpulse();
                System.Windows.Vector postEndEcc = new System.Windows.Vector();
                intersection = null;

                //intersec line load over axis beam
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(loadOnLine.GeometryPolyLine, vecZ, axisPos.Position, ref intersection, 1e-06))
                {
                    endInt3D = intersection.Intersection;
                    postBeginRelPos = intersection.RelativePosition;
                    postEndLoad = loadOnLine.GetImpulseOnPosition(postBeginRelPos);
                    postEndEcc = loadOnLine.GetEccOnPosition(postBeginRelPos);
                }


                // Both crossings are needed. relLength is measured between the two crossing points
                // on the load, not along the beam axis.
                if (!double.IsNaN(preBeginRelPos) && !double.IsNaN(postBeginRelPos))
                {
                    //line load over beam
                    double relLength = endInt3D.Subtract(startInt3D).Magnitude;
                    double preBeginRel = 0;
                    double preEnd = relLength;
                    // Handles the segment if either crossing lies inside the load, or if the
                    // load's span overlaps the span between the two crossings.
                    if (IsInside(loadOnLine, preBeginRelPos) || IsInside(loadOnLine, postBeginRelPos) || (!loadOnLine.RelativeBeginPosition.IsGreater(postBeginRelPos, 1e-10) && !loadOnLine.RelativeEndPosition.IsLesser(preBeginRelPos, 1e-10)))
                    {
                        if (!IsInside(loadOnLine, preBeginRelPos))
                        {
                        
                            // When the load starts after the left plane, the loaded stretch begins
                            // at fraction 'to' of the segment. For example, with plane positions
                            // 0.2 and 0.6 and a load start of 0.3, 'to' is 0.25. The begin-side
                            // impulse is then taken at the load start.
                            double to = (loadOnLine.RelativeBeginPosition - preBeginRelPos) / (postBeginRelPos - preBeginRelPos);
                            preBeginLoad = loadOnLine.GetImpulseOnPosition(loadOnLine.RelativeBeginPosition);
                            preBeginRel = relLength * to;
                        }

                        if (!IsInside(loadOnLine, postBeginRelPos))
                        {
                            // Like the start clip, but the loaded stretch ends at fraction 'to' of
                            // the segment, and the end impulse is taken at the load's end.
                            double to = (loadOnLine.RelativeEndPosition - preBeginRelPos) / (postBeginRelPos - preBeginRelPos);
                            postEndLoad = loadOnLine.GetImpulseOnPosition(loadOnLine.RelativeEndPosition);
                            preEnd = relLength * to;
                        }

                        double lineLoadDistance = preEnd - preBeginRel;

                        // A zero-length stretch or segment adds nothing, which also keeps
                        // relLength out of a zero division.
                        if (!lineLoadDistance.IsZero(1e-09) && !relLength.IsZero(1e-09))
                        {
                            // The trapezoidal load is split into a uniform part and a triangular
                            // part. Each part goes to the nodes by the lever rule. The uniform
                            // part's resultant sits at d/2 and the triangular part's at 2d/3 from
                            // the stretch start. The start node's share uses the distance from
                            // each resultant to the segment end. For example, with relLength 4
                            // over the full length, a uniform 10 gives 20 to each node. Ramping
                            // from 0 to 6 instead gives 4 to the start node and 8 to the end node.
                            LoadImpulse preLoadImpulse = preBeginLoad * lineLoadDistance * (relLength - preEnd + lineLoadDistance / 2) / (relLength) +
                                                         (postEndLoad - preBeginLoad) / 2 * lineLoadDistance * (relLength - preEnd + lineLoadDistance / 3) / (relLength);
                            var preLoadEcc = preBeginEcc * lineLoadDistance * (relLength - preEnd + lineLoadDistance / 2) / (relLength) +
                                             (postEndEcc - preBeginEcc) / 2 * (relLength - preEnd + lineLoadDistance / 3) / (relLength);


                            // The end node's share uses each resultant's distance from the segment
                            // start, so the two shares of each part add up to its resultant.
                            LoadImpulse postLoadImpulse = preBeginLoad * lineLoadDistance * (preBeginRel + lineLoadDistance / 2) / (relLength) +
                                                          (postEndLoad - preBeginLoad) / 2 * lineLoadDistance * (preBeginRel + lineLoadDistance * 2 / 3) / (relLength);
                            var postLoadEcc = preBeginEcc * lineLoadDistance * (preBeginRel + lineLoadDistance / 2) / (relLength) +
                                              (postEndEcc - preBeginEcc) / 2 * (preBeginRel + lineLoadDistance * 2 / 3) / (relLength);

                        

                            // The offset runs from the node to where the start plane meets the
                            // load, plus the eccentricity turned to global with the start node's
                            // right-side axes. A new list is made on the node's first share.
                            Vector3D vecPre = startInt3D.Subtract(pre.Position) + preRightMat.TransformToGCS(new Vector3D(0, preLoadEcc.X, preLoadEcc.Y));
                            int preNodeId = mapNodes[pre.Position];
                            if (!res.TryGetValue(preNodeId, out var preList))
                            {
                                preList = new List<Tuple<LoadImpulse, Vector3D>>();
                                res.Add(preNodeId, preList);
                            }
                            preList.Add(Tuple.Create(preLoadImpulse, vecPre));
                            
                            Vector3D vecpost = endInt3D.Subtract(axisPos.Position) + postLeftMat.TransformToGCS(new Vector3D(0, postLoadEcc.X, postLoadEcc.Y));
                            int axisNodeId = mapNodes[axisPos.Position];
                            if (!res.TryGetValue(axisNodeId, out var axisList))
                            {
                                axisList = new List<Tuple<LoadImpulse, Vector3D>>();
                                res.Add(axisNodeId, axisList);
                            }
                            axisList.Add(Tuple.Create(postLoadImpulse, vecpost));
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the node to load for an axis node and eccentricity. Zero eccentricity uses the
        /// axis node itself. Otherwise it returns a node already made for this key, or one already
        /// mapped at the offset point. Failing those, it creates a new node at the offset and ties
        /// it to the axis node with an RBE2 coupling all six components. The new node is recorded
        /// in mapNodes, mapRbeLoadNodes and mapDependentNodes.
        /// </summary>
        private static int GetLoadNodeIdRbe(AnalysisModelK2 analysisModel, RbeKey rbeKey, IDictionary<int, IList<int>> mapDependentNodes, IDictionary<IPoint3D, int> mapNodes, IDictionary<RbeKey, int> mapRbeLoadNodes)
        {
            if (rbeKey.Ecc.Magnitude.IsZero(1e-09))
                return rbeKey.NodeId;

            if (mapRbeLoadNodes.TryGetValue(rbeKey, out var loadNode))
                return loadNode;

            int idNodes = analysisModel.Nodes.OfType<Node>().Any() ? analysisModel.Nodes.OfType<Node>().Max(it => it.Id) : 0;
            int idRbe = GetLastFemId(analysisModel);
            int femNodeId = rbeKey.NodeId;
            // MapedNodes must hold the axis node's id, or this lookup fails.
            var allNodeEcc = analysisModel.MapedNodes[femNodeId].Add(rbeKey.Ecc);

            // Reused here without an RBE, and not stored in mapRbeLoadNodes, so a later call with
            // the same key repeats this lookup.
            if (mapNodes.TryGetValue(allNodeEcc, out var existingNode))
            {
                return existingNode;
            }

            Node node3D = new Node(allNodeEcc.X, allNodeEcc.Y, allNodeEcc.Z);
            node3D.Id = ++idNodes;
            analysisModel.Nodes.Add(node3D);
            mapNodes.Add(allNodeEcc, node3D.Id);

            Rbe2 rbe = new Rbe2();
            rbe.GridNode = femNodeId;
            rbe.GridNodes.Add(node3D.Id);
            rbe.ComponentNumbers = "123456";
            rbe.ID = ++idRbe;
            analysisModel.Rbes.Add(rbe);
            mapRbeLoadNodes.Add(rbeKey, node3D.Id);

            //add point to mapDependentNodes
            if (!mapDependentNodes.TryGetValue(femNodeId, out var dependentList))
            {
                dependentList = new List<int>();
                mapDependentNodes.Add(femNodeId, dependentList);
            }

            dependentList.Add(node3D.Id);
            return node3D.Id;
        }


        /// <summary>
        /// Makes the node that a support acts on. If the offset point is new, it creates a node
        /// there. That node is tied by an RBE2 whose independent node is the support node and whose
        /// dependent node is the axis node. The components come from the support, and the pair is
        /// recorded in mapRbe. If the offset point is already mapped, as with zero eccentricity,
        /// nothing is created and the node mapped under the axis node id is returned.
        /// </summary>
        private static Node AddSupports(AnalysisModelK2 analysisModel, SupportPosition support, IDictionary<int, IList<int>> mapDependentNodes, IDictionary<IPoint3D, int> mapNodes, IList<Tuple<int,int>> mapRbe)
        {
            int idNodes = analysisModel.Nodes.OfType<Node>().Any() ? analysisModel.Nodes.OfType<Node>().Max(it => it.Id) : 0;
            int idRbe = GetLastFemId(analysisModel);
            // The support position must already be in mapNodes, otherwise this throws.
            int femId = mapNodes[support.Position];
            IPoint3D supportPosEcc3D = support.Position.Add(support.Ecc);
            Node supportNode = null;
            if (!mapNodes.ContainsKey(supportPosEcc3D))
            {
                supportNode = new AnalysisModel.Node(supportPosEcc3D.X, supportPosEcc3D.Y, supportPosEcc3D.Z);
                supportNode.Id = ++idNodes;
                analysisModel.Nodes.Add(supportNode);


                mapNodes.Add(supportPosEcc3D, supportNode.Id);
                var rbe = new Rbe2();
                rbe.GridNode = supportNode.Id;
                rbe.GridNodes.Add(femId);
                rbe.ComponentNumbers = support.ComponentNumbers;
                rbe.ID = ++idRbe;
                analysisModel.Rbes.Add(rbe);
                mapRbe.Add(Tuple.Create(femId, supportNode.Id));
                //add point to mapDependentNodes
                if (!mapDependentNodes.TryGetValue(femId, out var dependentList))
                {
                    dependentList = new List<int>();
                    mapDependentNodes.Add(femId, dependentList);
                }
                dependentList.Add(supportNode.Id);
            }
            else
            {
                // The cast gives null if that entry is not a Node.
                supportNode = analysisModel.MapedNodes[femId] as Node;
            }

            return supportNode;
        }

        /// <summary>
        /// Registers each tendon's material as prestressing steel, passing 0 as the second
        /// argument.
        /// </summary>
        private static void CreateMaterialTendon(MaterialsWrapper materials, IList<ITendon> tendons)
        {
            foreach (var tendon in tendons)
            {
                materials.AddPrestressSteelMaterial(tendon.Material, 0);
            }
        }
    }
}
