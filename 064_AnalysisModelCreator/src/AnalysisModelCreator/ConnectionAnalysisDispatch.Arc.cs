/*
 * Builds the finite-element ties for arc plates and plastic weld elements in a connection analysis
 * model, and shifts one-sided plate weld nodes for eccentricity and back. Arc segment points are
 * found by locating the coil-area plate that lies next to a plate area in the uncoiled plate list
 * and whose outline contains the point. The point is then tied to that plate's nodes through an
 * RBE3 whose weights come from a unit load analysed on the plate region. For rod welds, quad shell
 * elements are generated between the reference and load lines and linked with RBE3s to the rod and
 * plate. SetPlasticWeldsEccentricity records every translation it applies in
 * mappedTranslationWelds, so ResSetPlasticWeldsEccentricity can later subtract the same vectors.
 * Each tied point is added to drivedPoints and given dependencies.
 */
namespace AnalysisModelCreator
{
    using System.Collections.Generic;
    using System.Linq;
    using AnalysisModel;
    using AnalysisModelCreatorConnection;
    using GALVENO;
    using GALVENO.DataModel;
    using GALVENO.Geometry3D;
    using WelmeVan;
    using SyneLin.Connections.Model;
    using SyneLin.Connections.Commands;
    using SyneLin.Connections.Data;
    using SyneLin.Connections.Settings;

    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// Ties segPoint to the FEM nodes of arcPlate with an RBE3. The weights come from a unit
        /// point load placed at segPointNeighb, expressed in lcs, and analysed over the plate's
        /// region nodes. Nothing is created when the plate has no FEM elements, when the load
        /// object reports an error, or when the analysis returns no node forces. A created link
        /// adds segPoint's id to drivedPoints and records its dependencies.
        /// </summary>
        private void LinkArcs(
            IPlate arcPlate,
            IPoint3D segPoint,
            IPoint3D segPointNeighb,
            IMatrix44 lcs,
            LinkArcSegnent.LinkTypeEnum linkType,
            IAnalysisModel analysisModel)
        {
            // Only plates already meshed into MapStructuralElem2D can be linked, because the
            // region nodes and the load analysis both need these elements.
            IList<IFemElement2D> nodesRefPlate = null;
            if (analysisModel.MapStructuralElem2D.TryGetValue(arcPlate.UniqueId, out nodesRefPlate))
            {
                IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, nodesRefPlate);

                // The region nodes and the load point are both moved into lcs, so the load
                // analysis works in one local frame.
                IList<IPoint3D> nodesTrans = this.CreateTransformedNodesForRegion(regionNodes, lcs);
                IPoint3D transPt = lcs.TransformToLCS(segPointNeighb);

                AnalysisFreeLoad loadX = new AnalysisFreeLoad(nodesTrans, nodesRefPlate, 2);
                int errLoad = loadX.GetErrNum();
                if (errLoad == 0)
                {
                    double inputForce = 1;
                    loadX.AddPointLoad(transPt, inputForce, 2);
                    // Each returned ForceInNode is a share of the unit input force on one plate
                    // node. Those shares become the RBE3 weights.
                    IList<ForceInNode> refForces = loadX.GetAnalysedLoad(2, 0.001);
                    if (refForces.Count > 0)
                    {
                        // Enh links use the RBE3 variant named for full reference and constrained
                        // DOFs. Every other link type uses the weld RBE3.
                        if (linkType == LinkArcSegnent.LinkTypeEnum.Enh)
                        {
                            if (this.CreateRbe3Refg123456_Refc123_1nodeRefc123456(segPoint, refForces, analysisModel))
                            {
                                this.drivedPoints.Add((segPoint as IModelItem).Id);
                                SetDependencies((segPoint as IModelItem).Id, refForces);
                            }
                        }
                        else
                        {
                            if (this.CreateWeldRBE3(segPoint, refForces, analysisModel))
                            {
                                this.drivedPoints.Add((segPoint as IModelItem).Id);
                                SetDependencies((segPoint as IModelItem).Id, refForces);
                            }
                        }
                    }
                }

                // Memory is released whenever a load object was built, even when errLoad was
                // non-zero or no forces came back.
                loadX.ReleaseMem();
            }
        }

        /// <summary>
        /// Returns the first plate in nextArcPlates whose outline, flattened onto plateArea's
        /// plane, holds segPoint within 0.0001. Because of the list order, an earlier plate wins
        /// when a point lies on a shared edge. A Coincide, True or Tangent result all count as a
        /// hit.
        /// </summary>
        private bool TryGetArcSegment(IList<IPlate> nextArcPlates, IPlate plateArea, IPoint3D segPoint, out IPlate arcPlate)
        {
            // find correct plate
            foreach (var nextArcPlate in nextArcPlates)
            {
                var projectionGeometry = ProjectionGeometry(nextArcPlate, plateArea);

                var isOnArc = GeomOperation.IsPointOn(projectionGeometry, segPoint, 0.0001, 0.0001, false);
                if (isOnArc == IntersectionResults.Coincide
                    || isOnArc == IntersectionResults.True
                    || isOnArc == IntersectionResults.Tangent)
                {
                    arcPlate = nextArcPlate;
                    return true;
                }
            }

            arcPlate = null;
            return false;
        }

        /// <summary>
        /// Copies the plate outline into a new polyline. Each point is moved into plateArea's local
        /// frame, its Z is set to zero, and it is moved back to global coordinates. The values are
        /// written into the point objects that GetPolylinePoints returns, so the projection acts on
        /// what those points refer to.
        /// </summary>
        private IPolyLine3D ProjectionGeometry(IPlate plate, IPlate plateArea)
        {
            IPolyLine3D polyOut = new PolyLine3D(plate.Geometry.Outline);
            var points = GeomOperation.GetPolylinePoints(polyOut);
            foreach (var point in points)
            {
                var pointLcs = plateArea.LCS.TransformToLCS(point);
                pointLcs.Z = 0;

                var pointGcs = plateArea.LCS.TransformToGCS(pointLcs);
                point.X = pointGcs.X;
                point.Y = pointGcs.Y;
                point.Z = pointGcs.Z;
            }

            return polyOut;
        }

        /// <summary>
        /// Collects the run of CoilArea plates that follow plateArea in uncoiledPlates, wrapping
        /// from the end to the start, and stops at the first plate of another type. Example: for
        /// [A, C1, C2, B] with plateArea A, the result is [C1, C2]. With plateArea B it wraps to A
        /// and returns an empty list. A coil-area plateArea, or one missing from the list, yields
        /// an empty list.
        /// </summary>
        private IList<IPlate> NextArcPlates(IList<IPlate> uncoiledPlates, IPlate plateArea)
        {
            IList<IPlate> nextArcPlates = new List<IPlate>();
            if (plateArea.PartType == ConnectionPartType.CoilArea)
                return nextArcPlates;

            if (uncoiledPlates.Any())
            {
                var plateAreaInd = uncoiledPlates.IndexOf(plateArea);
                if (plateAreaInd >= 0)
                {
                    var arcInd = plateAreaInd;
                    var arcInside = true;
                    // The count bound limits the walk. Since plateArea itself is not a coil area,
                    // the wrap also stops once it reaches plateArea again.
                    while (arcInside && nextArcPlates.Count < uncoiledPlates.Count)
                    {
                        ++arcInd;
                        if (arcInd < uncoiledPlates.Count)
                        {
                            var nextPlate = uncoiledPlates[arcInd];
                            if (nextPlate.PartType == ConnectionPartType.CoilArea)
                            {
                                nextArcPlates.Add(nextPlate);
                            }
                            else
                            {
                                arcInside = false;
                            }
                        }
                        else
                        {
                            // The index is set to -1 without reading, so the next pass increments
                            // it to 0. Index 0 is examined on the wrap.
                            arcInd = -1;
                        }
                    }
                }
            }

            return nextArcPlates;
        }

        /// <summary>
        /// Mirrors NextArcPlates by walking backwards. Index 0 wraps to the last plate. Example:
        /// for [C3, A, C1, B] with plateArea A, the result is [C3], and the walk stops at B after
        /// the wrap.
        /// </summary>
        private IList<IPlate> PrevArcPlates(IList<IPlate> uncoiledPlates, IPlate plateArea)
        {
            IList<IPlate> prevArcPlates = new List<IPlate>();
            if (plateArea.PartType == ConnectionPartType.CoilArea)
                return prevArcPlates;

            if (uncoiledPlates.Any())
            {
                var plateAreaInd = uncoiledPlates.IndexOf(plateArea);
                if (plateAreaInd >= 0)
                {
                    var arcInd = plateAreaInd;
                    bool arcInside = true;
                    while (arcInside && prevArcPlates.Count < uncoiledPlates.Count)
                    {
                        if (arcInd > 0)
                        {
                            arcInd--;
                            var nextPlate = uncoiledPlates[arcInd];
                            if (nextPlate.PartType == ConnectionPartType.CoilArea)
                            {
                                prevArcPlates.Add(nextPlate);
                            }
                            else
                            {
                                arcInside = false;
                            }
                        }
                        else
                        {
                            // Setting the index to Count, without reading, lets the next pass
                            // decrement it to the last valid index.
                            arcInd = uncoiledPlates.Count;
                        }
                    }
                }
            }

            return prevArcPlates;
        }

        /// <summary>
        /// Reverts the eccentricity shifts that this instance recorded in mappedTranslationWelds.
        /// </summary>
        public void ResSetPlasticWeldsEccentricity(IAnalysisModel analysisModel)
        {
            this.ResSetPlasticWeldsEccentricity(analysisModel, this.mappedTranslationWelds);
        }

        /// <summary>
        /// Subtracts each recorded translation from the FEM nodes of the weld whose id is its key.
        /// This undoes SetPlasticWeldsEccentricity when the same map is passed in. The method does
        /// nothing when plastic weld elements are off or the map is null. Ids missing from
        /// MapWeldElements are skipped.
        /// </summary>
        public void ResSetPlasticWeldsEccentricity(IAnalysisModel analysisModel, IDictionary<int, Vector3D> mappedTranslations)
        {
            if (analysisModel.MeshSetupData.ApplyPlasticWeldElements && mappedTranslations != null)
            {
                foreach (var elem in mappedTranslations)
                {
                    IList<IFemElement2D> nodesRefPlate = null;
                    if (analysisModel.MapWeldElements.TryGetValue(elem.Key, out nodesRefPlate))
                    {
                        Vector3D tranlate = elem.Value;
                        var weldNodes = AnalysisModelOperation.MemberNodes(nodesRefPlate, analysisModel);
                        for (int i = 0; i < weldNodes.Count; i++)
                        {
                            IPoint3D n = weldNodes[i];
                            n.X -= tranlate.DirectionX;
                            n.Y -= tranlate.DirectionY;
                            n.Z -= tranlate.DirectionZ;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends this instance's recorded weld translations to the caller's map. IDictionary.Add
        /// throws when a key already exists, so the target must not hold these weld ids yet.
        /// </summary>
        public void JoinMappedTranslations(IDictionary<int, Vector3D> mappedTranslations)
        {
            foreach (var ele in this.mappedTranslationWelds)
            {
                mappedTranslations.Add(ele);
            }
        }

        /// <summary>
        /// Rebuilds mappedTranslationWelds on each call. Only one-sided fillet or PJP welds between
        /// two plates, whose plate Z axes are not collinear within 0.0001, get a shift. The nodes
        /// of the matching weld elements move by a vector computed in the second connected plate's
        /// LCS. That vector is stored under the weld element id, so it can be reverted or joined
        /// later.
        /// </summary>
        public void SetPlasticWeldsEccentricity(IConnectionModel connectionModel, IAnalysisModel analysisModel)
        {
            if (analysisModel.MeshSetupData.ApplyPlasticWeldElements)
            {
                // map, which will be retured to calculationsetups

                this.mappedTranslationWelds = new Dictionary<int, Vector3D>();

                foreach (var weldKvp in connectionModel.Welds)
                {
                    if (weldKvp.Value != null)
                    {
                        IWeld wld = weldKvp.Value;
                        if (wld.WeldType.IsOneSideFillet() || wld.WeldType.IsOneSidePJP())
                        {
                            // The connected parts are read as plates. Rod welds are filtered out
                            // just below.
                            var main = wld.ConnectedParts[0] as IPlate;
                            var second = wld.ConnectedParts[1] as IPlate;
                            if (this.RodWelded(wld))
                            {
                                // do nothing
                            }
                            else
                            {
                                var mainLCS = second.LCS;
                                var secondLCS = main.LCS;
                                // The test compares the Z axes of both connected plates, so their
                                // order does not change the outcome. Parallel plates get no
                                // eccentricity shift.
                                if (GeomOperation.IsCollinear(mainLCS.AxisZ, secondLCS.AxisZ, 0.0001))
                                {
                                    // do nothing
                                }
                                else
                                {
                                    // should be projected to the opposite side -->moved in the normal direction
                                    var isOrtho = wld.WeldType.IsRear();

                                    // the recomputed geomtry was taken, because the eccentricity is gotten from
                                    // correct vertices order
                                    var factor = analysisModel.MeshSetupData.WeldEccFactor;
                                    // The weld element id depends on the rear flag, so the shift
                                    // is applied to the element set of the side in use.
                                    var p3DParrWeld = AnalysisModelCreatorOperations.GetProperWeldPlateId(wld, isOrtho);
                                    IList<IFemElement2D> isobarPlate = null;
                                    if (analysisModel.MapWeldElements.TryGetValue(
                                        p3DParrWeld,
                                        out isobarPlate))
                                    {
                                        var weldNodes = AnalysisModelOperation.MemberNodes(isobarPlate, analysisModel);
                                        var matrix44 = second.LCS;

                                        Vector3D translate = this.GetWeldEccTranlation(matrix44, weldNodes, factor);
                                        // Add throws on a repeated id, so each weld element id can
                                        // be shifted only once per call.
                                        this.mappedTranslationWelds.Add(p3DParrWeld, translate);
                                        for (int i = 0; i < weldNodes.Count; i++)
                                        {
                                            IPoint3D n = weldNodes[i];
                                            n.X += translate.DirectionX;
                                            n.Y += translate.DirectionY;
                                            n.Z += translate.DirectionZ;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Averages the local Z of the first four weld nodes in matrix44, keeps the (1 − factor)
        /// share of it, and returns the opposite of that offset along local Z, converted to global
        /// coordinates. Example: Z values 0.004, 0.004, 0.006 and 0.006 average to 0.005. With
        /// factor 0.2 this gives 0.004, so the local vector is (0, 0, −0.004). Fewer than four
        /// nodes yield a zero vector.
        /// </summary>
        private Vector3D GetWeldEccTranlation(IMatrix44 matrix44, IList<IPoint3D> weldNodes, double factor)
        {
            double ecc = 0;
            Vector3D res = new Vector3D(0, 0, 0);

            // the last two weld nodes are on the plasticHull line
            if (weldNodes.Count >= 4)
            {
                for (int i = 0; i < 4; i++)
                {
                    var lcsn = matrix44.TransformToLCS(weldNodes[i]);
                    ecc += lcsn.Z;
                }

                ecc = ecc / 4;

                ecc *= 1 - factor;
                Vector3D tranlateLcs = new Vector3D(0, 0, -ecc);
                res = matrix44.TransformToGCS(tranlateLcs) as Vector3D;
            }

            return res;
        }

        /// <summary>
        /// Double-sided welds are built twice, once on each side, and both passes share the same
        /// RBE node lists. The rod path reads these lists to decide whether RBE nodes still need to
        /// be generated, so the second side reuses the first side's nodes. A one-sided weld is
        /// built once, on the side given by its rear flag.
        /// </summary>
        private void AddWeldElementPlastic(IWeld wld, IList<int> drivedPoints, IAnalysisModel analysisModel)
        {
            if (wld.WeldType.HasFlag(WeldTypeCode.IsDoubleSided))
            {
                IList<IList<Node>> rbeNodes = new List<IList<Node>>();
                IList<IList<Node>> rbeNodesEdge = new List<IList<Node>>();
                this.AddWeldElementPlastic(wld, false, drivedPoints, analysisModel, rbeNodes, rbeNodesEdge);
                this.AddWeldElementPlastic(wld, true, drivedPoints, analysisModel, rbeNodes, rbeNodesEdge);
            }
            else
            {
                IList<IList<Node>> rbeNodes = new List<IList<Node>>();
                IList<IList<Node>> rbeNodesEdge = new List<IList<Node>>();
                bool isOrtho = wld.WeldType.IsRear();
                this.AddWeldElementPlastic(wld, isOrtho, drivedPoints, analysisModel, rbeNodes, rbeNodesEdge);
            }
        }

        /// <summary>
        /// Rod welds and plate-to-plate welds use separate builders. Both receive the same side
        /// flag and the same shared RBE lists.
        /// </summary>
        private void AddWeldElementPlastic(IWeld wld, bool opositeSide, IList<int> drivedPoints, IAnalysisModel analysisModel, IList<IList<Node>> rbeNodes, IList<IList<Node>> rbeNodesEdge)
        {
            if (this.RodWelded(wld))
            {
                this.AddWeldElementPlasticRod(wld, opositeSide, drivedPoints, analysisModel, rbeNodes, rbeNodesEdge);
            }
            else
            {
                this.AddWeldElementPlasticPlates(wld, opositeSide, drivedPoints, analysisModel, rbeNodes, rbeNodesEdge);
            }
        }

        /// <summary>
        /// Builds one side of a rod weld as a row of quad shell elements between the reference and
        /// load lines. RBE3s link one row of weld nodes to the rod's end nodes and the other row to
        /// the plate face. The method returns without changes when the weld geometry or the rod
        /// parts are missing, when the weld length is at most a tenth of the weld size, or when the
        /// rod has two nodes or fewer.
        /// </summary>
        private void AddWeldElementPlasticRod(IWeld wld, bool opositeSide, IList<int> drivedPoints, IAnalysisModel analysisModel, IList<IList<Node>> rbeNodesTotal, IList<IList<Node>> rbeNodesEdgeTotal)
        {
            // Slot 0 of each shared list must exist, because the flags below and all later RBE
            // calls index [0].
            if (!rbeNodesTotal.Any())
            {
                IList<Node> rbeNodes = new List<Node>();
                rbeNodesTotal.Add(rbeNodes);
                IList<Node> rbeNodesEdge = new List<Node>();
                rbeNodesEdgeTotal.Add(rbeNodesEdge);
            }

            // FEM element ids start here and are incremented once per element created.
            var femId = this.GetLasFemElem2DId(analysisModel);

            IList<IPoint3D> referenceLine = null;
            IList<IPoint3D> loadLine = null;
            // These flags are read before anything is added. On the second side of a double-sided
            // weld they are false, so the first side's RBE nodes are reused.
            var generateRbesOnReference = !rbeNodesTotal[0].Any();
            var generateRbesOnEdge = !rbeNodesEdgeTotal[0].Any();

            // in all local points
            WeldTools.GetSolidWeldGeometry(wld, opositeSide, ref referenceLine, ref loadLine);
            if (referenceLine == null || loadLine == null)
            {
                return;
            }

            IConnectedBeam rod = null;
            IPlate plateRef = null;
            if (!AnalysisModelCreatorOperations.GetRODparts(wld, ref rod, ref plateRef))
            {
                return;
            }

            // to avooid not finished weld meshing, set it to SetupData.WeldElemSize
            double elemSize = 0.02;
            // A failed TryGetValue leaves elemSize at 0, so the fallback size has to be set again.
            if (!this.platesElemSize.TryGetValue(plateRef.UniqueId, out elemSize))
            {
                elemSize = 0.02;
            }

            // average point of them
            IPoint3D p1;
            IPoint3D p2;
            p1 = null;
            p2 = null;
            var palstHull = false;
            GetThicknessPoints(referenceLine, palstHull, out p1, out p2);
            // center1 and center2 are the midpoints of the thickness points on the reference and
            // load lines. The segment between them is the weld's length direction.
            Point3D center1 = new Point3D((p1.X + p2.X) * 0.5, (p1.Y + p2.Y) * 0.5, (p1.Z + p2.Z) * 0.5);

            IPoint3D p3;
            IPoint3D p4;
            p3 = null;
            p4 = null;
            GetThicknessPoints(loadLine, palstHull, out p3, out p4);
            Point3D center2 = new Point3D((p3.X + p4.X) * 0.5, (p3.Y + p4.Y) * 0.5, (p3.Z + p4.Z) * 0.5);

            IPoint3D h1;
            IPoint3D h2;
            IPoint3D h3;
            h1 = null;
            h2 = null;
            h3 = null;
            AnalysisModelCreatorOperations.GetHeightPoints(referenceLine, out h1, out h2, out h3);
            Point3D hCentre1 = new Point3D((h1.X + h2.X) * 0.5, (h1.Y + h2.Y) * 0.5, (h1.Z + h2.Z) * 0.5);
            Point3D hCentre2 = new Point3D((h1.X + h3.X) * 0.5, (h1.Y + h3.Y) * 0.5, (h1.Z + h3.Z) * 0.5);

            var size = wld.Size;
            var elemLength = GeomOperation.Distance(center1, center2);
            // Very short welds are skipped. Example: size 0.005 and length 0.0004 give a ratio of
            // 0.08, so no elements are made.
            if (elemLength / size <= 0.1)
            {
                return;
            }

            // The generated weld coordinates below are in this frame and are converted to global
            // with it.
            IMatrix44 lcsCenterLine = GeomOperation.GetLCSMatrix(center1, center2, p2, Plane.ZX);

            // lcsRod is a separate matrix object built from the plate LCS, so moving its Origin
            // below leaves plateRef.LCS as it is.
            IMatrix44 lcsRod = new Matrix44(plateRef.LCS);
            IMatrix44 lcsPlate = plateRef.LCS;
            // generateRBEs stays false, so the linking block further down runs whenever elements
            // are created.
            var generateRBEs = false;

            IPoint3D roadLoadStart = null;
            IPoint3D roadLoadEnd = null;
            IPoint3D roadReferenceStart = null;
            IPoint3D roadReferenceEnd = null;

            // am I connected RBE to edge of rod
            if (analysisModel.MapStructuralElem1D.TryGetValue(AnalysisModelOperation.StructRodId(rod.Id), out IList<IFemElement1D> rodIsobarElems))
            {
                // number of rbe points, end front part of rod
                var rodLine = AnalysisModelCreatorOperations.GetRodNodes(analysisModel, rodIsobarElems);
                // Load, reference and orientation points are only set when the rod has more than
                // two nodes. Otherwise the weld gets no elements, as when the rod has none.
                if (rodLine.Count > 2)
                {
                    // The load line runs from the first rod node to the second-to-last. The
                    // reference segment is whichever weld adapted line does not hold that first
                    // rod node.
                    roadLoadStart = rodLine[0];
                    roadLoadEnd = rodLine[rodLine.Count - 2];
                    double distance1 = 0;
                    if (GeomOperation.IsPointOnSegment(wld.AdaptedGeometry.Line1.Segments.FirstOrDefault(), rodLine[0], ref distance1, 0.0001, 0.0001))
                    {
                        roadReferenceStart = wld.AdaptedGeometry.Line2.Segments.FirstOrDefault().StartPoint;
                        roadReferenceEnd = wld.AdaptedGeometry.Line2.Segments.FirstOrDefault().EndPoint;
                    }
                    else
                    {
                        roadReferenceStart = wld.AdaptedGeometry.Line1.Segments.FirstOrDefault().StartPoint;
                        roadReferenceEnd = wld.AdaptedGeometry.Line1.Segments.FirstOrDefault().EndPoint;
                    }
                }
                else
                {
                    return;
                }

                lcsRod.Origin = roadLoadStart;
                // A point one unit along the plate LCS Z axis, taken from each start point,
                // orients the rod and plate centre-line frames.
                IPoint3D rodLCSz = lcsRod.TransformToGCS(new Point3D(0, 0, 1));
                IMatrix44 lcsRodCenterLine = GeomOperation.GetLCSMatrix(roadLoadStart, roadLoadEnd, rodLCSz, Plane.XY);
                lcsRod.Origin = roadReferenceStart;
                IPoint3D plateLCSz = lcsRod.TransformToGCS(new Point3D(0, 0, 1));
                IMatrix44 lcsPlateCenterLine = GeomOperation.GetLCSMatrix(roadReferenceStart, roadReferenceEnd, plateLCSz, Plane.XY);

                var rodStartLcs = lcsRodCenterLine.TransformToLCS(roadLoadStart);
                var rodRefLcs = lcsRodCenterLine.TransformToLCS(roadReferenceStart);

                // The edge is picked by comparing the local Z of the load start and the reference
                // start in the rod frame. Equal values keep notRodWeldInPlateHole.
                var rodWeldEdge = RodWeldEdge.notRodWeldInPlateHole;
                if (rodStartLcs.Z < rodRefLcs.Z)
                {
                    rodWeldEdge = RodWeldEdge.upperRodPlateEdge;
                }

                if (rodStartLcs.Z > rodRefLcs.Z)
                {
                    rodWeldEdge = RodWeldEdge.lowerRodPlateEdge;
                }

                elemSize *= analysisModel.MeshSetupData.WeldRefFactor;
                if (elemSize < analysisModel.MeshSetupData.MinSize)
                {
                    elemSize = analysisModel.MeshSetupData.MinSize;
                }

                // Example: elemLength 0.1 and elemSize 0.015 give 6.67, which rounds to 7, so l ≈
                // 0.01429. The count is never below 1.
                int elemCount = (int)System.Math.Round(elemLength / elemSize);
                elemCount = System.Math.Max(elemCount, 1);
                double l = elemLength / elemCount;

                double tolerance = 0.0001;
                IList<IPoint3D> coordinatesPlates = new List<IPoint3D>();
                IList<IPoint3D> coordinatesRefs = new List<IPoint3D>();
                IList<IPoint3D> allCoordinates = new List<IPoint3D>();

                // add additional rbe so that it connect x from one plate to the whole y of another plate
                // the whole height is for enhanced but not enhanced to not interpolate
                double halfH = size * 0.5;
                // Stations run from 0 to elemCount·l. Each inner division adds two stations,
                // 0.00005 apart. With elemCount 3 this gives 0, l−t, l+t, 2l−t, 2l+t and 3l. The
                // tolerance gap keeps the neighbouring quads apart at each inner division.
                double x = 0;
                this.AddWeldElemPoints(x, halfH, -halfH, coordinatesPlates, coordinatesRefs);

                // x between two already existing rbes
                for (int i = 1; i < elemCount; i++)
                {
                    x = i * l;
                    this.AddWeldElemPoints(x - (tolerance * 0.5), halfH, -halfH, coordinatesPlates, coordinatesRefs);
                    this.AddWeldElemPoints(x + (tolerance * 0.5), halfH, -halfH, coordinatesPlates, coordinatesRefs);
                }

                x = elemCount * l;
                this.AddWeldElemPoints(x, halfH, -halfH, coordinatesPlates, coordinatesRefs);

                // the is the projection to the center of the member as the weald center (not front plate)
                IList<Node> nodesPoints = new List<Node>(coordinatesRefs.Count);
                // nodesPoints is built from coordinatesRefs and nodesPointsRef from
                // coordinatesPlates. Both use lcsCenterLine, and the new nodes are added to the
                // model.
                for (int i = 0; i < coordinatesRefs.Count; i++)
                {
                    var point = coordinatesRefs[i];
                    var transformPoint = lcsCenterLine.TransformToGCS(point);
                    Node node = this.AddNodeGeneratedReturned(transformPoint, analysisModel.Nodes);
                    nodesPoints.Add(node);
                }

                IList<Node> nodesPointsRef = new List<Node>(coordinatesPlates.Count);
                for (int i = 0; i < coordinatesPlates.Count; i++)
                {
                    var point = coordinatesPlates[i];
                    var transformPoint = lcsCenterLine.TransformToGCS(point);
                    Node node = this.AddNodeGeneratedReturned(transformPoint, analysisModel.Nodes);
                    nodesPointsRef.Add(node);
                }

                IList<Node> rbeEdgeNodeRef = new List<Node> { };
                // Reference RBE nodes are made only on the first pass. They are placed on the rod
                // frame edge and then moved onto the plate area in the plate centre-line frame.
                if (generateRbesOnReference)
                {
                    // add middle points of Rbe
                    this.AddRbeNodesEdge(analysisModel, lcsRodCenterLine, nodesPoints, rbeEdgeNodeRef);

                    // take middle points of RBE and move it into the area
                    this.AdaptToEdge(lcsRodCenterLine, rbeEdgeNodeRef);

                    // the referenceNodes are already in GCS
                    this.TransformToArea(analysisModel, rbeEdgeNodeRef, lcsPlateCenterLine, rbeNodesTotal[0]);
                }

                // the rbe edges for enhanced with shifted points to edge. It is not connected to any RBE direct
                if (generateRbesOnEdge)
                {
                    // Edge RBE nodes come from the nodesPointsRef row and are adapted to the rod
                    // edge in the rod frame.
                    this.AddRbeNodesEdge(analysisModel, lcsRodCenterLine, nodesPointsRef, rbeNodesEdgeTotal[0]);
                    this.AdaptToEdge(lcsRodCenterLine, rbeNodesEdgeTotal[0]);
                }

                // creaet the phantom weld
                Pshell pshell = new Pshell();
                this.AddWeldPShell(analysisModel, pshell, size, wld.UniqueId);

                IList<IFemElement2D> plasticElements = new List<IFemElement2D>();
                // Quads take the node entries in pairs (i, i+1) and step by two. The side flag
                // reverses the node order, which flips the element's orientation. The area is the
                // length along the row times the distance across to the other row.
                for (int i = 0; i < nodesPointsRef.Count - 1; i += 2)
                {
                    IFemElement2D elem = new FemElement2D();
                    if (opositeSide)
                    {
                        elem.IdNode0 = nodesPointsRef[i].Id;
                        elem.IdNode1 = nodesPointsRef[i + 1].Id;
                        elem.IdNode2 = nodesPoints[i + 1].Id;
                        elem.IdNode3 = nodesPoints[i].Id;
                    }
                    else
                    {
                        elem.IdNode0 = nodesPoints[i].Id;
                        elem.IdNode1 = nodesPoints[i + 1].Id;
                        elem.IdNode2 = nodesPointsRef[i + 1].Id;
                        elem.IdNode3 = nodesPointsRef[i].Id;
                    }

                    double l1 = GeomOperation.Distance(nodesPointsRef[i], nodesPointsRef[i + 1]);
                    double l2 = GeomOperation.Distance(nodesPointsRef[i], nodesPoints[i]);
                    elem.Area = l1 * l2;

                    elem.IsQuad4 = true;
                    elem.IdPshell = pshell.ID;
                    elem.ID = femId++;
                    analysisModel.FemElements2D.Add(elem);
                    plasticElements.Add(elem);
                }

                var welId = AnalysisModelCreatorOperations.GetProperWeldPlateId(wld, opositeSide);
                // The same element list is registered in both maps under the side-specific weld
                // id. IDictionary.Add throws if that id is already present.
                analysisModel.MapStructuralElem2D.Add(welId, plasticElements);

                analysisModel.MapWeldElements.Add(welId, plasticElements);

                if (!generateRBEs)
                {
                    // containPoints chooses the node row: the one that gets linked to the edge RBE
                    // nodes and, on the first pass, to the rod end. The other row is linked to the
                    // reference nodes on the plate face.
                    var containPoints = GetPosstiveSide(lcsCenterLine, roadLoadStart);

                    IList<Node> pRef = nodesPoints;
                    IList<Node> p = nodesPointsRef;
                    if (!containPoints)
                    {
                        pRef = nodesPointsRef;
                        p = nodesPoints;
                    }

                    // to the front I generate rbes all elements
                    this.AddRbe3LinksEdge(rbeNodesEdgeTotal[0], p, analysisModel);
                    if (generateRbesOnReference)
                    {
                        this.AddRbe3LinksNodes(rbeNodesEdgeTotal[0], rodLine, lcsRodCenterLine, analysisModel);
                    }

                    // to the rod face
                    this.AddRbe3LinksEdge(rbeNodesTotal[0], pRef, analysisModel);

                    // from the face of rod enerate rbes only from rod edge
                    if (generateRbesOnReference)
                    {
                        // On the first pass, the reference nodes are linked to plateRef with the
                        // rod weld edge type chosen above.
                        this.AddRbe3Links(rbeNodesTotal[0], plateRef, lcsRodCenterLine as Matrix44, 0.010, false, analysisModel, rodWeldEdge);
                    }
                }
            }
        }

        /// <summary>
        /// True only when the point lies strictly on the positive local Y side. A point on the axis
        /// returns false.
        /// </summary>
        private bool GetPosstiveSide(IMatrix44 lcsWeldCenterLine, IPoint3D startPoint)
        {
            var pointLCS = lcsWeldCenterLine.TransformToLCS(startPoint);
            return pointLCS.Y > 0;
        }

        /// <summary>
        /// Ties each edge RBE node to the rod line through LineToLineWeld. A node that falls
        /// outside the rod line is left unlinked, because the return value is ignored.
        /// </summary>
        private void AddRbe3LinksNodes(IList<Node> rbeNodesEdge, IList<IPoint3D> rodNodes, IMatrix44 areaSegnentLCS, IAnalysisModel analysisModel)
        {
            // to the edge of rod go rbe
            for (int i = 0; i < rbeNodesEdge.Count; i++)
            {
                // to the very edge connect RBE from rod
                var segPoint = rbeNodesEdge[i];
                this.LineToLineWeld(segPoint, rodNodes, areaSegnentLCS, analysisModel);
            }
        }

        /// <summary>
        /// Projects segPoint onto the local X axis of areaSegnentLCS and spreads a unit weight over
        /// the two line nodes that bracket it, or over a single node it matches within 0.0001. The
        /// line nodes must be ordered by rising local X. Only the first matching interval is used.
        /// The method returns true only when an RBE3 was created. Fewer than two nodes, or a point
        /// outside the line, give false.
        /// </summary>
        private bool LineToLineWeld(IPoint3D segPoint, IList<IPoint3D> areaSegnentPoints, IMatrix44 areaSegnentLCS, IAnalysisModel analysisModel)
        {
            // take min and max
            var lcs = areaSegnentLCS.TransformToLCS(segPoint); lcs.Z = lcs.Y = 0;
            var point = areaSegnentLCS.TransformToGCS(lcs);
            IList<double> lineCoordinates = new List<double>(areaSegnentPoints.Count);
            foreach (var p in areaSegnentPoints)
            {
                var lcs2 = areaSegnentLCS.TransformToLCS(p);
                lineCoordinates.Add(lcs2.X);
            }

            IList<ForceInNode> refForces = new List<ForceInNode>();
            for (int i = 0; i < lineCoordinates.Count - 1; i++)
            {
                double x1 = lineCoordinates[i];
                double x2 = lineCoordinates[i + 1];
                if (Extension.IsEqual(x1, lcs.X, 0.0001))
                {
                    this.AddStiffForceImpouls(1, (areaSegnentPoints[i] as IModelItem).Id, refForces);
                    break;
                }
                else if (Extension.IsEqual(x2, lcs.X, 0.0001))
                {
                    this.AddStiffForceImpouls(1, (areaSegnentPoints[i + 1] as IModelItem).Id, refForces);
                    break;
                }
                else if (x1 <= lcs.X && lcs.X <= x2)
                {
                    var length = x2 - x1;
                    var lengthR = lcs.X - x1;
                    // The weights are linear in distance. Example: with x1 = 0, x2 = 0.1 and lcs.X
                    // = 0.03, node i gets 0.7 and node i+1 gets 0.3.
                    var load1 = (x2 - lcs.X) / (length);
                    var load2 = lengthR / (length);
                    this.AddStiffForceImpouls(load1, (areaSegnentPoints[i] as IModelItem).Id, refForces);
                    this.AddStiffForceImpouls(load2, (areaSegnentPoints[i + 1] as IModelItem).Id, refForces);
                    break;
                }
            }

            if (refForces.Any())
            {
                if (this.CreateWeldRBE3(segPoint, refForces, analysisModel))
                {
                    this.drivedPoints.Add((segPoint as IModelItem).Id);
                    SetDependencies((segPoint as IModelItem).Id, refForces);
                    return true;
                }
            }

            return false;
        }
    }
}
