/*
 * Adjusts a finite-element analysis model built from a connection model. It reverses the node
 * order of 2D elements of base plates and subsoils whose normals disagree with their reference
 * planes. It also sets the nonlinear solver parameters, swaps load cases, and lists the created
 * structural members. Shear irons below base plates become one central node, tied either to the
 * beam's nodes through an RBE3 or to edges of its plates through a CBcond, and held by three 1E+10
 * springs whose ids are recorded per base plate in MapShearSprings. SetSpringStiffness can only
 * change those springs after AddShearIron or AddShearIronCond has filled that map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using PrideZa.ConnectionBasicTypes;
using SyneLin.WsLibCssService;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;
using GALVENO;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;
using AnalysisModel;
using AnalysisModelCreatorConnection;

#pragma warning disable IDE0130

namespace AnalysisModelCreator
{
    /// <summary>
    /// Builds on StructuralAnalysisDispatch and uses members it does not declare here, such as
    /// meshSetup, lastElemen1DId, AddSpring, AddNodeGeneratedReturned and BasePlateCoord.
    /// </summary>
    public class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// Ids of nodes that the obsolete RBE2 and edge-based RBE3 helpers tie to a master node; it
        /// must be non-null before either helper runs, since both call Add on it.
        /// </summary>
        private IList<int> drivedPoints;

        /// <summary>
        /// Only the obsolete RBE2 helper adds to this list, in step with drivedPoints.
        /// </summary>
        private IList<int> drivedPointsRbe2;

        /// <summary>
        /// Replaced on every SetCodeBridge call, so the last design code passed in wins.
        /// </summary>
        private ICodeBridge codeBridge;

        /// <summary>
        /// GetCreatedStructMembers assigns this only while it is null, so the first connection
        /// model passed there stays in use.
        /// </summary>
        private IConnectionModel connectionModel;

        private readonly IConnectionSetup connectionSetup;

        /// <summary>
        /// Data from connection that are connectin with code
        /// </summary>
        private readonly IConnectionHeaderDataCodeBase headerDataCodeBase;

        /// <summary>
        /// Switches the orientation of the finite elements of base plates and subsoils to match their planes
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="connectionModel"></param>
        private void AddElementOrientation(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Ids of plates whose elements were already reversed; a second reversal would undo the
            // first.
            List<int> modelElementOrientation = new List<int>();

            // Subsoil ids already handled; one subsoil id can come up under several plates, and
            // this keeps its elements from being reversed more than once.
            List<int> modelSubsoilFemOrientation = new List<int>();
            IDictionary <IPlate, IConcreteBlock> dictPlates = connectionModel.GetBasePlates();
            var listPlates = dictPlates.Keys;
            foreach (var modelPlate in listPlates)
            {
                // The plate's own frame is the reference plane; an anchor grid found below can
                // replace it for the subsoil checks.
                IMatrix44 plan = modelPlate.LCS;
                // The element normal is taken from the first mapped element of the plate, so all
                // elements of a plate are assumed to share one node order.
                IMatrix44 planElem = GetMatrixPlaneFemElem(analysisModel, modelPlate.UniqueId);
                // Reverses only when the normals are parallel but not equal, which means opposite
                // within 0.0001. For example, plate Z (0,0,1) against element Z (0,0,-1) is
                // reversed, while a tilted element plane is left alone.
                if (GeomOperation.IsCollinear(plan.AxisZ, planElem.AxisZ, 0.0001) && !GeomOperation.IsEqual(plan.AxisZ, planElem.AxisZ, 0.0001))
                {
                    if (!modelElementOrientation.Contains(modelPlate.UniqueId))
                    {
                        modelElementOrientation.Add(modelPlate.UniqueId);
                        IList<IFemElement2D> modelFemList = null;

                        bool tryValue4 = analysisModel.MapStructuralElem2D.TryGetValue(modelPlate.UniqueId, out modelFemList);
                        if (tryValue4)
                        {
                            foreach (IFemElement2D elem in modelFemList)
                            {
                                SwithOrientation(elem);
                            }
                        }
                    }
                }

                // A plate mapped to a null concrete block has no subsoil, so only its own elements
                // are checked.
                if (dictPlates[modelPlate] != null)
                {
                    IConcreteBlock modelSubsoil = dictPlates[modelPlate];
                    IList<int> modelSubsoilList = null;
                    if (analysisModel.MapSubsoil.TryGetValue(modelPlate.UniqueId, out modelSubsoilList))
                    {
                        foreach (int idSubId in modelSubsoilList)
                        {
                            // When the subsoil belongs to an anchor grid, the concrete block's
                            // frame becomes the reference; the variable keeps that value for the
                            // later subsoil ids of this same plate.
                            IAnchorGrid anchorGrid = AnchorGridSubs(idSubId, connectionModel, analysisModel);
                            if (anchorGrid != null)
                            {
                                plan = anchorGrid.ConcreteBlock.LCS;
                            }
                            if (!modelSubsoilFemOrientation.Contains(idSubId))
                            {
                                modelSubsoilFemOrientation.Add(idSubId);
                                // A subsoil that shares the plate's id shares its element list
                                // too. Here the reference Z is compared with the concrete block's
                                // own Z, and any difference, not only an opposite one, reverses
                                // those elements.
                                if (modelPlate.UniqueId == idSubId)
                                {
                                    IMatrix44 subsoilXY = modelSubsoil.LCS;
                                    if (!GeomOperation.IsEqual(plan.AxisZ, subsoilXY.AxisZ, 0.0001))
                                    {
                                        IList<IFemElement2D> subsoilFemList = null;
                                        bool trySubsoilOrientation = analysisModel.MapStructuralElem2D.TryGetValue(modelPlate.UniqueId, out subsoilFemList);
                                        if (trySubsoilOrientation)
                                        {
                                            foreach (IFemElement2D elem in subsoilFemList)
                                            {
                                                SwithOrientation(elem);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A subsoil with its own id is compared against the normal of
                                    // its own first element; if it has no mapped elements, the
                                    // lookup below fails and nothing changes.
                                    IMatrix44 planElemSubs = GetMatrixPlaneFemElem(analysisModel, idSubId);
                                    if (!GeomOperation.IsEqual(plan.AxisZ, planElemSubs.AxisZ, 0.0001))
                                    {
                                        IList<IFemElement2D> subsFemList = null;
                                        bool trySubsoilOrientation = analysisModel.MapStructuralElem2D.TryGetValue(idSubId, out subsFemList);
                                        if (trySubsoilOrientation)
                                        {
                                            foreach (IFemElement2D elem in subsFemList)
                                            {
                                                SwithOrientation(elem);
                                            }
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
        /// Builds a frame in the XY plane from nodes 0, 1 and 2 of the first element mapped to the
        /// id, so its Z axis follows that element's node order; with no elements, a default
        /// Matrix44 is returned.
        /// </summary>
        private IMatrix44 GetMatrixPlaneFemElem(IAnalysisModel analysisModel, int uniqueId)
        {
            IList<IFemElement2D> modelFemList = null;
            bool tryValue = analysisModel.MapStructuralElem2D.TryGetValue(uniqueId, out modelFemList);
            if (tryValue && modelFemList.Any())
            {
                IFemElement2D modelFem = modelFemList.FirstOrDefault();
                IPoint3D node0 = analysisModel.MapedNodes[modelFem.IdNode0];
                IPoint3D node1 = analysisModel.MapedNodes[modelFem.IdNode1];
                IPoint3D node2 = analysisModel.MapedNodes[modelFem.IdNode2];
                var mtrx = GeomOperation.GetLCSMatrix(node0, node1, node2, GALVENO.Geometry3D.Plane.XY);
                return mtrx;
            }
            return new Matrix44();
        }

        /// <summary>
        /// Reverses the node order of a 2D element, which reverses its normal; applying it twice
        /// restores the original order.
        /// </summary>
        private void SwithOrientation(IFemElement2D elem)
        {
            if (elem.IsQuad4)
            {
                // Nodes are copied into an array first so that no id is overwritten before it is
                // read; for example, quad nodes 0,1,2,3 become 3,2,1,0.
                int[] func = new int[] { elem.IdNode3, elem.IdNode2, elem.IdNode1, elem.IdNode0 };
                elem.IdNode0 = func[0];
                elem.IdNode1 = func[1];
                elem.IdNode2 = func[2];
                elem.IdNode3 = func[3];
            }
            else
            {
                // For a triangle, 0,1,2 becomes 2,1,0, and node 1 keeps its place.
                int[] func = new int[] { elem.IdNode2, elem.IdNode1, elem.IdNode0 };
                elem.IdNode0 = func[0];
                elem.IdNode1 = func[1];
                elem.IdNode2 = func[2];
            }
        }

        /// <summary>
        /// Creates the code bridge for the design code of the analysis model.
        /// </summary>
        public void SetCodeBridge(IAnalysisModel analysisModel, IConnectionSetup connectionSetup, IConnectionHeaderDataCodeBase headerDataCodeBase)
        {
            // The mesh setup stores the design code as a number that is cast straight to CodeType.
            CodeType codeType = (CodeType)analysisModel.MeshSetupData.DesignCode;

            this.codeBridge = CodeBridgeFactory.CreateCodeBridge(codeType, connectionSetup, headerDataCodeBase, analysisModel.MeshSetupData.AnalysisCheck);
        }

        /// <summary>
        /// Reuses the first Nlparm6 of the model or creates and adds one, then ties it to the
        /// subcase. It reads the meshSetup field, which must be set beforehand;
        /// GetCreatedStructMembers is one place that assigns it.
        /// </summary>
        private void SetNelParams(IAnalysisModel analysisModel, int subCaseId)
        {
            INlparm6 nlParam = analysisModel.NlParm6s.FirstOrDefault();

            if (nlParam == null)
            {
                nlParam = new Nlparm6();
                analysisModel.NlParm6s.Add(nlParam);
            }
            nlParam.ID = subCaseId;
            nlParam.Ucrit = meshSetup.StopAtLimitStrain;
            nlParam.Miter = meshSetup.NumberIterations;
            nlParam.Mdiv = meshSetup.Mdiv;
            // Models with contact elements get at least 15 iterations; for example, 10 configured
            // iterations becomes 15, while 20 stays 20.
            if (analysisModel.ContactElements.Count > 0 && meshSetup.NumberIterations < 15)
            {
                nlParam.Miter = 15;
            }
            nlParam.NumIn = 0;
            nlParam.Fmax = 1.0;
        }

        /// <summary>
        /// Replaces the load cases of the analysis model by the load of a calculation case.
        /// </summary>
        /// <param name="connectionCaseModel"></param>
        /// <param name="analysisModel"></param>
        /// <param name="factor"></param>
        public void UpdateLoad(IConnectionCalcCase connectionCaseModel, IAnalysisModel analysisModel, double factor)
        {
            // Existing cases are cleared first so that only this calculation case's load, scaled
            // by factor, remains.
            analysisModel.LoadCases.Clear();
            this.AddLoad(analysisModel, connectionCaseModel, factor);
        }

        public void UpdateLoadCapacity(IConnectionCalcCase connectionCaseModel, IAnalysisModel analysisModel)
        {
            // Same replacement as UpdateLoad, but through AddLoadCapacity and with no scale
            // factor.
            analysisModel.LoadCases.Clear();
            this.AddLoadCapacity(analysisModel, connectionCaseModel);
        }

        /// <summary>
        /// Lists the 2D members in order: beam regions, then plate regions, then, only when that
        /// count is below the number of entries in MapStructuralElem2D, the weld plates. It also
        /// stores the mesh setup that SetNelParams later reads.
        /// </summary>
        public IList<IMember2D> GetCreatedStructMembers(IConnectionModel connectionModel, IAnalysisModel analysisModel)
        {            
            if (this.connectionModel == null)
            {
                this.connectionModel = connectionModel;
            }
            this.meshSetup = analysisModel.MeshSetupData;

            // The null arguments ask for the regions only, without an analysis model to write
            // into.
            IDictionary<IMember2D, double> beamRegions = GetBeamRegions(connectionModel.Beams, connectionModel.Welds, null);
            IDictionary<IMember2D, double> plateRegions = GetPlateRegions(connectionModel, connectionModel.Welds, null);
            // Subsoil regions are added using plateRegions, before its keys are copied out below.
            AddSubsoilRegions(null, connectionModel, plateRegions, null);
            IList<IMember2D> toRet = beamRegions.Keys.ToList();
            foreach (IMember2D member in plateRegions.Keys)
            {
                toRet.Add(member);
            }
            if (toRet.Count < analysisModel.MapStructuralElem2D.Count)
            {
                // Fewer listed members than mapped 2D members means weld plates carry elements
                // too, so they are appended.
                var weldPlates = connectionModel.CreateModelWeldPlate();
                foreach (var weldPlate in weldPlates)
                {
                    toRet.Add(weldPlate as IMember2D);
                }
            }
            return toRet;
        }

        /// <summary>
        /// For each non-rod shear iron with a base plate, this trims the reference line by the
        /// grounding thickness, puts a central node at the trimmed midpoint and ties that node
        /// through a CBcond to edges of the beam's plates at its far end. It then adds three stiff
        /// springs at the node and records their ids under the base plate.
        /// </summary>
        private void AddShearIronCond(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            var dict = connectionModel.Beams;
            foreach (KeyValuePair<int, IConnectedBeam> kvp in dict)
            {
                if (!kvp.Value.IsRod() && kvp.Value.BeamType.HasFlag(BeamType.ShearIron))
                {
                    double groundThick = connectionModel.GroudingThickness(kvp.Value);
                    PolyLine3D modelMemberBeforeCut = new PolyLine3D(kvp.Value.ReferenceLine);
                    double beamLenght = GeomOperation.GetLength(kvp.Value.ReferenceLine);

                    IPlate basePlate = connectionModel.ConnectedBasePlate(kvp.Value);
                    if (basePlate != null)
                    {
                        //shearIron are always bellow the base plate, Line Cutted with base plate height
                        IPoint3D modelPoint = basePlate.LCS.TransformToLCS((modelMemberBeforeCut.Segments.FirstOrDefault()).StartPoint);
                        IPoint3D pointFromBase = basePlate.LCS.TransformToLCS((modelMemberBeforeCut.Segments.LastOrDefault()).EndPoint);
                        IPoint3D orientPoint = kvp.Value.ReferenceLine.Segments.FirstOrDefault().EndPoint;
                        int dir = 1;
                        // The end with the smaller local Z in the base plate frame is the end
                        // nearer the plate, and grounding thickness is cut from that end.
                        if (Math.Abs(modelPoint.Z) < Math.Abs(pointFromBase.Z))
                        {
                            double diffThickness = beamLenght - groundThick;
                            // For example, length 200 and groundThick 50 give 150 / 200 = 0.75, so
                            // the reduction is 0.25 and the start moves a quarter along; the kept
                            // part is 150 long.
                            double percentReduction = 1 - (diffThickness / beamLenght);
                            (modelMemberBeforeCut.Segments.FirstOrDefault()).StartPoint = GeomOperation.GetPointOnPolyLine(kvp.Value.ReferenceLine, percentReduction);
                        }
                        else
                        {
                            // With the end nearer the plate, the kept part runs from the start to
                            // (200 − 50) / 200 = 0.75. The orient point becomes the start, which
                            // for a single-segment line is the end away from the plate, as the
                            // segment end is in the other branch.
                            dir = 0;
                            orientPoint = kvp.Value.ReferenceLine.Segments.FirstOrDefault().StartPoint;
                            double percentReduction = (beamLenght - groundThick) / beamLenght;
                            (modelMemberBeforeCut.Segments.LastOrDefault()).EndPoint = GeomOperation.GetPointOnPolyLine(kvp.Value.ReferenceLine, percentReduction);
                        }

                        // The central node sits at the midpoint of the trimmed line, not of the
                        // full beam.
                        IPoint3D basePoint = GeomOperation.GetPointOnPolyLine(modelMemberBeforeCut, 0.5); 
                        Node nodeCendGeneral = this.AddNodeGeneratedReturned(basePoint, analysisModel.Nodes);
                        // Collects edges of the beam's plates that lie in the plane through the
                        // orient point parallel to the base plate.
                        IList<SupportedEdge> segmentsSlg = SupportedEdgesSlg(kvp.Value, orientPoint, basePlate.LCS);                        
                        IMatrix44 matrixSystem = CreateSeSystem(kvp.Value, dir);
                        CBcond cBcond = new CBcond();
                        // The id comes from the counter that the RBE helpers in this file also
                        // advance, so these elements do not share ids with each other.
                        cBcond.ID = this.lastElemen1DId++;
                        // Uses the larger side of the cross-section bounds; a 100 by 60 section
                        // gives 100.
                        cBcond.UnitLength = Math.Max(kvp.Value.CrossSection.Bounds.Width, kvp.Value.CrossSection.Bounds.Height);
                        cBcond.Multiply = 0.1;
                        cBcond.ND = 10;
                        cBcond.GC = nodeCendGeneral.Id;
                        cBcond.CID = AddNodeCoordSystem(analysisModel, matrixSystem);
                        cBcond.Edges = new List<Edge>();
                        Dictionary<int, Tuple<IPoint3D, IPoint3D>> modelMemberSegmentsLine = new Dictionary<int, Tuple<IPoint3D, IPoint3D>>();
                        IList<IPlate> modelMemberSegments = segmentsSlg.Select(b => b.Plate).ToList();
                        foreach (SupportedEdge segment in segmentsSlg)
                        {
                            AddCondEdges(cBcond, kvp.Value, segment, modelMemberSegmentsLine, modelMemberSegments, analysisModel, connectionModel);
                        }
                        // A CBcond with no matched edges is discarded. Adding one requires the
                        // model to be an AnalysisModelK2.
                        if (cBcond.Edges.Count > 0)
                        {
                            this.UpdateEdges(cBcond.Edges, modelMemberSegmentsLine);
                            (analysisModel as AnalysisModelK2).CBconds.Add(cBcond);
                        }

                        //Matrix to connect modelMember with the Node
                        IMatrix44 ssnMatrix1 = new Matrix44(basePlate.LCS);
                        // Only when shear iron data exists is the frame rotated about the plate
                        // normal and moved to the central node; otherwise it keeps the plate's
                        // orientation and origin.
                        IShearIron modelMemberData = basePlate.ShearIronData(connectionModel);
                        if (modelMemberData != null)
                        {
                            ssnMatrix1.Rotate(modelMemberData.Rotation, ssnMatrix1.AxisZ);
                            ssnMatrix1.Origin = basePoint;
                        }
                        //Acording to CBcond
                        nodeCendGeneral.McID = this.BasePlateCoord(ssnMatrix1, nodeCendGeneral, analysisModel);                        
                      
                        // Springs of 1E+10 on components 1, 2 and 6 of the central node;
                        // SetSpringStiffness may later lower them.
                        int supFreeX = this.AddSpring(analysisModel, nodeCendGeneral.Id, 1E+10, 1);
                        int supFreeY = this.AddSpring(analysisModel, nodeCendGeneral.Id, 1E+10, 2);
                        int supFreeZ = this.AddSpring(analysisModel, nodeCendGeneral.Id, 1E+10, 6);
                        IList<int> listrspring = new List<int>() { supFreeX, supFreeY, supFreeZ };
                        IList<int> listSpringShearIro;
                        // Ids are appended without a duplicate check, unlike in AddShearIron.
                        if (analysisModel.MapShearSprings.TryGetValue(basePlate.UniqueId, out listSpringShearIro))
                        {
                            listSpringShearIro.AddRange(listrspring);
                        }
                        else
                        {
                            analysisModel.MapShearSprings.Add(basePlate.UniqueId, listrspring);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function to get supported edges in a beam
        /// </summary>
        /// <param name="beam"></param>
        /// <param name="edgePoint"></param>
        /// <param name="lcs"></param>
        /// <returns></returns>
        private IList<SupportedEdge> SupportedEdgesSlg(IConnectedBeam beam, IPoint3D edgePoint, IMatrix44 lcs)
        {
            // For each plate of the beam, keeps at most the first outline segment whose two ends
            // both lie, within 0.0001, at the local Z of edgePoint in lcs; every match gets
            // Position 1.0.
            IList<SupportedEdge> listSupported = new List<SupportedEdge>();
            IPoint3D slgLcsPoint = lcs.TransformToLCS(edgePoint);
            foreach (var plate in beam.Plates)
            {
                foreach (var segment in plate.Value.Geometry.Outline.Segments)
                {
                    IPoint3D beamPlateLCSS = lcs.TransformToLCS(segment.StartPoint);
                    IPoint3D beamPlateLCSE = lcs.TransformToLCS(segment.EndPoint);
                    if (beamPlateLCSS.Z.IsEqual(slgLcsPoint.Z, 0.0001) && beamPlateLCSE.Z.IsEqual(slgLcsPoint.Z, 0.0001))
                    {
                        SupportedEdge supported = new SupportedEdge()
                        {
                            Plate = plate.Value,
                            Segment = segment,
                            Position = 1.0
                        };
                        listSupported.Add(supported);
                        break;
                    }
                }
            }
            return listSupported;
        }

        /// <summary>
        /// Does the same trimming, central node and springs as AddShearIronCond, but ties the node
        /// to the beam's nodes with an RBE3 instead of a CBcond.
        /// </summary>
        private void AddShearIron(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            var dict = connectionModel.Beams;
            foreach (KeyValuePair<int, IConnectedBeam> kvp in dict)
            {
                if (!kvp.Value.IsRod() && kvp.Value.BeamType.HasFlag(BeamType.ShearIron))
                {
                    double groundThick = connectionModel.GroudingThickness(kvp.Value);
                    PolyLine3D modelMemberBeforeCut = new PolyLine3D(kvp.Value.ReferenceLine);
                    double beamLenght = GeomOperation.GetLength(kvp.Value.ReferenceLine);

                    // Beams that already have supported edges are skipped entirely, so they get
                    // neither a node nor springs here.
                    if (kvp.Value.SupportedEdges == null)
                    {
                        IPlate basePlate = connectionModel.ConnectedBasePlate(kvp.Value);
                        if (basePlate != null)
                        {
                            //shearIron are always bellow the base plate, Line Cutted with base plate height
                            IPoint3D modelPoint = basePlate.LCS.TransformToLCS((modelMemberBeforeCut.Segments.FirstOrDefault()).StartPoint);
                            IPoint3D pointFromBase = basePlate.LCS.TransformToLCS((modelMemberBeforeCut.Segments.LastOrDefault()).EndPoint);
                            if (Math.Abs(modelPoint.Z) < Math.Abs(pointFromBase.Z))
                            {
                                double diffThickness = beamLenght - groundThick;
                                double percentReduction = 1 - (diffThickness / beamLenght);
                                (modelMemberBeforeCut.Segments.FirstOrDefault()).StartPoint = GeomOperation.GetPointOnPolyLine(kvp.Value.ReferenceLine, percentReduction);
                            }
                            else
                            {
                                double percentReduction = (beamLenght - groundThick) / beamLenght;
                                (modelMemberBeforeCut.Segments.LastOrDefault()).EndPoint = GeomOperation.GetPointOnPolyLine(kvp.Value.ReferenceLine, percentReduction);
                            }

                            IPoint3D basePoint = GeomOperation.GetPointOnPolyLine(modelMemberBeforeCut, 0.5);
                            Node node = this.AddNodeGeneratedReturned(basePoint, analysisModel.Nodes);
                            this.AddShearIronRBE3(node, kvp.Value, analysisModel);
                            IMatrix44 ssnMatrix1 = new Matrix44(basePlate.LCS);
                            IShearIron modelMemberData = basePlate.ShearIronData(connectionModel);
                            if (modelMemberData != null)
                            {
                                ssnMatrix1.Rotate(modelMemberData.Rotation, ssnMatrix1.AxisZ);
                                // The node itself serves as the frame origin, so the frame sits at
                                // the central node.
                                ssnMatrix1.Origin = node;
                            }
                            node.McID = this.BasePlateCoord(ssnMatrix1, node, analysisModel);
                            int supFreeX = this.AddSpring(analysisModel, node.Id, 1E+10, 1);
                            int supFreeY = this.AddSpring(analysisModel, node.Id, 1E+10, 2);
                            int supFreeZ = this.AddSpring(analysisModel, node.Id, 1E+10, 6);
                            IList<int> listrspring = new List<int>() { supFreeX, supFreeY, supFreeZ };
                            IList<int> listSpringShearIro;
                            // Spring ids are merged into an existing list only when they are not
                            // already present.
                            if (analysisModel.MapShearSprings.TryGetValue(basePlate.UniqueId, out listSpringShearIro))
                            {
                                foreach (int supringId in listrspring)
                                {
                                    if (!listSpringShearIro.Contains(supringId))
                                    {
                                        listSpringShearIro.Add(supringId);
                                    }
                                }
                            }
                            else
                            {
                                analysisModel.MapShearSprings.Add(basePlate.UniqueId, listrspring);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the stiffness of the shear springs of base plates transferring shear by a shear key
        /// </summary>
        /// <param name="connectionModel"></param>
        /// <param name="analysisModel"></param>
        public void SetSpringStiffness(IConnectionModel connectionModel, IAnalysisModel analysisModel)
        {
            // Springs are indexed by ID for lookup; ToDictionary throws if two springs share an
            // ID.
            var springsDict = analysisModel.Springs.ToDictionary(b => b.ID, b => b);
            var anchorgrid = connectionModel.GetBasePlateAnchorings();        
            foreach (var anchorGrid in anchorgrid)
            {
                // Only anchor grids that transfer shear by a shear key are changed; their base
                // plate's recorded shear springs drop from 1E+10 to a stiffness of 100.
                if (anchorGrid.ShearForceTransfer == ShearForceTransferMethods.Shear_key)
                {
                    IPlate basePlate = anchorGrid.AnchorBasePlateFoundation();
                    if (basePlate != null)
                    {
                        IList<int> listSpringIds;
                        if (analysisModel.MapShearSprings.TryGetValue(basePlate.UniqueId, out listSpringIds))
                        {
                            foreach (var springId in listSpringIds)
                            {
                                // Recorded ids with no matching spring in the model are skipped.
                                if (springsDict.TryGetValue(springId, out ISpring spring))
                                {
                                    spring.Stiffness = 100;
                                }
                            }
                        }
                    }
                }
            }
        }

        [Obsolete]
        private void AddShearIronRBE2(Node masterNode, IConnectedBeam beam, IAnalysisModel analysisModel)
        {
            // Builds one RBE2 from the master node to every node on the beam's far-end plate edges
            // with components 123456. Each node is taken once and also recorded in both
            // driven-node lists, and the element is added only if it has nodes.
            IList<ISegment3D> beamSlgPoints = this.SupportedEdgesShearIron(beam);

            Rbe2 rbe2 = new Rbe2();
            rbe2.ID = this.lastElemen1DId++;
            rbe2.GridNode = masterNode.Id;
            rbe2.ComponentNumbers = "123456";
            foreach (ISegment3D slgPoint in beamSlgPoints)
            {
                IList<IPoint3D> pointNodes = null;
                if (analysisModel.MapLineNodes.TryGetValue(slgPoint, out pointNodes))
                {
                    foreach (IPoint3D node in pointNodes)
                    {
                        if (!rbe2.GridNodes.Contains((node as IModelItem).Id))
                        {
                            rbe2.GridNodes.Add((node as IModelItem).Id);
                            this.drivedPoints.Add((node as IModelItem).Id);
                            this.drivedPointsRbe2.Add((node as IModelItem).Id);
                        }
                    }
                }
            }
            if (rbe2.GridNodes.Any())
            {
                (analysisModel as AnalysisModelK2).Rbes.Add(rbe2);
            }
        }

        [Obsolete]
        private void AddShearIronRBE3Edge(Node masterNode, IConnectedBeam beam, IAnalysisModel analysisModel)
        {
            // Like the RBE2 helper, but builds an RBE3 with weight 1 per node and shear contact
            // set. It records nodes only in drivedPoints.
            IList<ISegment3D> beamSlgPoints = this.SupportedEdgesShearIron(beam);

            Rbe3 rbe3 = new Rbe3();
            rbe3.ID = this.lastElemen1DId++;
            rbe3.GridNode = masterNode.Id;
            rbe3.ComponentNumbers = "123456";
            rbe3.ShearContact = true;
            double weightNode = 1; 
            foreach (ISegment3D slgPoint in beamSlgPoints)
            {
                IList<IPoint3D> pointNodes = null;
                if (analysisModel.MapLineNodes.TryGetValue(slgPoint, out pointNodes))
                {
                    foreach (IPoint3D node in pointNodes)
                    {
                        int nodeId = (node as IModelItem).Id;
                        if (!rbe3.GridNodes.Contains(nodeId))
                        {
                            rbe3.AddWeight(nodeId, weightNode);
                            this.drivedPoints.Add((node as IModelItem).Id);
                        }
                    }
                }
            }
            if (rbe3.GridNodes.Any())
            {
                (analysisModel as AnalysisModelK2).Rbes3.Add(rbe3);
            }
        }        

        /// <summary>
        /// Connects the master node with the nodes of the beam by an RBE3 element
        /// </summary>
        /// <param name="masterNode"></param>
        /// <param name="beam"></param>
        /// <param name="analysisModel"></param>
        private void AddShearIronRBE3(Node masterNode, IConnectedBeam beam, IAnalysisModel analysisModel)
        {            
            // Nodes already used by any RBE3 in the model are gathered before the new element
            // exists. That set includes welds and earlier shear irons, and those nodes are left
            // out of this element.
            var beamNodes = BeamNodes(beam, analysisModel);
            IList<int> wledsIds = WeldGridNodes(analysisModel.Rbes3);

            Rbe3 rbe3 = new Rbe3();
            rbe3.ID = this.lastElemen1DId++;
            rbe3.GridNode = masterNode.Id;
            rbe3.ComponentNumbers = "123456";
            rbe3.ShearContact = true;
            // Every remaining beam node gets the same weight of 1, and an RBE3 with no nodes left
            // is not added.
            double weightNode = 1;
            foreach (var nodeId in beamNodes)
            {             
                if (!wledsIds.Contains(nodeId))
                {
                    rbe3.AddWeight(nodeId, weightNode);
                }
            }
            if (rbe3.GridNodes.Any())
            {
                (analysisModel as AnalysisModelK2).Rbes3.Add(rbe3);
            }
        }

        /// <summary>
        /// Flattens the grid nodes of all RBE3 elements into one list; duplicates are kept, and the
        /// caller only uses it for membership tests.
        /// </summary>
        private IList<int> WeldGridNodes(IList<IRbe3> rbes3)
        {
            IList<int> localNodes = new List<int>();
            for (int i = 0; i < rbes3.Count; i++)
            {
                IRbe3 rebe3 = rbes3[i];
                for (int n = 0; n < rebe3.GridNodes.Count; n++)
                {
                    localNodes.Add(rebe3.GridNodes[n]);
                }
            }
            return localNodes;
        }

        /// <summary>
        /// Function to get supported edges in a beam
        /// </summary>
        /// <param name="beam"></param>
        /// <returns></returns>
        private IList<ISegment3D> SupportedEdgesShearIron(IConnectedBeam beam)
        {
            // Uses the beam frame moved to the connection point and keeps plate segments whose two
            // ends have the same local X (within 0.0001) at a distance from the origin of at least
            // the beam length. For example, with length 300, edges at X = 300 or X = −300.0001 are
            // kept, while X = 150 is dropped.
            IList<ISegment3D> listSupported = new List<ISegment3D>();
            double beamLenght = GeomOperation.GetLength(beam.ReferenceLine);
            IMatrix44 matrixBeamPlate = new Matrix44(beam.LCS);
            matrixBeamPlate.Origin = beam.ConnectionPoint;
            foreach (var plate in beam.Plates)
            {
                foreach (var segment in plate.Value.Geometry.Outline.Segments)
                {
                    IPoint3D beamPlateLCSS = matrixBeamPlate.TransformToLCS(segment.StartPoint);
                    IPoint3D beamPlateLCSE = matrixBeamPlate.TransformToLCS(segment.EndPoint);
                    if (beamPlateLCSS.X.IsEqual(beamPlateLCSE.X, 0.0001))
                    {
                        double distanceFromEdge = Math.Abs(beamPlateLCSS.X);
                        if (distanceFromEdge.IsEqual(beamLenght, 0.0001) || distanceFromEdge > beamLenght)
                        {
                            listSupported.Add(segment);
                        }
                    }
                }
            }
            return listSupported;
        }
    }
}
