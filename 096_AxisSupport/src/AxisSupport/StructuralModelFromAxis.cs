/*
 * Imports an Axis model, reached through an unsafe IElroLiaModel pointer, into a structural model
 * and its analysis model. UpdateStructuralModel runs the import in a fixed order: materials,
 * cross-sections, nodes, lines, members, trusses, domains, supports, load cases, combinations, the
 * analysis model and finally results. Between steps it reports progress and checks for
 * cancellation. Dictionaries keyed by Axis ids hold what earlier steps created so later steps can
 * find it, and name maps built from the existing model let a repeated import update items in place
 * instead of duplicating them. The helper methods here are the small building blocks those steps
 * share.
 */
namespace AxisSupport
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using AnalysisModel;
    using ElroLia;
    using GALVENO;
    using GALVENO.Common;
    using GALVENO.DataModel;
    using GALVENO.Geometry3D;
    using CI.Math;
    using GALVENO.Services.NonConformity;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;
    using GALVENO.StructModel.Libraries.Material.ECEN;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using SyneLin.ImportUI.Properties;
    using StructuralModelTools;
    using ECENMaterial = GALVENO.StructModel.Libraries.Material.ECEN;
    using GALVENO.StructModel.Libraries.CrossSection.ECEN;
    using Material = GALVENO.StructModel.Libraries.Material;
    using Member = AnalysisModel.Member;
    using System.Linq;

    public partial class StructuralModelFromAxis
    {
        private static double stressCoeff = 1000;
        private IDictionary<int, IPoint3D> mapNodes;
        private IDictionary<int, ISegment3D> mapSegments;
        /// <summary>
        /// For each Axis cross-section id, holds one cross-section per material, so one Axis
        /// section can be used with several materials.
        /// </summary>
        private IDictionary<int, IDictionary<IMaterial, ICrossSection>> mapCss;
        private IDictionary<int, ICrossSection> mapCssOnly;
        private IDictionary<int, IMaterial> mapMaterial;
        /// <summary>
        /// Holds the segments created for each Axis arc id, since one arc maps to a list of
        /// segments.
        /// </summary>
        private IDictionary<int, IList<ISegment3D>> mapArcLines;
        private IDictionary<int, ILoadCase> mapLoadCases;
        /// <summary>
        /// Holds rotation angles keyed by Axis line id; SetMemberRotation reads it when it builds
        /// 1D elements.
        /// </summary>
        private IDictionary<int, double> mapBetas;

        // mapping of names from Axis model to StructuralModel
        private IDictionary<string, IModelItem> mapNameMembers1D;
        /// <summary>
        /// Like the other name maps, this is null until InitializeStructuralModelMaps builds it
        /// from the model's current containers.
        /// </summary>
        private IDictionary<string, IModelItem> mapNameMembers2D;
        private IDictionary<string, IModelItem> mapNameCombi;
        private IDictionary<string, IModelItem> mapNameLc;
        private IDictionary<string, IModelItem> mapNameNodes;
        private IDictionary<string, IModelItem> mapNameCss;                
        
        // mapping of IDs of axis elements for names of StructuralModel
        private IDictionary<string, int> mapMember1DIdName;
        private IDictionary<string, int> mapMember2DIdName;
        
        //mapping for 2D members
        private IDictionary<int, IElement2D> mapElems2D;

        // mapping for 1D members
        private IDictionary<int, IList<IElement1D>> mapElem1D;

        // mapping for FEAModel
        private IDictionary<int, IFemElement2D> mapFemElems2D;

        private bool saveAxis;
        private int majorVersionAvm;
        private int minorVersionAvm;
        /// <summary>
        /// Collects import issues; GetImportNonConformity hands this list out by reference.
        /// </summary>
        protected NonConformityImportItems nonConfItems;
        protected IList<INonConformityIssue> importNonConformity;

        /// <summary>
        /// Allocates every Axis-id map, but the name maps stay null until
        /// InitializeStructuralModelMaps runs, so helpers such as AddNode must not be called before
        /// it.
        /// </summary>
        public StructuralModelFromAxis()
        {
            mapNodes = new Dictionary<int, IPoint3D>();
            mapSegments = new Dictionary<int, ISegment3D>();
            mapCss = new Dictionary<int, IDictionary<IMaterial, ICrossSection>>();
            mapCssOnly = new Dictionary<int, ICrossSection>();
            mapMaterial = new Dictionary<int, IMaterial>();
            mapArcLines = new Dictionary<int, IList<ISegment3D>>();
            mapLoadCases = new Dictionary<int, ILoadCase>();
            mapElem1D = new Dictionary<int, IList<IElement1D>>();
            mapElems2D = new Dictionary<int, IElement2D>();
            mapFemElems2D = new Dictionary<int, IFemElement2D>();
            mapBetas = new Dictionary<int, double>();
            mapMember1DIdName = new Dictionary<string, int>();
            mapMember2DIdName = new Dictionary<string, int>();
            nonConfItems = new NonConformityImportItems();
            importNonConformity = new List<INonConformityIssue>();
            saveAxis = false;
            majorVersionAvm = 6;
            minorVersionAvm = 0;
        }

        #region Protected methods

        /// <summary>
        /// Finds the item in the current model that matches an imported material by name, choosing
        /// the lookup map by the material's exact runtime type. GetType() equality means a subclass
        /// of MatSteelECEN would match no branch and fall through to null. A MaterialGeneral is
        /// looked up among general materials first and then among concrete materials. The method
        /// returns null when the type is unknown or the name is absent, and a null prev throws on
        /// GetType().
        /// </summary>
        protected IMaterial GetNewReference(
            IMaterial prev,
            IDictionary<string, IModelItem> mapNameGen,
            IDictionary<string, IModelItem> mapNameSteel,
            IDictionary<string, IModelItem> mapNameCrt,
            IDictionary<string, IModelItem> mapNameTimber)
        {
            IModelItem itemAct = null;
            if (prev.GetType() == typeof(MatSteelECEN))
            {
                if (mapNameSteel.TryGetValue(prev.Name, out itemAct))
                {
                    var ref1= (IMaterial)itemAct;
                    GC.KeepAlive(this);
                    return ref1;
                }
            }

            if (prev.GetType() == typeof(MatConcreteECEN))
            {
                if (mapNameCrt.TryGetValue(prev.Name, out itemAct))
                {
                    var ref2 = (IMaterial)itemAct;
                    GC.KeepAlive(this);
                    return ref2;
                }
            }

            if (prev.GetType() == typeof(MatTimberECEN))
            {
                if (mapNameTimber.TryGetValue(prev.Name, out itemAct))
                {
                    var ref3 = (IMaterial)itemAct;
                    GC.KeepAlive(this);
                    return ref3;
                }
            }

            if (prev.GetType() == typeof(MaterialGeneral))
            {
                if (mapNameGen.TryGetValue(prev.Name, out itemAct))
                {
                    var ref4 = (IMaterial)itemAct;
                    GC.KeepAlive(this);
                    return ref4;
                }

                if (mapNameCrt.TryGetValue(prev.Name, out itemAct))
                {
                    var ref5 = (IMaterial)itemAct;
                    GC.KeepAlive(this);
                    return ref5;
                }
            }

            return null;
        }

        /// <summary>
        /// Reuses a node that already exists under nodeName, otherwise creates one through the
        /// factory.
        /// </summary>
        protected IPoint3D AddNode(IGeomItemFactory3D geomFactory, double x, double y, double z, string nodeName)
        {
            IPoint3D point;
            IModelItem itemAct = null;
            if (mapNameNodes.TryGetValue(nodeName, out itemAct))
            {
                // coordinates must be rounded because some difference in position vectors occur
                Point3D pointDel = new Point3D(Math.Round(x, 6), Math.Round(y, 6), Math.Round(z, 6)); 
                // Each coordinate is written only when it differs beyond IsEqual tolerance, and
                // Modify is called once at the end only if something changed. For example, an
                // existing X of 1.0000004 against an incoming 1.0 rounds to 1.0 and is rewritten,
                // while equal values leave the point untouched.
                point = (IPoint3D)itemAct;
                bool dbl = false;
                if (point.X.IsEqual(pointDel.X) == false)
                {
                    point.X = pointDel.X;
                    dbl = true;
                }

                if (point.Y.IsEqual(pointDel.Y) == false)
                {
                    point.Y = pointDel.Y;
                    dbl = true;
                }

                if (point.Z.IsEqual(pointDel.Z) == false)
                {
                    point.Z = pointDel.Z;
                    dbl = true;
                }

                if (dbl)
                {
                    point.Modify();
                }
            }
            else
            {
                // A new point keeps the unrounded coordinates and gets its name from the Id the
                // factory assigned, e.g. Id 12 gives "N12".
                point = geomFactory.CreatePoint(x, y, z);
                ((Point3D)point).Name = string.Format("N{0}", ((Point3D)point).Id);
            }

            GC.KeepAlive(this);
            return point;
        }

        /// <summary>
        /// Both node ids must already be in mapNodes, or the indexer throws KeyNotFoundException,
        /// so nodes have to be imported before lines. Adding an avmIndex that is already present in
        /// mapSegments throws ArgumentException.
        /// </summary>
        protected ISegment3D AddLineSegment(int startNode, int endNode, IGeomItemFactory3D geomFactory, int avmIndex)
        {
            ILineSegment3D lineSegment = geomFactory.CreateLineSegment(avmIndex);
            IPoint3D startPoint = mapNodes[startNode];
            IPoint3D endPoint = mapNodes[endNode];

            lineSegment.StartPoint = startPoint;
            lineSegment.EndPoint = endPoint;

            mapSegments.Add(avmIndex, lineSegment);
            GC.KeepAlive(this);
            return lineSegment;
        }

        /// <summary>
        /// Only polylines with more than two segments are changed; shorter ones are returned as
        /// they are.
        /// </summary>
        protected void AdaptPolyline(IPolyLine3D polyLine, IStructuralModel structuralModel)
        {
            // Line direction must be the same, for generation of suppors and loads 
            if (polyLine.Count > 2)
            {
                ISegment3D seg = polyLine[0];
                ISegment3D seg2 = polyLine[1];
                // If the first segment's start touches the second segment, the first one is
                // reversed so that its end leads into the second.
                if (seg.StartPoint.IsEqual(seg2.StartPoint) || seg.StartPoint.IsEqual(seg2.EndPoint))
                {
                    IPoint3D tmp1 = seg.StartPoint;
                    seg.StartPoint = seg.EndPoint;
                    seg.EndPoint = tmp1;
                }

                for (int i = 0; i < polyLine.Count - 1; i++)
                {
                    ISegment3D seg3 = polyLine[i];
                    ISegment3D seg4 = polyLine[i + 1];
                    // Each following segment is flipped when it meets its predecessor end to end.
                    // For example, A→B then C→B becomes A→B then B→C.
                    if (seg3.EndPoint.IsEqual(seg4.EndPoint))
                    {
                        IPoint3D tmp2 = seg4.StartPoint;
                        seg4.StartPoint = seg4.EndPoint;
                        seg4.EndPoint = tmp2;
                    }
                }

                // if pulyline is not ring, add segment to close it
                IPoint3D start = polyLine[0].StartPoint;
                IPoint3D end = polyLine[polyLine.Count - 1].EndPoint;
                // After the segments are oriented, a new line from the last end back to the first
                // start closes an open chain. A chain A→B→C→D gets D→A added, which makes four
                // segments.
                if (start.IsEqual(end) == false)
                {
                    ILineSegment3D newLine = structuralModel.GeomItemFactory.CreateLineSegment();
                    newLine.StartPoint = end;
                    newLine.EndPoint = start;
                    polyLine.Add(newLine);
                }
            }

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// debugging purpose 
        /// </summary>
        /// <param name="polyLine">Polyline object</param>
        protected void DebugPolyLine(IPolyLine3D polyLine)
        {
            foreach (ISegment3D seg in polyLine.Segments)
            {
                Point3D start = (Point3D)seg.StartPoint;
                Point3D end = (Point3D)seg.EndPoint;
            }

            GC.KeepAlive(this);
            return;
        }

        /// <summary>
        /// Addd point container
        /// </summary>
        /// <param name="ipoint">Point object</param>
        /// <param name="geomFactory">Geometry item factory</param>
        protected void AddPointContainer(IPoint3D ipoint, IGeomItemFactory3D geomFactory)
        {
            // A negative Id marks a point the factory has not stored yet. Only such points are
            // added, and they are recorded in mapNodes under the number the factory returns. If
            // that number is already in the map, Add throws.
            Point3D point = (Point3D)ipoint;
            if (point.Id < 0)
            {
                int numNode = geomFactory.AddPoint(point);
                mapNodes.Add(numNode, ipoint);
            }

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Return progress
        /// </summary>
        /// <param name="worker">Background worker object</param>
        /// <param name="step">progress in percentages</param>
        /// <param name="title">title of progress</param>
        protected void ReportProgress(BackgroundWorker worker, int step, string title)
        {
            // A null worker means the import runs without progress reporting.
            if (worker != null)
            {
                worker.ReportProgress(step, title);
            }

            GC.KeepAlive(this);
        }

        protected void SetLoadCaseType(ILoadCase loadCase, ELoadCaseType lcType)
        {
            // Translates an Axis load case type into the load type and subtype properties.
            // Branches W and P leave Type unchanged, and only U and P touch Variable, so those
            // properties keep whatever the load case already held.
            switch (lcType)
            {
                case ELoadCaseType.G:
                    loadCase.LoadType = LoadCaseType.StaticPermanent;
                    loadCase.Type = LoadCaseSubType.Standard;
                    break;
                case ELoadCaseType.W:
                    loadCase.LoadType = LoadCaseType.Wind;
                    break;
                case ELoadCaseType.U:
                    loadCase.LoadType = LoadCaseType.Wind;
                    loadCase.Type = LoadCaseSubType.WindExposed;
                    loadCase.Variable = VariableType.VariablePrincipal;
                    break;
                case ELoadCaseType.M:
                    loadCase.LoadType = LoadCaseType.Wind;
                    loadCase.Type = LoadCaseSubType.WindExposed;
                    break;
                case ELoadCaseType.S:
                    loadCase.LoadType = LoadCaseType.StaticPermanent;
                    loadCase.Type = LoadCaseSubType.GeneratedWeight;
                    break;
                case ELoadCaseType.P:
                    loadCase.LoadType = LoadCaseType.Wind;
                    loadCase.Variable = VariableType.VariableNonPrincipal;
                    break;
                default:
                    // Any other type aborts the import with an IdeaException that carries a detail
                    // text under the "ErrorDetail" data key.
                    var ex = new IdeaException(Resources.ImportErrorMsg);
                    const string errKey = "ErrorDetail";
                    var errVal = "StructuralModelFromAxis::SetLoadCaseType - Unknown load case type";
                    ex.Data[errKey] = errVal;            
                   throw ex;
            }

            GC.KeepAlive(this);
        }

        protected IElement1D AddElem1D(ISegment3D seg, IMember1D memberSm, ICrossSection startCrossSection, ICrossSection endCrossSection, IStructuralModel structuralModel, int ideLine)
        {
            IElement1D elemSm;
            // The != on interface references compares identity, so two separate but equal
            // cross-section objects still produce a tapered element.
            if (startCrossSection != endCrossSection)
            {
                elemSm = structuralModel.StructureItemFactory.CreateTaperedElement(); // SIF = Structure Item Factory
            }
            else
            {
                elemSm = structuralModel.StructureItemFactory.CreateElement1D();
            }

            elemSm.LineSegment = seg;
            elemSm.CrossSectionBegin = startCrossSection;
            elemSm.CrossSectionEnd = endCrossSection;
            SetMemberRotation(elemSm, ideLine);
            // The new element is appended to the member, so the order of calls decides the order
            // of elements along the member.
            memberSm.Elements1D.Add(elemSm);
            GC.KeepAlive(this);
            return elemSm;
        }

        /// <summary>
        /// Updates an element that already exists with the same geometry, sections and rotation as
        /// AddElem1D would set, but it neither creates the element nor adds it to the member.
        /// </summary>
        protected void SetElem1D(IElement1D elemSm, ISegment3D seg, IMember1D memberSm,  ICrossSection startCrossSection, ICrossSection endCrossSection, IStructuralModel structuralModel, int ideLine)
        {
            elemSm.LineSegment = seg;
            elemSm.CrossSectionBegin = startCrossSection;
            elemSm.CrossSectionEnd = endCrossSection;
            SetMemberRotation(elemSm, ideLine);
        }

        protected void SetMemberRotation(IElement1D elemSm, int ideLine)
        {
            // Lines without an entry in mapBetas keep their current RotationRx.
            if (mapBetas.ContainsKey(ideLine))
            {
                double beta = mapBetas[ideLine];
                elemSm.RotationRx = beta;
            }

            GC.KeepAlive(this);
        }

        protected bool IsSegmentColinear(ISegment3D prevSegment, ISegment3D actSegment, ref int dir)
        {
            // A null segment on either side is treated as not collinear.
            if ((object)prevSegment == null)
            {
                return false;
            }

            if ((object)actSegment == null)
            {
                return false;
            }

            // Both direction vectors run from start to end point and are normalized before the
            // collinearity test.
            Vector3D vectPrev = GeomOperation.Subtract(prevSegment.StartPoint, prevSegment.EndPoint);
            Vector3D vectAct = GeomOperation.Subtract(actSegment.StartPoint, actSegment.EndPoint);
            Vector3D unitPrev = vectPrev.Normalize;
            Vector3D unitAct = vectAct.Normalize;

            // Checking for connection of start and end elements 
            if (prevSegment.EndPoint.IsEqual(actSegment.StartPoint))
            {
                // dir = 0 means the current segment continues after the previous one (prev end
                // meets act start).
                dir = 0;
                var ref1= GeomOperation.IsCollinear(unitPrev, unitAct);
                GC.KeepAlive(this);
                return ref1;
            }

            if (prevSegment.StartPoint.IsEqual(actSegment.EndPoint))
            {
                // dir = 1 means the current segment comes before the previous one. When neither
                // endpoint pair coincides, false is returned and dir keeps its incoming value. If
                // both pairs coincide, the first check wins.
                dir = 1;
                var ref2= GeomOperation.IsCollinear(unitPrev, unitAct);
                GC.KeepAlive(this);
                return ref2;
            }

            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Sets the true, false or flexible support for direction.
        /// </summary>
        /// <param name="suppType">true, false or flexible support</param>
        /// <param name="value">Support stiffness from Axis.</param>
        /// <param name="flexibleStiffness">Flexible support stiffness is reference.</param>
        protected void SetSupport(double value, ref SupportTypeInDirrection suppType, ref double flexibleStiffness)
        {
            // Maps the stiffness onto three bands. A value above 1e6 is rigid. A value above 0.001
            // up to 1e6 is flexible and is written to flexibleStiffness. Anything else, including
            // zero and negative values, is free, and flexibleStiffness is then left unchanged. For
            // example, 5e6 gives Rigid, 250 gives Flexible with stiffness 250, and 0.0005 gives
            // Free.
            suppType = SupportTypeInDirrection.Free;
            if (value > 1e6)
            {
                suppType = SupportTypeInDirrection.Rigid;
            }
            else if (value > 0.001)
            {
                suppType = SupportTypeInDirrection.Flexible;
                flexibleStiffness = value;
            }
        }

        /// <summary>
        /// Remove unused members and elements 
        /// </summary>
        /// <param name="modItems">Mapping between Axis element id and IMember1D object I</param>
        /// <param name="structuralModel">Structural model object</param>
        /// <param name="memberType">Type of membner 1D to remove in structural model</param>
        protected void RemoveUnneded(IDictionary<int, IModelItem> modItems, IStructuralModel structuralModel, Member1DType memberType)
        {
            // remove the members of the given type
            IContainer<IMember1D> containerMembersSm = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            // The keys are copied with ToList so the loop does not enumerate the dictionary's live
            // key collection.
            foreach (int idAxis in modItems.Keys.ToList())
            {
                int idMember1D = ((IMember1D)modItems[idAxis]).Member1DType == (memberType) ? idAxis : -1; // StructModel takes the same id idc
                if (idMember1D != -1)
                {
                    containerMembersSm.Remove(idMember1D);
                }
            }

            // dealing with unused elements. If they are not used, remove them
            int idEl = 0;
            IContainer<IElement1D> containerElementsSm = structuralModel.ContainerStorage.GetContainer<IElement1D>();
            // In a second pass, every element that no remaining member lists in its Elements1D is
            // removed. This is a nested scan over all members for each element.
            foreach (IElement1D element in containerElementsSm)
            {
                bool used = false;
                foreach (IMember1D member in containerMembersSm)
                {
                    foreach (IElement1D elementMember in member.Elements1D)
                    {
                        if (elementMember.Equals(element))
                        {
                            used = true;
                            break;
                        }
                    }

                    if (used)
                    {
                        break;
                    }
                }

                if (used == false)
                {
                    containerElementsSm.Remove(element);
                    idEl = idEl + 1;
                }
            }
        }
        #endregion

        #region Public methods

        public IList<INonConformityIssue> GetImportNonConformity()
        {
            return importNonConformity;
        }

        /// <summary>
        /// Reads results through ResultsFromAxis using the element and segment maps filled during
        /// import, so it is only meaningful after members, domains and the analysis model have been
        /// added.
        /// </summary>
        public unsafe void AddResults(IElroLiaModel* axisModel, IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            ResultsFromAxis results = new ResultsFromAxis(axisModel, structuralModel, analysisModel, mapElem1D, mapFemElems2D, mapSegments, null, null, null);
            results.LoadResultsAll();
        }

        /// <summary>
        /// Same setup as AddResults, but it loads only 1D results.
        /// </summary>
        public unsafe void AddResults1D(IElroLiaModel* axisModel, IStructuralModel structuralModel, IAnalysisModel analysisModel)
        {
            ResultsFromAxis results = new ResultsFromAxis(axisModel, structuralModel, analysisModel, mapElem1D, mapFemElems2D, mapSegments, null, null, null);
            results.LoadResults1D();
        }

        public unsafe int UpdateStructuralModel(IElroLiaModel* axisModel, IStructuralModel structuralModel, IAnalysisModel analysisModel, BackgroundWorker worker, DoWorkEventArgs e)
        {
            // On cancellation the model is committed before the flag is set, so the steps finished
            // so far are saved, and the caller receives 0 as for a normal finish.
            bool IsCancelled()
            {
                if (worker != null && worker.CancellationPending)
                {
                    structuralModel.Commit();
                    e.Cancel = true;
                    return true;
                }

                return false;
            }

            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 6, Resources.SynchronizingModels);
            // ClearData must run before the maps are built so the name maps reflect the model
            // after the clearing.
            ClearData(structuralModel);
            InitializeStructuralModelMaps(structuralModel);
            InitializeAxisNames(axisModel, structuralModel);

            ReportProgress(worker, 13, Resources.ImportingMaterials);
            int result = AddMaterials(axisModel, structuralModel);
            // A non-zero code from AddMaterials ends the import at once, without committing the
            // model.
            if (result != 0)
            {
                return result;
            }

            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 20, Resources.ImportingCss);
            AddCss(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 26, Resources.ImportingNodes);
            AddNodes(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 33, Resources.ImportingLines);
            AddLines(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 40, Resources.ImportingMembers);
            AddMembers(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 46, Resources.ImportingTrusses);
            AddTrusses(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 53, Resources.ImportingDomains);
            AddDomains(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 60, Resources.ImportingSupports);
            // From here on the steps rely on maps filled by earlier steps (nodes, segments,
            // elements). For example, lines look up their endpoints in mapNodes, so the order of
            // calls must be kept.
            AddNodeSupports(axisModel, structuralModel);
            AddRigidLink(axisModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 66, Resources.ImportingLoadCases);
            AddLoadCases(axisModel, structuralModel);
            AddLoadImpulses(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 73, Resources.ImportingLoadCombinations);
            AddCombinations(axisModel, structuralModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 80, Resources.ImportingAnalysisModel);
            // Cancellation is not checked between the analysis model and the results, so these two
            // steps run back to back.
            AddAnalysisModel(axisModel, structuralModel, analysisModel);

            ReportProgress(worker, 86, Resources.ImportingResuls);
            AddResults(axisModel, structuralModel, analysisModel);
            if (IsCancelled())
            {
                return 0;
            }

            ReportProgress(worker, 93, Resources.SavingModels);
            structuralModel.Commit();
            return 0;
        }

        /// <summary>
        /// Empties the maps keyed by Axis ids and rebuilds the name maps from the model's current
        /// containers, so that nodes, members, load cases, combinations and cross-sections already
        /// present can be matched by name.
        /// </summary>
        public void InitializeStructuralModelMaps(IStructuralModel structuralModel)
        {
            mapLoadCases.Clear();
            mapMaterial.Clear();
            mapNodes.Clear();
            mapSegments.Clear();
            mapBetas.Clear();
            mapCss.Clear();
            mapCssOnly.Clear();
            mapArcLines.Clear();
            mapElem1D.Clear();

            IContainer<IPoint3D> containerNodes = structuralModel.ContainerStorage.GetContainer<IPoint3D>();
            mapNameNodes = StructuralModelOperations.GetMapName(containerNodes);

            IContainer<ICombiInput> containerCombi = structuralModel.ContainerStorage.GetContainer<ICombiInput>();
            mapNameCombi = StructuralModelOperations.GetMapName(containerCombi);

            IContainer<ILoadCase> containerLc = structuralModel.ContainerStorage.GetContainer<ILoadCase>();
            mapNameLc = StructuralModelOperations.GetMapName(containerLc);

            IContainer<IMember1D> containerMembers1D = structuralModel.ContainerStorage.GetContainer<IMember1D>();
            mapNameMembers1D = StructuralModelOperations.GetMapName(containerMembers1D);

            IContainer<IMember2D> containerMembers2D = structuralModel.ContainerStorage.GetContainer<IMember2D>();
            mapNameMembers2D = StructuralModelOperations.GetMapName(containerMembers2D);

            IContainer<ICrossSection> containerCss = structuralModel.ContainerStorage.GetContainer<ICrossSection>();
            mapNameCss = StructuralModelOperations.GetMapName(containerCss);
        }

        /// <summary>
        /// Clears segments, elements, materials and point supports. Nodes, members, load cases,
        /// combinations and cross-sections are kept, so the name maps can reuse them during
        /// re-import.
        /// </summary>
        public void ClearData(IStructuralModel structuralModel)
        {
            structuralModel.ContainerStorage.GetContainer<ILineSegment3D>().Clear();
            structuralModel.ContainerStorage.GetContainer<IArcSegment3D>().Clear();
            structuralModel.ContainerStorage.GetContainer<IElement1D>().Clear();
            structuralModel.ContainerStorage.GetContainer<IElement2D>().Clear();
            structuralModel.ContainerStorage.GetContainer<IMatConcrete>().Clear();
            structuralModel.ContainerStorage.GetContainer<IMatSteel>().Clear();
            structuralModel.ContainerStorage.GetContainer<IMatTimber>().Clear();
            structuralModel.ContainerStorage.GetContainer<IMaterial>().Clear();
            structuralModel.ContainerStorage.GetContainer<IPointSupportNode>().Clear();
        }

        /// <summary>
        /// Returns relative position; a negative position from Axis is already relative
        /// </summary>
        /// <param name="length">Length of the member</param>
        /// <param name="avmPosition">Position from Axis</param>
        public double GetRelPosition(double length, double avmPosition)
        {
            // A negative position is already relative and is only made positive, e.g. -0.4 gives
            // 0.4. A positive position is divided by the length, e.g. 2.0 on a member 5.0 long
            // gives 0.4. A zero length yields an infinite or NaN result instead of an exception.
            if (avmPosition < 0)
            {
                avmPosition = avmPosition * -1;
            }
            else
            {
                avmPosition = avmPosition / length;
            }

            return avmPosition;
        }

        public unsafe bool RevertedOrder(double* relSegBeg, double* relSegEnd)
        {
            double begin = *relSegBeg;
            double end = *relSegEnd;
            // Swaps the two relative positions in place when they are reversed, e.g. 0.8 and 0.2
            // become 0.2 and 0.8, and returns true. Equal values count as in order and return
            // false.
            if (end < begin)
            {
                *relSegBeg = end;
                *relSegEnd = begin;
                return true;
            }

            return false;
        }

        public LoadDirection GetDirrection(ESystem avmSystem)
        {
            // Every system other than sysGlobal is treated as local.
            return avmSystem == ESystem.sysGlobal ? LoadDirection.Global : LoadDirection.Local;
        }

        public LoadProjection GetDistributionType(EBeamRibDistributionType distributionType)
        {
            LoadProjection projection;
            // Only bdtLength keeps distribution along the length; any other type becomes a
            // projection.
            if (distributionType != EBeamRibDistributionType.bdtLength)
            {
                projection = LoadProjection.Projection;
            }
            else
            {
                projection = LoadProjection.Length;
            }

            return projection;
        }

        public bool IsValue(double x, double y, double z)
        {
            // Returns true as soon as any component differs from zero beyond IsEqual tolerance, so
            // a vector with only tiny components counts as no value.
            if (x.IsEqual(0.0) == false)
            {
                return true;
            }

            if (y.IsEqual(0.0) == false)
            {
                return true;
            }

            if (z.IsEqual(0.0) == false)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
