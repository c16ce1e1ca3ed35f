/*
 * Turns the bonded tendons of a structural model into solver elements and holds the helper types
 * that map structural materials to analysis-model material ids. AddFemElements1DTendons handles
 * each tendon in turn. It merges the tendon's final geometry into one polyline and divides it into
 * nodes. It then chains CROD elements between those nodes and links them to an element list of the
 * shell elements the tendon lies in. AddStressLoad then turns short-term losses at each generated
 * node into initial strains in the tendon's load case. The id counters near the end are shared by
 * these methods and post-incremented as lists and elements are created, while MaterialsWrapper
 * keeps deduplicated creep and reinforcement variants per material.
 */
namespace AnalysisModelCreator
{
    using System;
    using System.Windows;
    using System.Linq;

    using AnalysisModel;

    using GALVENO;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using GALVENO.StructModel.Loading;
    using GALVENO.StructModel.Structure;
    using System.Collections.Generic;
    using GALVENO.StructModel;
    using GALVENO.StructModel.Libraries.CrossSection;
    using GALVENO.StructModel.Libraries.Material;
    using GALVENO.Results;
    using GALVENO.Services.Prestress;
    using PrideZa.Diagnostics;
    using UtilsSa = AnalysisModelCreator.StructuralAnalysisDispatch;
    using IModelItem = GALVENO.DataModel.IModelItem;
    using GALVENO.DataModel;

    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Add FEM elements for tendons
        /// Tendons are added as CROD elements with initial deformation caused by tension resulting from short term
        /// losses. The CROD elements are connected to 2D elements(shell) in allocation. 
        /// </summary>
        /// <param name="analysisModel">Anaysis Model with already included nodes from structure and relevant materials</param>
        /// <param name="structuralModelStorage">Structural model storage to take tendons from</param>
        /// <param name="lossesCalculatorProvider">Provided for calculation of the prestress losses at the transfer</param>
        public void AddFemElements1DTendons(
            IAnalysisModel analysisModel,
            IContainerStorage structuralModelStorage, 
            ILossesCalculationProvider lossesCalculatorProvider)
        {
            // A missing container comes back null, and then no tendon is processed at all.
            var tendons = structuralModelStorage.GetContainer<IBondedTendon>();
            if (tendons == null)
            {
                return;
            }

            foreach (var tendonKeyValue in tendons.GetElements())
            {
                // Entries that do not expose solver data, or have no allocation, are skipped; the
                // same entry is later cast to ITendonCalculationData to reach its geometry.
                if (tendonKeyValue.Value is not ITendonSolverData tendon || tendon.Allocation is null)
                {
                    continue;
                }

                // Only for the analysis on the finel member
                if (tendon.Allocation.Any(it => it is IMember2D))
                {
                    var tendonCalc = tendonKeyValue.Value as ITendonCalculationData;
                    if (tendonCalc.Geometry is null)
                    {
                        continue;
                    }
                    var geom = tendonCalc.Geometry;
                    // A tendon with no final geometry polylines yields no nodes, elements or
                    // strains.
                    if (geom.FinalGeometry == null || !geom.FinalGeometry.Any())
                    {
                        continue;
                    }

                    // A single polyline is used directly; with several, a new PolyLine3D is built
                    // from the first and the segments of each later one are appended in stored
                    // order.
                    var polyLine = geom.FinalGeometry[0]; // Convert the geometry into one polyline
                    if (geom.FinalGeometry.Count != 1)
                    {
                        polyLine = new PolyLine3D(geom.FinalGeometry[0]);
                        for (int j = 1; j < geom.FinalGeometry.Count; j++)
                        {
                            // EndPoint from one PolyLine3D is hooked with the first point from another essential points
                            var seg1 = polyLine.Segments.LastOrDefault();
                            var seg2 = geom.FinalGeometry[j].Segments.FirstOrDefault();
                            bool hooked = GeomOperation.IsEqual(seg1.EndPoint, seg2.StartPoint, 0.001);

                            // All polylines are simply put together
                            foreach (var seg in geom.FinalGeometry[j].Segments)
                            {
                                // Segments are appended as they are, so the merged polyline
                                // follows the stored order of the pieces whatever the distance
                                // between one end and the next start.
                                polyLine.Add(seg);
                            }
                        }
                    }

                    // Elements are produced only when the first allocation item is a 2D member; an
                    // allocation whose 2D member appears later passes the Any check above but
                    // creates nothing here.
                    if (tendon.Allocation.Count > 0 && tendon.Allocation[0] is IMember2D)
                    {
                        // The tendon element is added to the model first; its type and list ids
                        // are filled in on the same reference below.
                        ITendonElement tendonElement = new TendonElement();
                        analysisModel.TendonElements.Add(tendonElement);
                        tendonElement.Type = TendonElementType.Bonded;
                        // Bonded is the default; a sliding tendon is switched to Unbonded.
                        if (tendonKeyValue.Value.Sliding)
                        {
                            tendonElement.Type = TendonElementType.Unbonded;
                        }

                        // An existing element list whose IdentList matches the allocation ids in
                        // the same order is reused, so tendons with the same allocation share one
                        // list; otherwise a new list is built and registered.
                        IElementsList listFemElements = null;
                        // find element list for 2D elements
                        if (!FindElemList(tendon.Allocation, analysisModel.ElementsLists, ref listFemElements))
                        {
                            listFemElements = CreateTendonAlocatedFemElemList(tendon, analysisModel);
                            analysisModel.ElementsLists.Add(listFemElements);
                        }

                        // Links the tendon to the list of shell FEM elements it is embedded in.
                        tendonElement.IdListFemElement = listFemElements.ID;

                        // The polyline is divided by the mesh element size, and this divided
                        // polyline is also what AddStressLoad measures positions along.
                        var polyLineDivide = GeomOperation.GetDividedSegments(polyLine, analysisModel.MeshSetupData.ElementSize);
                        IList<IPoint3D> lstPoints = new List<IPoint3D>();
                        IList<IPoint3D> lstPointsTendon = new List<IPoint3D>();
                        // lstPoints is filled from the divided polyline; the last two arguments
                        // are passed as they stand.
                        GeomOperation.ConvertPolylineToPointList(polyLineDivide, lstPoints, false, 15);

                        IPoint3D prevPoint = null;

                        // Each point is compared with the last kept point, and those closer than
                        // 0.001 are dropped, so shared segment ends give no zero-length elements.
                        // Example: points at 0, 1.0, 1.0005 and 2.0 along the tendon keep nodes at
                        // 0, 1.0 and 2.0.
                        for (int i = 0; i < lstPoints.Count; i++)
                        {
                            var point = lstPoints[i];
                            if (prevPoint == null || !GeomOperation.IsEqual(prevPoint, point, 0.001))
                            {
                                // lstPointsTendon is passed here and is what the element loop and
                                // AddStressLoad read afterwards; its entries are cast to
                                // IModelItem for node ids.
                                AddNodeGenerated(point, analysisModel.Nodes, lstPointsTendon, null);
                                prevPoint = point;
                            }
                        }

                        // now reformat the points into 3Dpoints
                        var ten = tendonKeyValue.Value;
                        // One 1D physical type per tendon carries the tendon's cross-section area
                        // and, when the tendon material is found in MapMaterials, its analysis
                        // material id.
                        var area = new PhysicalType1DGeneral();
                        area.AreaCrosssection = ten.Area;
                        var analysisModelK2 = analysisModel as AnalysisModelK2;
                        // When the material is not in the map, IdMaterial keeps whatever the
                        // constructor set.
                        if (analysisModelK2.MapMaterials.ContainsKey(ten.Material))
                        {
                            area.IdMaterial = analysisModelK2.MapMaterials[ten.Material];
                        }

                        // The returned id is given to every CROD of this tendon.
                        int idPhysical1D = this.AddPhysicalTypes1D(area, analysisModel as AnalysisModelK2);

                        IElementsList listCrod = new ElementsList();
                        analysisModel.ElementsLists.Add(listCrod);
                        // Post-increment: with the counter at 3 this list gets ID 3 and the next
                        // list created anywhere gets 4.
                        listCrod.ID = this.lastElementListId++;

                        tendonElement.IdListFemCrod = listCrod.ID;

                        // n kept nodes give n-1 CROD elements joining neighbours, for example 5
                        // nodes give 4 elements; a single node gives none.
                        for (int i = 0; i < lstPointsTendon.Count - 1; i++)
                        {
                            IPoint3D point3D = lstPointsTendon[i];
                            IPoint3D point3DNext = lstPointsTendon[i + 1];

                            IFemElement1D mmd1 = new FemElement1D(FemElement1DType.CROD);
                            mmd1.IdBeginNode = (point3D as IModelItem).Id;
                            mmd1.IdEndNode = (point3DNext as IModelItem).Id;

                            mmd1.IdPhysicalType1D = idPhysical1D;
                            // Element ids come from the shared counter, which advances once per
                            // element.
                            mmd1.ID = this.lastElemen1DId;
                            this.lastElemen1DId++;
                            // Length is the straight distance between the two end nodes.
                            mmd1.Length = GeomOperation.Distance(point3D, point3DNext);

                            listCrod.Items.Add(mmd1.ID);

                            analysisModel.FemElements1D.Add(mmd1);
                        }

                        // Initial strains are applied at the kept nodes, not at the raw divided
                        // points.
                        AddStressLoad(analysisModel, tendonKeyValue.Value, lstPointsTendon, polyLineDivide, lossesCalculatorProvider);
                    }
                }
            }
        }

        /// <summary>
        /// Returns if any tendon has a member2D as allocation
        /// </summary>
        /// <param name="structuralModelStorage"></param>
        /// <returns></returns>
        private bool AreTendonsStiffnessMatrix(IContainerStorage structuralModelStorage)
        {
            // Uses the same first-allocation test as AddFemElements1DTendons. It returns true at
            // the first tendon that passes it, and false for a missing container or when no tendon
            // passes.
            var tendons = structuralModelStorage.GetContainer<IBondedTendon>();
           
            if (tendons != null)
            {
                foreach (var tendonKeyValue in tendons.GetElements())
                {
                    var tendon = tendonKeyValue.Value as ITendonSolverData;

                    // Only for the analysis on the finel member
                    if (tendon?.Allocation != null && tendon.Allocation.Count > 0 && tendon.Allocation[0] is IMember2D)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Compare 
        /// </summary>
        /// <param name="allocations">Tendon allocation</param>
        /// <param name="elists">Elements</param>
        /// <param name="listFemElem">Element containing tendon element ids</param>
        /// <returns>Returns true if allocation equals some in allocation of the element</returns>
        private bool FindElemList(IList<IModelItem> allocations, IList<IElementsList> elists, ref IElementsList listFemElem)
        {
            // Ids are compared position by position, so order matters: allocation [A, B] matches
            // IdentList [A, B] but not [B, A]. The first matching list wins, and listFemElem is
            // left unchanged when none matches.
            foreach (IElementsList elList in elists)
            {
                bool comparedList = false;

                if (elList.IdentList.Count == allocations.Count)
                {
                    comparedList = true;
                    for (int i = 0; i < allocations.Count; i++)
                    {
                        // The loop keeps going after a mismatch, but the flag stays false for this
                        // list.
                        if (elList.IdentList[i] != allocations[i].Id)
                        {
                            comparedList = false;
                        }
                    }
                }

                if (comparedList)
                {
                    listFemElem = elList;
                   
                    return true;
                }
            }

            return false;
        }

        private void AddStressLoad(
            IAnalysisModel analysisModel, 
            IBondedTendon bondedTendon,
            IList<IPoint3D> generPoint, 
            IPolyLine3D plineTendon, 
            ILossesCalculationProvider lossesCalculatorProvider)
        {
            ITendon tendon = bondedTendon;
            // A tendon without a load case gets no initial strain.
            if (tendon.LoadCase is null)
            {
                return;
            }

            // The solver load case with the tendon's load case id is fetched, or created if it
            // does not exist yet.
            SolverLoadCase loadCasePinning = this.GetSolverLoadCase(analysisModel, tendon.LoadCase.Id);
            ITendonResult res = null;
            bool val = false;
            // Without a provider, or when the losses calculation returns false, no strain is added
            // and res is never read.
            if (lossesCalculatorProvider != null)
            {
                var setup = lossesCalculatorProvider.CreateLossesCalculationSetup();
                val = lossesCalculatorProvider.CalculateShorttermLosses(bondedTendon as ITendonCalculationData, null, setup, ref res);
            }

            if (val)
            {
                // The total length turns each relative position into a distance along the tendon.
                double tendonLenght = GeomOperation.GetLength(plineTendon);

                foreach (IPoint3D point in generPoint)
                {
                    double relPos = 0;
                    // Example: relPos 0.25 on a polyline of length 20 gives absPos 5, which is
                    // where losses are looked up.
                    GeomOperation.GetRelativePosition(plineTendon, point, out relPos);

                    double absPos = relPos * tendonLenght;
                    var listRes = res.GetLossesByTendonPosition(absPos);

                    // Nodes where no losses are returned get no strain entry.
                    if (listRes != null && listRes.Length != 0)
                    {
                        var initDefr = new InitialStrainNode();
                        // Each strain record takes the load case's ID as its own, so all records
                        // for one case carry the same ID and are told apart by NodeId.
                        initDefr.ID = loadCasePinning.ID;
                        initDefr.NodeId = (point as IModelItem).Id;

                        // Several entries are averaged with the sign reversed: EpsilonTransfer
                        // values 0.002 and 0.004 give -(0.002 + 0.004) / 2 = -0.003, and a single
                        // entry gives its own negation.
                        if (listRes.Length > 1)
                        {
                            initDefr.Value = 0;
                            foreach (var losses in listRes)
                            {
                                initDefr.Value -= losses.EpsilonTransfer;
                            }

                            initDefr.Value /= listRes.Length;
                        }
                        else
                        {
                            initDefr.Value = -listRes[0].EpsilonTransfer;
                        }

                        loadCasePinning.InitialStrain.Add(initDefr);
                    }
                }
            }
        }

        /// <summary>
        /// Returns SolverLoadCase for loadcaseId. If not exists, creates a new one
        /// and adds it to the load cases of the analysis model.
        /// </summary>
        /// <param name="analysisModel">Analysis model</param>
        /// <param name="loadcaseId">Id of requested load case</param>
        /// <returns></returns>
        private SolverLoadCase GetSolverLoadCase(IAnalysisModel analysisModel, int loadcaseId)
        {
            // A linear search over existing cases; on a miss the new case is appended, so later
            // calls with the same id return that same instance.
            foreach(SolverLoadCase lc in analysisModel.LoadCases)
            {
                if (lc.ID == loadcaseId)
                {
                    return lc;
                }
            }

            var newLoadcase = new SolverLoadCase();
            newLoadcase.ID = loadcaseId;
            analysisModel.LoadCases.Add(newLoadcase);
            
            return newLoadcase;
        }

        /// <summary>
        /// Create Element list for the allocation and add elements to analysis model tendon element reference
        /// </summary>
        /// <param name="tendon">Tendon with allocation</param>
        /// <param name="analysisModel">Analysis model</param>
        /// <returns>Returns element list for all element 2D created for allocation
        /// FemElements2D are added to allocation element list</returns>
        private IElementsList CreateTendonAlocatedFemElemList(ITendonSolverData tendon, IAnalysisModel analysisModel)
        {
            // The new list takes the next list id from the shared counter.
            IElementsList list = new ElementsList();
            list.ID = this.lastElementListId++;
            foreach (IModelItem object2D in tendon.Allocation)
            {
                // Only 2D members contribute; their ids go into IdentList so FindElemList can
                // match later tendons with the same allocation.
                if (object2D is IMember2D)
                {
                    // in element list object references should be IModelItem -- add Id of this object
                    list.IdentList.Add(object2D.Id);
                 
                    foreach (var el in (object2D as IMember2D).Elements2D)
                    {
                        // Structural 2D elements with no entry in MapStructuralElem2D add nothing
                        // to Items.
                        if (analysisModel.MapStructuralElem2D.ContainsKey(el.Id))
                        {
                            foreach (IFemElement2D femel in analysisModel.MapStructuralElem2D[el.Id])
                            {
                                // Add items to list
                                list.Items.Add(femel.ID);
                            }
                        }
                    }

                }
            }

            return list;
        }

        /// <summary>
        /// Pairs a component index within a cross-section with its material map;
        /// GetComponentMaterialIdAM and GetComponentCreepMaterial search lists of these by index.
        /// </summary>
        internal class CrossSectionComponent
        {
            private int componentIndex;
            private IMaterialMap material;

            public CrossSectionComponent(int componentIndex, IMaterialMap material)
            {
                this.componentIndex = componentIndex;
                this.material = material;
            }

            public int ComponentIndex
            {
                get { return this.componentIndex; }
            }

            public IMaterialMap Material
            {
                get { return this.material; }
            }
        }

        /// <summary>
        /// Holds one stretch of a 1D element from Begin to End together with its cross-section
        /// temperature and thermal cross-section; lists of these are kept per element in
        /// ElementThermalMap.
        /// </summary>
        internal class ElementPart
        {
            private IElement1D element;
            private IThermalCrossSectionTemperature cssTemperature;
            private double begin;
            private double end;
            private ThermalCss thCss;

            public ElementPart(IElement1D element, IThermalCrossSectionTemperature cssTemperature, double begin, double end, ThermalCss thCss)
            {
                this.element = element;
                this.cssTemperature = cssTemperature;
                this.begin = begin;
                this.end = end;
                this.thCss = thCss;
            }

            public IElement1D Element
            {
                get { return this.element; }
            }

            public IThermalCrossSectionTemperature CssTemperature
            {
                get { return this.cssTemperature; }
            }

            public double Begin
            {
                get { return this.begin; }
            }

            public double End
            {
                get { return this.end; }
            }

            public ThermalCss ThCss
            {
                get { return this.thCss; }
            }
        }

        /// <summary>
        /// Pairs a material map with a reference temperature. It declares no Equals, so as a key in
        /// MapThermalMatAM it is matched by reference.
        /// </summary>
        internal class ThermalMaterial
        {
            private IMaterialMap material;
            private double referenceTemperature;

            public ThermalMaterial(IMaterialMap material, double referenceTemperature)
            {
                this.material = material;
                this.referenceTemperature = referenceTemperature;
            }

            public IMaterialMap Material
            {
                get { return this.material; }
            }

            public double ReferenceTemperature
            {
                get { return this.referenceTemperature; }
            }
        }

        /// <summary>
        /// Stored for each IMaterial defined in a reinforcentCrossSection
        /// </summary>
        internal class ReinforcementMaterial : IMaterialMap
        {
            /// <summary>
            /// One material can have several reinforcement variants; AddReinforcementMaterial tells
            /// them apart by ratio and diameter.
            /// </summary>
            private IMaterial material;
            private double ratio;
            private double diameter;

            public ReinforcementMaterial(IMaterial material, double ratio, double diameter)
            {
                this.material = material;
                this.ratio = ratio;
                this.diameter = diameter;
            }

            public IMaterial Material
            {
                get { return material; }
            }

            public double Ratio
            {
                get { return ratio; }
            }

            public double Diameter
            {
                get { return diameter; }
            }
        }

        /// <summary>
        /// Pairs a material with a ratio and has no diameter; nothing in MaterialsWrapper creates
        /// or deduplicates it.
        /// </summary>
        internal class PrestressSteelMaterial : IMaterialMap
        {
            private IMaterial material;
            private double ratio;

            public PrestressSteelMaterial(IMaterial material, double ratio)
            {
                this.material = material;
                this.ratio = ratio;
            }

            public IMaterial Material
            {
                get { return material; }
            }

            public double Ratio
            {
                get { return ratio; }
            }
        }

        /// <summary>
        /// Stored for IMaterial defined in PrestressCrossSection
        /// </summary>
        internal class CreepMaterial : IMaterialMap
        {
            /// <summary>
            /// fck and e default to NaN when not given, and CompareTo treats two NaNs as equal, so
            /// variants that both omit them can still match.
            /// </summary>
            private IMaterial material;
            private double creepCoeff;
            private double age;
            private double fck;
            private double e;

            public CreepMaterial(IMaterial material, double creepCoeff, double age, double fck = double.NaN, double e = double.NaN)
            {
                this.material = material;
                this.creepCoeff = creepCoeff;
                this.fck = fck;
                this.e = e;
                this.age = age;
            }

            public IMaterial Material
            {
                get { return material; }
            }

            public double CreepCoeff
            {
                get { return creepCoeff; }
            }

            public double Fck
            {
                get { return fck; }
            }

            public double E
            {
                get { return e; }
            }

            public double Age
            {
                get { return age; }
            }



            /// <summary>
            /// Tolerances are 0.000001 for the creep coefficient and 0.1 for Fck, E and Age.
            /// Example: 2.0 and age 28 matches 2.0000005 and age 28.05, but Fck NaN against 30 does
            /// not match. A null argument gives false.
            /// </summary>
            public bool CompareTo(CreepMaterial mat)
            {
                if(mat == null)
                {
                    return false;
                }

                return (EqualDouble(mat.CreepCoeff, creepCoeff, 0.000001) && EqualDouble(mat.Fck, fck, 0.1) && EqualDouble(mat.E, e, 0.1) && EqualDouble(mat.Age, age, 0.1));
            }

            /// <summary>
            /// NaN equals NaN, and NaN never equals a number; two numbers fall through to the
            /// tolerance check.
            /// </summary>
            private bool EqualDouble(double d1, double d2, double tolerance)
            {
                bool d1nan = double.IsNaN(d1);
                bool d2nan = double.IsNaN(d2);
                if(d1nan && d2nan)
                {
                    return true;
                }

                if (d1nan || d2nan)
                {
                    return false;
                }

                return Extension.IsEqual(d1, d2, tolerance);
            }
        }

        /// <summary>
        /// Pairs a cross-section with the thermal material for each of its material maps.
        /// </summary>
        internal class ThermalCss
        {
            private ICrossSection css;
            private IDictionary<IMaterialMap, ThermalMaterial> materialMap;

            public ThermalCss(ICrossSection css, IDictionary<IMaterialMap, ThermalMaterial> materialMap)
            {
                this.css = css;
                this.materialMap = materialMap;
            }

            public ICrossSection Css
            {
                get { return this.css; }
            }

            public IDictionary<IMaterialMap, ThermalMaterial> MaterialMap
            {
                get { return this.materialMap; }
            }
        }

        internal partial class MaterialsWrapper
        {
            /// <summary>
            /// Component materials per cross-section, searched by component index.
            /// </summary>
            private IDictionary<ICrossSection, IList<CrossSectionComponent>> crossSectionCreepMatMap;
            /// <summary>
            /// Material variants per material; the first entry is the only one GetCreepMaterial and
            /// GetReinforcementMaterial look at.
            /// </summary>
            private IDictionary<IMaterial, IList<IMaterialMap>> materialMap;
            /// <summary>
            /// Analysis-model material id per variant; the Add methods return existing instances so
            /// they can be used as keys here.
            /// </summary>
            private IDictionary<IMaterialMap, int> mapMatAM;
            /// <summary>
            /// Thermal parts per 1D element.
            /// </summary>
            private IDictionary<IElement1D, IList<ElementPart>> elementThermalMap;
            /// <summary>
            /// Thermal variants per material map.
            /// </summary>
            private IDictionary<IMaterialMap, IList<ThermalMaterial>> materialThermalMap;
            /// <summary>
            /// Analysis-model material id per thermal variant.
            /// </summary>
            private IDictionary<ThermalMaterial, int> mapThermalMatAM;

            public MaterialsWrapper()
            {
                this.crossSectionCreepMatMap = new Dictionary<ICrossSection, IList<CrossSectionComponent>>();
                this.materialMap = new Dictionary<IMaterial, IList<IMaterialMap>>();
                this.mapMatAM = new Dictionary<IMaterialMap, int>();

                this.elementThermalMap = new Dictionary<IElement1D, IList<ElementPart>>();
                this.materialThermalMap = new Dictionary<IMaterialMap, IList<ThermalMaterial>>();
                this.mapThermalMatAM = new Dictionary<ThermalMaterial, int>();
            }

            public IDictionary<ICrossSection, IList<CrossSectionComponent>> CrossSectionCreepMatMap
            {
                get { return this.crossSectionCreepMatMap; }
            }

            public IDictionary<IMaterial, IList<IMaterialMap>> MaterialMap
            {
                get { return this.materialMap; }
            }

            public IDictionary<IMaterialMap, int> MapMatAM
            {
                get { return this.mapMatAM; }
            }

            public IDictionary<IElement1D, IList<ElementPart>> ElementThermalMap
            {
                get { return this.elementThermalMap; }
            }

            public IDictionary<IMaterialMap, IList<ThermalMaterial>> MaterialThermalMap
            {
                get { return this.materialThermalMap; }
            }

            public IDictionary<ThermalMaterial, int> MapThermalMatAM
            {
                get { return this.mapThermalMatAM; }
            }

            /// <summary>
            /// Get Material id for real material
            /// </summary>
            /// <param name="crMat">Real material</param>
            /// <returns>If found, AM material id otherwise zero</returns>
            public int GetMaterialIdAM(IMaterialMap crMat)
            {
                // Zero is returned for a variant that has no id.
                if(mapMatAM.ContainsKey(crMat))
                {
                    return mapMatAM[crMat];
                }
                return 0;
            }

            /// <summary>
            /// Get Material id for real material
            /// </summary>
            /// <param name="mat">Real material</param>
            /// <returns>If found, AM material id otherwise zero</returns>
            public int GetMaterialIdAM(IMaterial mat)
            {
                // The first key whose Material is mat wins; when mat has several variants, which
                // one is found depends on dictionary enumeration order.
                var val = mapMatAM.Keys.FirstOrDefault(it => it.Material == mat);
                if (val != null)
                {
                    return mapMatAM[val];
                }

                return 0;
            }

            /// <summary>
            /// Gives 0 when the cross-section is unknown, the index is absent, or the component
            /// material has no id.
            /// </summary>
            public int GetComponentMaterialIdAM(ICrossSection css, int inx)
            {
                if (crossSectionCreepMatMap.ContainsKey(css))
                {
                    var item = crossSectionCreepMatMap[css].FirstOrDefault(it => it.ComponentIndex == inx);
                    if (item != null) 
                    {
                        return GetMaterialIdAM(item.Material);
                    }
                }
                return 0;
            }

            public IMaterialMap GetComponentCreepMaterial(ICrossSection css, int inx)
            {
                if (crossSectionCreepMatMap.ContainsKey(css))
                {
                    var item = crossSectionCreepMatMap[css].FirstOrDefault(it => it.ComponentIndex == inx);
                    if (item != null)
                    {
                        return item.Material;
                    }
                }
                return null;
            }

            public CreepMaterial GetCreepMaterial(IMaterial mat)
            {
                // Only the first entry is checked, so if a reinforcement variant was added first
                // this returns null even when a creep variant follows.
                if (materialMap.TryGetValue(mat, out IList<IMaterialMap> creepMaterials) && creepMaterials.Count > 0)
                {
                    if (creepMaterials[0] is CreepMaterial r1)
                    {
                        return r1;
                    }
                }

                return null;
            }

            public ReinforcementMaterial GetReinforcementMaterial(IMaterial mat)
            {
                if (materialMap.TryGetValue(mat, out IList<IMaterialMap> creepMaterials) && creepMaterials.Count > 0)
                {
                    if (creepMaterials[0] is ReinforcementMaterial r1)
                    {
                        return r1;
                    }
                }

                return null;
            }

            /// <summary>
            /// A new material gets a fresh list holding this variant. Otherwise an existing creep
            /// variant equal by CompareTo is returned, or the new one is appended and returned, so
            /// equal parameters always give back the same instance.
            /// </summary>
            public CreepMaterial AddCreepMaterial(IMaterial mat, double creep, double age, double fck = double.NaN, double e = double.NaN)
            {
                if (!materialMap.TryGetValue(mat, out IList<IMaterialMap> creepMaterials))
                {
                    creepMaterials = new List<IMaterialMap>();
                    var m = new CreepMaterial(mat, creep, age, fck, e);
                    creepMaterials.Add(m);
                    materialMap.Add(mat, creepMaterials);
                    return m;
                }
                else
                {
                    var tmpMat = new CreepMaterial(mat, creep, age, fck, e);
                    var selMat = creepMaterials.FirstOrDefault(item =>
                    {
                        if (item is CreepMaterial r1)
                        {
                            return r1.CompareTo(tmpMat);
                        }
                        
                        return false;
                    });
                    if (selMat == null)
                    {
                        selMat = tmpMat;
                        creepMaterials.Add(selMat);
                    }
                    return selMat as CreepMaterial;
                }
            }

            public ReinforcementMaterial AddReinforcementMaterial(IMaterial mat, double ratio, double diameter)
            {
                if (!materialMap.TryGetValue(mat, out IList<IMaterialMap> reinforcementMaterials))
                {
                    reinforcementMaterials = new List<IMaterialMap>();
                    var m = new ReinforcementMaterial(mat, ratio, diameter);
                    reinforcementMaterials.Add(m);
                    materialMap.Add(mat, reinforcementMaterials);
                    return m;
                }
                else
                {
                    // Matching uses 0.000001 on ratio and 0.00001 on diameter; non-reinforcement
                    // entries never match.
                    var selMat = reinforcementMaterials.FirstOrDefault(item => (item is ReinforcementMaterial r1) && Extension.IsEqual(r1.Ratio, ratio, 0.000001) && (Extension.IsEqual(r1.Diameter, diameter, 0.00001)));
                    if (selMat == null)
                    {
                        selMat = new ReinforcementMaterial(mat, ratio, diameter);
                        reinforcementMaterials.Add(selMat);
                    }
                    return selMat as ReinforcementMaterial;
                }
            }
        }
        /// <summary>
        /// Pairs a node id with a float array of values for that node.
        /// </summary>
        public sealed class SimpleLoadInPoint
        {
            public int NodeId { get; set; }

            public float[] Impulse { get; set; }
        }

        /// <summary>
        /// Groups per-node entries under one load case.
        /// </summary>
        public sealed class SimpleLoadsInPoint
        {
            public ILoadCase LoadCase { get; set; }

            public IEnumerable<SimpleLoadInPoint> Impulses { get; set; }
        }

        protected int originElemen1DId = 1000000;
        /// <summary>
        /// One static logger shared by all instances.
        /// </summary>
        private static IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("am.creator.sa.dispatch");

        /// <summary>
        /// The id counters start at 1 and are post-incremented where an id is drawn, so each value
        /// is handed out once per instance.
        /// </summary>
        private int lastSpc = 1;
        protected int lastCord2RId = 1;
        protected int lastElemen1DId = 1;
        protected int lastElementListId = 1;
        protected int lastMaterialId = 1;
        protected int rbeID = 1;
        protected int lastPropertyId = 1;
        /// <summary>
        /// Finds the intersections of a line through pt along dir with a.region. For each
        /// consecutive pair whose midpoint lies inside, within 1E-12, it keeps the smallest squared
        /// gap and returns its square root. Example: intersections at 0, 2 and 5 along the line
        /// with both midpoints inside give gaps 4 and 9, so it returns 2. With fewer than two
        /// intersections, or no inside midpoint, it returns positive infinity.
        /// </summary>
        private static double cw(Point pt, Vector dir, ref bq a)
        {
            Point[] array = a.locator.Find(a.region, ref pt, ref dir).Select((GALVENO.Geometry2D.IntersectionData c) => c.Intersection).ToArray();
            int num = array.Length;
            double val = double.PositiveInfinity;
            for (int i = 1; i < num; i++)
            {
                Point point = array[i - 1];
                Point point2 = array[i];
                Point pt2 = new Point((point.X + point2.X) / 2.0, (point.Y + point2.Y) / 2.0);
                if (a.pointInside.IsInside(ref pt2, 1E-12))
                {
                    double lengthSquared = (point2 - point).LengthSquared;
                    if (lengthSquared < val)
                    {
                        val = lengthSquared;
                    }
                }
            }
            return Math.Sqrt(val);
        }
        #region geometry
        /// <summary>
        /// Plain data holder with public fields and no logic.
        /// </summary>
        public class AddPosition
        {
            public double AbsBegin;

            public double AbsEnd;

            public double MinSize;
        }

        private class EqualityComparerPoint3D : IEqualityComparer<IPoint3D>
        {
            /// <summary>
            /// The initializer is always replaced by the constructor argument.
            /// </summary>
            private readonly double tolerance = 1E-09;

            public EqualityComparerPoint3D(double tolerance)
            {
                this.tolerance = tolerance;
            }

            /// <summary>
            /// Equality is tolerance-based, so points closer than the tolerance count as the same.
            /// </summary>
            public bool Equals(IPoint3D x, IPoint3D y)
            {
                return x.IsEqualWithTolerance(y, this.tolerance);
            }

            public int GetHashCode(IPoint3D obj)
            {
                // Every point hashes to 0, so hash-based collections compare all points with
                // Equals, and near-equal points are never split into different buckets.
                return 0;
            }
        }
        #endregion
    }
}
