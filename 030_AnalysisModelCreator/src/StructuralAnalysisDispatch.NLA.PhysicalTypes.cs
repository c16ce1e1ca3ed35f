/*
 * Builds or reuses a 1D physical type for one cross-section object by turning the section into
 * many small fibre-like components. Concrete pieces come from a 2D mesh of the section, and
 * reinforcement bars from the longitudinal reinforcement groups. The method then sets temperatures
 * and initial thermal strains from a thermal section result when one is given. Each bar's area is
 * subtracted from the concrete pieces it lies in, and any piece left with negative area hands that
 * deficit to its neighbours. The finished type is given the next free ID and added both to the
 * analysis model and to the caller's key-to-type cache, so later calls with the same key return it
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using AnalysisModel;
using GALVENO;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.Services.Common;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.ServicesCommon;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Returns the physical type for cssObj, creating it on the first request. cssObj must be
        /// an ICrossSection or an IReinforcedSection; any other type throws
        /// NotImplementedException. masterCss supplies material IDs and falls back to the section's
        /// own cross-section when null. thElementPart is optional: when present, its thermal
        /// material map can replace material IDs and its temperature field drives component
        /// temperatures and initial strains. mapTensionStiffeningParameter is passed by ref into
        /// the creep diagram step for bars. When calculateWithTensionStiffening is set, new
        /// reinforcement materials and diagrams are also added to analysisModel as a side effect.
        /// </summary>
        PhysicalType1DGeneral FillPhysicalType1DComp(AnalysisModelK2 analysisModel, 
                                                   object cssObj, 
                                                   ICrossSection masterCss, 
                                                   IAnalysisModelSetupNLA setupNLA, 
                                                   IDictionary<PhysicalTypeKey, PhysicalType1DComp> mapPhysicalTypes, 
                                                   MaterialsWrapper materials,
                                                   ElementPart thElementPart,
                                                   bool includeShearAndTorsion,
                                                   double strutAngle,
                                                   IDictionary<IReinforcedSection, IDictionary<int, double>> mapLongReinfSection,
                                                   GALVENO.ProjectData.IAppSettings appSettings,
                                                   bool withoutDescendingBranch,
                                                   ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter,
                                                   bool calculateWithTensionStiffening)

        {
            // The creep coefficient is read here but used only when bar material diagrams are
            // built for tension stiffening.
            double beta = setupNLA.CreepBeta;

            // The cache key combines the section object with the element part's temperature field,
            // so the same section under different temperature fields yields separate physical
            // types; a null element part gives a key with a null temperature.
            PhysicalTypeKey key = new PhysicalTypeKey(cssObj, thElementPart?.CssTemperature);
            // A cache hit returns the stored type as is, so nothing is added to the analysis model
            // a second time.
            if (mapPhysicalTypes.TryGetValue(key, out PhysicalType1DComp phType))
            {
                return phType;
            }

            //Not found -> create new
            int nextPhId = 1;
            // An empty list starts numbering at 1; otherwise the next ID is one past the current
            // maximum, e.g. existing IDs 1 and 4 give 5, regardless of gaps.
            if (analysisModel.PhysicalTypes1D.Count > 0)
            {
                nextPhId = analysisModel.PhysicalTypes1D.Max(it => it.ID);
                nextPhId ++; //Next free ID
            }
            IReinforcedSection reinforcedSection = null;
            // The cross-section is resolved first, because every later step works on a plain
            // ICrossSection; a reinforced section keeps its bars in reinforcedSection for the bar
            // stage.
            ICrossSection css = cssObj as ICrossSection;
            if (css != null)
            {
                // An explicit master section from the caller wins; otherwise the section itself
                // supplies material IDs.
                masterCss = masterCss ?? css;
            }
            else if(cssObj is IReinforcedSection)
            {
                reinforcedSection = cssObj as IReinforcedSection;
                css = reinforcedSection.CrossSection;
                if (masterCss == null)
                {
                    masterCss = css;
                }
            }
            else
            {
                throw new NotImplementedException("Unexpected cross-section type");
            }

            // pieces holds the concrete components that take part in bar subtraction and
            // negative-area redistribution, and mapNodePieces1d lists for each mesh node ID the
            // concrete components that touch it; both are filled by the mesh branches below.
            IList<Physical1DComp> pieces = new List<Physical1DComp>();
            IDictionary<int, IList<Physical1DComp>> mapNodePieces1d = new Dictionary<int, IList<Physical1DComp>>();
            phType = new PhysicalType1DComp();
            phType.MeshType = setupNLA.TypeOfMesh;
            if (css != null)
            {
                var cssCharacteristics = css.CssCharact;
                // Section characteristics are taken from the cross-section first and overwritten
                // below by the mesh's characteristics when the mesh provides them. The torsional
                // constant goes to Ixx, and the section's Ix and Iy go to Iyy and Izz.
                phType.AreaCrosssection = cssCharacteristics.A;
                phType.Ixx = cssCharacteristics.It;
                phType.Iyy = cssCharacteristics.Ix;
                phType.Izz = cssCharacteristics.Iy;
                //Concrete crosssection
                var compConcr = css.Components.Items[0];
                int idMatConcr = 0;
                //material map back
                if (thElementPart != null)
                {
                    // With thermal data, the component's creep material is looked up in the
                    // thermal material map; a match switches the ID to the thermal material's
                    // analysis ID, otherwise the plain component material ID of the master section
                    // is used.
                    thElementPart.ThCss.MaterialMap.TryGetValue(materials.GetComponentCreepMaterial(masterCss, 0), out ThermalMaterial mat);
                    if (mat != null)
                    {
                        idMatConcr = materials.MapThermalMatAM[mat];
                    }
                    else
                    {
                        idMatConcr = materials.GetComponentMaterialIdAM(masterCss, 0);
                    }
                    phType.IdMaterial = idMatConcr;
                }
                else
                {
                    idMatConcr = materials.GetComponentMaterialIdAM(masterCss, 0);
                    phType.IdMaterial = idMatConcr;
                }

                // Meshes the section; if the mesh or its 2D elements are null, no concrete pieces
                // are created and the type keeps only the section characteristics and any bars.
                IMesh mesh = CreateMeshCss(css, setupNLA, out ICssCharacteristics meshCharacter, 100);
                if (mesh?.Elements2D != null)
                {
                    if (meshCharacter != null)
                    {
                        phType.AreaCrosssection = meshCharacter.A;
                        phType.Ixx = meshCharacter.It;
                        phType.Iyy = meshCharacter.Ix;
                        phType.Izz = meshCharacter.Iy;
                    }
                    // Two ways to build concrete pieces: with midpoint quadrilaterals, area is
                    // lumped to mesh nodes so each piece sits on one node; for any other mesh type
                    // each element becomes one piece at its centre of gravity.
                    if (setupNLA.TypeOfMesh == MeshType.QuadrilateralsWithMidPoints)
                    {
                        //Nodes
                        foreach (var node in mesh.Nodes)
                        {
                            // Mesh node IDs are kept as keys so pieces can refer to their geometry
                            // by ID later, for bar placement and area transfer.
                            phType.MeshNodes.Add(((IModelItem)node).Id, new Point(node.X, node.Y));
                        }
                        //Map for the purpose of node splitting
                        IDictionary<int, IDictionary<int, System.Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>>> mapNodeCompIdMatIdElem= new Dictionary<int, IDictionary<int, System.Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>>>();
                        // The dictionary above maps each node ID to a map from component ID to
                        // (component, material ID, reference temperature, elements with their
                        // areas); it collects everything needed to create one lumped piece per
                        // node and component.
                        foreach (var meshPatch in mesh.Elements2D) //Cca each component has own patch
                        {
                            var compGeom = meshPatch.Key;
                            ICssComponent comp = null;
                            int compIndex = 0;
                            int compId = 0;
                            // Patches are matched to components by reference equality of geometry;
                            // if none matches, comp stays null and index and ID stay 0, so
                            // material lookup falls back to component 0.
                            for (int i = 0; i < css.Components.Items.Count; i++)
                            {
                                if (css.Components.Items[i].Geometry == compGeom)
                                {
                                    comp = css.Components.Items[i];
                                    compIndex = i;
                                    compId = comp.Id;
                                    break;
                                }
                            }

                            ThermalMaterial tmpMatTh = null;
                            // Stays 0 unless a thermal material is found for this component.
                            double referenceTemperature = 0;
                            //material map back
                            if (thElementPart != null)
                            {
                                thElementPart.ThCss.MaterialMap.TryGetValue(materials.GetComponentCreepMaterial(css, compIndex), out tmpMatTh);
                                if (tmpMatTh != null)
                                {
                                    idMatConcr = materials.MapThermalMatAM[tmpMatTh];
                                    referenceTemperature = tmpMatTh.ReferenceTemperature;
                                }
                                else
                                {
                                    idMatConcr = materials.GetComponentMaterialIdAM(masterCss, compIndex);
                                }
                            }
                            else
                            {
                                idMatConcr = materials.GetComponentMaterialIdAM(masterCss, compIndex);
                            }

                            foreach (var femElem in meshPatch.Value)
                            {
                                // The element's node list is recorded as a mesh element of the
                                // type even though, in this branch, pieces are created per node
                                // rather than per element.
                                phType.MeshElements.Add(femElem.Nodes.ToList());
                                double area = mesh.GetArea(femElem);
                                foreach (int n in femElem.Nodes)
                                {
                                    if(!mapNodeCompIdMatIdElem.TryGetValue(n, out var mapCompIdMatIdElem))
                                    {
                                        mapCompIdMatIdElem = new Dictionary<int, System.Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>>();
                                        mapNodeCompIdMatIdElem.Add(n, mapCompIdMatIdElem);
                                    }
                                    // The material ID and reference temperature are fixed by the
                                    // first element of a component that reaches a node; later
                                    // elements of the same component at that node only append
                                    // their element and area.
                                    if (!mapCompIdMatIdElem.TryGetValue(compId, out var elems))
                                    {
                                        var elemsList = new List<Tuple<IFemElement2D, double>>();
                                        elems = Tuple.Create(comp, idMatConcr, referenceTemperature, elemsList as IList<Tuple<IFemElement2D, double>>);
                                        mapCompIdMatIdElem.Add(compId, elems);
                                    }
                                    elems.Item4.Add(Tuple.Create(femElem, area));
                                }
                            }
                        }
                        //Split according area distribution
                        foreach (var pairNodeMapCompIdMatIdElem in mapNodeCompIdMatIdElem)
                        {

                            foreach (var pair in pairNodeMapCompIdMatIdElem.Value)
                            {
                                // Each element spreads its area equally over its nodes.
                                // Example: a 0.03 element with 3 nodes gives 0.01 to each node's
                                // piece.
                                var totalArea = pair.Value.Item4.Sum(it => it.Item2/it.Item1.Nodes.Count());
                                // The lumped piece sits at the node's coordinates, and its node
                                // list holds only that node, so its geometry for later polygon
                                // tests is a single point.
                                var pt = new Physical1DComp(phType.MeshNodes[pairNodeMapCompIdMatIdElem.Key], totalArea, pair.Value.Item2, Physical1DCompType.Conc, pair.Value.Item1.Id, new List<int>() { pairNodeMapCompIdMatIdElem.Key }, 0, 0);

                                // Only a number overrides the piece's temperature; a NaN reference
                                // temperature leaves the constructor's value in place.
                                if (!Double.IsNaN(pair.Value.Item3))
                                {
                                    pt.Temperature = pair.Value.Item3;
                                }

                                // Each piece is registered in three places: the type's components,
                                // the local pieces list for area correction, and the per-node list
                                // used to find neighbours.
                                phType.Components.Add(pt);
                                pieces.Add(pt);
                                if (!mapNodePieces1d.TryGetValue(pairNodeMapCompIdMatIdElem.Key, out IList<Physical1DComp> lst))
                                {
                                    lst = new List<Physical1DComp>();
                                    mapNodePieces1d.Add(pairNodeMapCompIdMatIdElem.Key, lst);
                                }
                                lst.Add(pt);
                            }
                        }
                    }
                    else
                    {
                        //Nodes
                        foreach (var node in mesh.Nodes)
                        {
                            phType.MeshNodes.Add(((IModelItem)node).Id, new Point(node.X, node.Y));
                        }
                        // Per-element branch: the component and material lookup matches the lumped
                        // branch, but no per-node grouping is needed.
                        foreach (var meshPatch in mesh.Elements2D) //Cca each component has own patch
                        {
                            var compGeom = meshPatch.Key;
                            ICssComponent comp = null;
                            int compIndex = 0;
                            for (int i = 0; i < css.Components.Items.Count; i++)
                            {
                                if (css.Components.Items[i].Geometry == compGeom)
                                {
                                    comp = css.Components.Items[i];
                                    compIndex = i;
                                    break;
                                }
                            }

                            ThermalMaterial tmpMatTh = null;
                            //material map back
                            if (thElementPart != null)
                            {
                                thElementPart.ThCss.MaterialMap.TryGetValue(materials.GetComponentCreepMaterial(css, compIndex), out tmpMatTh);
                                if (tmpMatTh != null)
                                {
                                    idMatConcr = materials.MapThermalMatAM[tmpMatTh];
                                }
                                else
                                {
                                    idMatConcr = materials.GetComponentMaterialIdAM(masterCss, compIndex);
                                }
                            }
                            else
                            {
                                idMatConcr = materials.GetComponentMaterialIdAM(masterCss, compIndex);
                            }

                            foreach (var femElem in meshPatch.Value)
                            {

                                var nodes = femElem.Nodes.ToList();
                                phType.MeshElements.Add(nodes);
                                // Each element becomes one concrete piece at its centre of gravity
                                // with the element's full area, and it keeps all of its node IDs
                                // so it can be treated as a polygon later.
                                Physical1DComp piece = new Physical1DComp(mesh.GetCentreOfGravity(femElem), 
                                    femElem.Area, idMatConcr, Physical1DCompType.Conc, comp.Id, nodes, 0, 0);
                                if (thElementPart != null && tmpMatTh != null)
                                    piece.Temperature = tmpMatTh.ReferenceTemperature; //Supposed homogeneous temperature over cross-section

                                phType.Components.Add(piece);
                                pieces.Add(piece);
                                foreach (var n in nodes)
                                {
                                    if (!mapNodePieces1d.TryGetValue(n, out IList<Physical1DComp> lst))
                                    {
                                        lst = new List<Physical1DComp>();
                                        mapNodePieces1d.Add(n, lst);
                                    }
                                    // The piece is listed under every one of its nodes, so two
                                    // elements sharing an edge appear together in both edge-node
                                    // lists.
                                    lst.Add(piece);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a cross-section, the type gets fixed characteristic values of 0.1 and no
                // concrete pieces.
                phType.AreaCrosssection = 0.1;
                phType.Ixx = 0.1;
                phType.Iyy = 0.1;
                phType.Izz = 0.1;
            }

            // Bars are collected separately so each can be removed once its area has been
            // subtracted from the concrete.
            IList<Physical1DComp> bars1donly = new List<Physical1DComp>(); ;

            if (reinforcedSection != null)
            {
                // Bar node IDs continue above the largest mesh node ID so they never clash with
                // mesh nodes, e.g. a mesh up to ID 120 gives bars 121, 122 and so on.
                int nodeIdRefMax = 0;
                if (phType.MeshNodes.Count > 0)
                {
                    nodeIdRefMax = phType.MeshNodes.Keys.Max();
                }
                //Bars
                IList<IReinfBarBase> torsionBars = null;

                // Shear and torsion data come from an optional helper assembly loaded from the
                // executing assembly's folder and called through reflection; if the type, the
                // method or a TorsionData result is missing, the formulation stays unset here and
                // is set to Normal below.
                if (includeShearAndTorsion)
                {
                    //Create shear and torsion parameters
                    Type helperType = Assembly.LoadFrom(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "CI.ConcCalculationsEc2.dll"))?.GetType("CI.Services.Concrete.ServicePoint.Calculations.Ec2.TorsionHelper");
                    MethodInfo GetTorsionData_Method = helperType?.GetMethod("GetTorsionData", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy);

                    if (GetTorsionData_Method != null)
                    {
                        var shearTorsionResult = GetTorsionData_Method.Invoke(null, new object[] { reinforcedSection });

                        if (shearTorsionResult is TorsionData torsionData)
                        {
                            phType.TypeOfFormulation = FormulationType.ShearInteraction;
                            torsionBars = torsionData.TorsionBars.ToList();
                            // Equivalent radius is 2·Ak/Uk, e.g. Ak 0.04 and Uk 0.8 give 0.1; a
                            // zero Uk gives a radius of 0 instead of a division by zero.
                            phType.RadiusOfEquivalentCss = torsionData.Uk.IsZero() ? 0 : 2 * torsionData.Ak / torsionData.Uk;

                            double strutAngleInDegrees = Conversions.RadiansToDegrees(strutAngle);
                            // The strut angle is clamped to the range 21.8 to 45 degrees before
                            // its tangent is stored, e.g. 60 degrees is reduced to 45, giving a
                            // tangent of 1.
                            strutAngleInDegrees = Math.Min(Math.Max(strutAngleInDegrees, 21.8), 45);

                            phType.ShearAngleTan = Math.Tan(Conversions.DegreesToRadians(strutAngleInDegrees));
                        }
                    }
                }

                IDictionary<int, double> mapRefBarId = null;
                if (calculateWithTensionStiffening)
                {
                    // Tension stiffening needs a reference value per bar from the effective
                    // reinforcement ratio; mapRefBarId stays null when it is off.
                    mapRefBarId = GetEffectiveReinforcementRatioForBars(materials, reinforcedSection, 15, mapLongReinfSection);
                }

                bool hasInteraction = false;
                foreach (var reinfGrp in reinforcedSection.LongReinf.Groups)
                {
                    foreach (var bar in reinfGrp.Bars)
                    {
                        int idMaterial = 0;

                        int idMat = 0;
                        ThermalMaterial tmpMatTh = null;

                        // With thermal data, a bar takes the thermal material mapped from its
                        // reinforcement material, if any; without thermal data, the plain material
                        // ID is used, and with tension stiffening it is replaced by a newly
                        // created bar-specific NLA material.
                        if (thElementPart != null)
                        {
                            thElementPart.ThCss.MaterialMap.TryGetValue((IMaterialMap)materials.GetReinforcementMaterial(bar.Material), out tmpMatTh);
                            if (tmpMatTh != null)
                            {
                                idMaterial = materials.MapThermalMatAM[tmpMatTh];
                            }
                            else
                            {
                                idMaterial = materials.GetMaterialIdAM(bar.Material);
                            }
                        }
                        else
                        {
                            idMaterial = materials.GetMaterialIdAM(bar.Material);
                            // idMat holds the template ID of the bar's base material and is only
                            // set in the non-thermal branch; otherwise it stays 0 when passed to
                            // the creep diagram step.
                            idMat = analysisModel.MaterialsNel.FirstOrDefault(it => it.ID == idMaterial).TID;

                            if (calculateWithTensionStiffening)
                            {
                                Tuple<int, int> ccpair;
                                CreateNewReinforcementNLAMaterial(bar, mapRefBarId, materials, out ccpair);
                                idMaterial = ccpair.Item2;
                            }
                        }

                        // Add calc to material for bars - add creep
                        if (calculateWithTensionStiffening)
                        {
                            // This runs once per bar, so materials created for earlier bars are
                            // already in the model when each later bar's diagram is added.
                            AddMaterialIsoPostFromMapMatAM(analysisModel, materials, false);

                            IConcreteSettings concreteSettings = appSettings?.GetSettings(SettingsType.Concrete) as IConcreteSettings;
                            CodeType code = CodeType.Ec2_2004;

                            if (appSettings != null)
                            {
                                // The design code defaults to Ec2_2004 unless settings are
                                // provided.
                                code = appSettings.DesignCode;
                            }

                            AddMaterialsDiagramCreepPostProcessing(analysisModel, setupNLA, materials, idMaterial,
                                idMat, beta, concreteSettings, code, withoutDescendingBranch, reinforcedSection, bar, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);
                        }

                        double area = bar.As;
                        // Each bar gets its own mesh node at its centre, so bars and concrete
                        // share the node dictionary used for geometry.
                        int phId = ++nodeIdRefMax;
                        phType.MeshNodes.Add(phId, (Point)bar.CentrePoint);
                        var nodesIds = new List<int>();
                        nodesIds.Add(phId);

                        Physical1DComp bar1d = new Physical1DComp((Point)bar.CentrePoint, area, idMaterial, Physical1DCompType.Bar, ((IModelItem)bar).Id, nodesIds, 0, 0);
                        
                        // With shear and torsion enabled every bar carries axial force, and bars
                        // in the torsion set also carry torsional moment.
                        if (includeShearAndTorsion)
                        {
                            bar1d.TypeOfInteraction = InteractionType.AxialForce;
                            if (torsionBars != null && torsionBars.Contains(bar))
                            {
                                hasInteraction = true;
                                bar1d.TypeOfInteraction |= InteractionType.TorsionalMoment;
                            }
                        }

                        phType.Components.Add(bar1d);
                        bars1donly.Add(bar1d);
                    }
                }

                // The shear interaction formulation is kept only if at least one bar was found in
                // the torsion set; otherwise it is reset to Normal.
                if (!hasInteraction)
                {
                    phType.TypeOfFormulation = FormulationType.Normal;
                }
            }
            else
            {
                phType.TypeOfFormulation = FormulationType.Normal;
            }

            //temperature
            if (thElementPart?.CssTemperature != null)
            {
                // Caches the thermal strain curve per analysis material ID so each curve is
                // fetched once for all pieces and bars of that material.
                IDictionary<int, IPolygon2D> mapMatToCrv = new Dictionary<int, IPolygon2D>(); //dictionary <materialId, strainCurvature>

                List<Point> centers = new List<Point>();
                // Only concrete pieces reached through the node map get temperatures here; in the
                // lumped branch their centres are node positions, and in the per-element branch
                // they are element centroids.
                foreach (var pieceVal in mapNodePieces1d.Values)
                {
                    //Select center point of every concrete piece
                    centers.AddRange(pieceVal.Select(n => n.CentreOfGravity));
                }

                if(bars1donly.Count > 0)
                {
                    //Select center point of every bar
                    centers.AddRange(bars1donly.Select(b => b.CentreOfGravity));
                }


                // Temperatures are evaluated at all centres at once for the analysis time in
                // setupNLA, and are later read back by exact point lookup.
                IDictionary<System.Windows.Point, double> temperatureOnPoints = MeshHelperTA.GetTemperatureOnPoints(thElementPart.CssTemperature, centers, setupNLA.Time);

                foreach (var pieceVal in mapNodePieces1d.Values)
                {
                    foreach (Physical1DComp comp in pieceVal)
                    {
                        if (temperatureOnPoints.TryGetValue(comp.CentreOfGravity, out double temperatureComp))
                        {
                            // Finds the thermal material by reverse lookup on analysis material
                            // ID; with no match the pair's Key is null and the strain curve stays
                            // null.
                            var thermalMatPair = materials.MapThermalMatAM.FirstOrDefault(i => i.Value == comp.IdMaterial);
                            // A NaN temperature at a point is replaced by the material's reference
                            // temperature.
                            comp.Temperature = Double.IsNaN(temperatureComp)? thermalMatPair.Key.ReferenceTemperature: temperatureComp;

                            //strain
                            if (!mapMatToCrv.TryGetValue(comp.IdMaterial, out IPolygon2D strainCurvature))
                            {
                                strainCurvature = null;
                                if (thermalMatPair.Key != null)
                                {
                                    // A curve is fetched only when the material's thermal
                                    // expansion state is not TeCsn, and only for concrete,
                                    // reinforcement or steel materials; for any other material
                                    // kind, processing of this component stops before caching.
                                    if ( thermalMatPair.Key.Material.Material.StateOfThermalExpansion != ThermalExpansionState.TeCsn)
                                    {
                                        if (thermalMatPair.Key.Material.Material is IMatConcrete)
                                        {
                                            strainCurvature = ((IMatConcrete)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                        }
                                        else if (thermalMatPair.Key.Material.Material is IMatReinforcement)
                                        {
                                            strainCurvature = ((IMatReinforcement)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                        }
                                        else if (thermalMatPair.Key.Material.Material is IMatSteel)
                                        {
                                            strainCurvature = ((IMatSteel)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                        }
                                        else
                                        {
                                            continue;
                                        }
                                    }
                                }

                                mapMatToCrv.Add(comp.IdMaterial, strainCurvature);
                            }

                            // Initial strain is read from the curve at the computed temperature
                            // with a 0.01 tolerance; a NaN result leaves the component's initial
                            // strain untouched.
                            double v = GeomTools2D.GetValueByX(strainCurvature, temperatureComp, 0.01, false, false); 

                            if (!double.IsNaN(v))
                            {
                                comp.InitialStrain = v;
                            }
                        }
                    }
                }

                // Bars follow the same temperature and strain steps as concrete pieces and share
                // the same per-material curve cache.
                foreach (Physical1DComp bar in bars1donly)
                {
                    if (temperatureOnPoints.TryGetValue(bar.CentreOfGravity, out double temperatureBar))
                    {
                        var thermalMatPair = materials.MapThermalMatAM.FirstOrDefault(i => i.Value == bar.IdMaterial);
                        bar.Temperature = Double.IsNaN(temperatureBar) ? thermalMatPair.Key.ReferenceTemperature : temperatureBar;

                        //strain
                        if (!mapMatToCrv.TryGetValue(bar.IdMaterial, out IPolygon2D strainCurvature))
                        {
                            strainCurvature = null;
                            if (thermalMatPair.Key != null)
                            {
                                if (thermalMatPair.Key.Material.Material.StateOfThermalExpansion != ThermalExpansionState.TeCsn)
                                {
                                    if (thermalMatPair.Key.Material.Material is IMatConcrete)
                                    {
                                        strainCurvature = ((IMatConcrete)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                    }
                                    else if (thermalMatPair.Key.Material.Material is IMatReinforcement)
                                    {
                                        strainCurvature = ((IMatReinforcement)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                    }
                                    else if (thermalMatPair.Key.Material.Material is IMatSteel)
                                    {
                                        strainCurvature = ((IMatSteel)(thermalMatPair.Key.Material.Material)).GetThermalStrainCurvature();
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                }
                            }

                            mapMatToCrv.Add(bar.IdMaterial, strainCurvature);
                        }

                        double v = GeomTools2D.GetValueByX(strainCurvature, temperatureBar, 0.01, false, false);

                        if (!double.IsNaN(v))
                        {
                            bar.InitialStrain = v;
                        }
                    }
                }

            }

            // Subtracts the steel area of each bar from the concrete around it, so concrete and
            // steel areas at the same spot are not both counted.
            foreach (var concrPiece in pieces) 
            {
                Region2D area = new Region2D();

                List<Point> pieceVertices = new List<Point>();
                foreach (var it in concrPiece.NodeIds)
                {
                    pieceVertices.Add(phType.MeshNodes[it]);
                }

                // The piece's node coordinates, in node-list order, form the polygon used to test
                // which bars lie inside it.
                PointInsideRegion2D area2d = new PointInsideRegion2D(pieceVertices);

                // Iterates over a copy because bars are removed from bars1donly inside the loop.
                List<Physical1DComp> intersectingBars = bars1donly.ToList();
                foreach (Physical1DComp bar in intersectingBars)
                {
                    Point pt = bar.CentreOfGravity;
                    // A bar counts as inside within a 1E-06 tolerance, so a bar on a shared edge
                    // can be claimed by whichever piece comes first.
                    if (area2d.IsInside(ref pt, 1E-06))
                    {
                        bool barSolved = false;
                        //Reinforcement bar is on some mesh node
                        foreach (var nodeId in concrPiece.NodeIds)
                        {
                            var offsetVect = pt - phType.MeshNodes[nodeId];
                            // A bar on a mesh node is shared by every piece at that node, weighted
                            // by each piece's interior angle there.
                            if (offsetVect.Length.IsZero(1E-06))
                            {
                                //Yes - Compute weight factors to distribute bar area among compoments related to the node - heuristics
                                //Split bar area to concreteArea according to angle of sectors
                                List<double> angles = new List<double>();
                                var adjacentPieces = mapNodePieces1d[nodeId];
                                foreach (var piece in adjacentPieces)
                                {
                                    //Get angle according central point
                                    int index = piece.NodeIds.IndexOf(nodeId);
                                    int indexPrev = index - 1;
                                    if (indexPrev < 0)
                                        indexPrev = piece.NodeIds.Count - 1;
                                    int indexNext = index + 1;
                                    if (indexNext >= piece.NodeIds.Count)
                                        indexNext = 0;
                                    Vector v1 = phType.MeshNodes[piece.NodeIds[indexPrev]] - phType.MeshNodes[piece.NodeIds[index]];
                                    Vector v2 = phType.MeshNodes[piece.NodeIds[indexNext]] - phType.MeshNodes[piece.NodeIds[index]];
                                    angles.Add(Math.Abs(Vector.AngleBetween(v1, v2)));
                                }
                                double angleSum = angles.Sum();
                                for (int i = 0; i < adjacentPieces.Count; i++ )
                                {
                                    // Example: a bar of area 0.0004 on a node shared by four
                                    // square elements, each with a 90-degree corner there, takes
                                    // 0.0001 from each.
                                    adjacentPieces[i].Area -= bar.Area * (angles[i] / angleSum); //Split bar area to adjacent concrete element
                                }

                                barSolved = true;
                                break;
                            }
                        }

                        if (!barSolved)
                        {
                            //No - split bar area between the piece and the neighbours sharing the edges close to the bar
                            List<Tuple<System.Windows.Point, Vector, int, int>> edgesList = new List<Tuple<System.Windows.Point, Vector, int, int>>();
                            // Builds the piece's edges as (start point, direction, start node ID,
                            // end node ID), including the closing edge from the last node back to
                            // the first.
                            for (int i = 0; i < concrPiece.NodeIds.Count; i++)
                            {
                                int id0 = concrPiece.NodeIds[i];
                                int id1 = concrPiece.NodeIds[i == concrPiece.NodeIds.Count - 1 ? 0 : i + 1];
                                Point edgePt = phType.MeshNodes[id0];
                                var edgeVect = phType.MeshNodes[id1] - edgePt;
                                edgesList.Add(new Tuple<Point, Vector, int, int>(edgePt,
                                    edgeVect,id0, id1));
                            }

                            // offsetMax is the radius of a circle with the bar's area, e.g. area
                            // 0.000314 gives diameter 0.02 and radius 0.01; only edges closer than
                            // this share the bar.
                            double offsetMax = Math.Sqrt(bar.Area * 4 / Math.PI) / 2;
                            List<Tuple<double, Physical1DComp>> splitArea = new List<Tuple<double, Physical1DComp>>();
                            foreach (var edge in edgesList)
                            {
                                Point edgeStart = edge.Item1;
                                Vector edgeDir = edge.Item2;
                                var estimatedDist = GeomTools2D.LineToPointDistance(ref edgeStart, ref edgeDir, ref pt);
                                if (estimatedDist.IsLesser(offsetMax, 1E-06))
                                {
                                    // The share for a neighbour grows as the bar nears the edge,
                                    // e.g. distance 0 gives sin(1)·0.5 ≈ 0.42 and half the radius
                                    // gives sin(0.5)·0.5 ≈ 0.24.
                                    double factor = 
                                        Math.Sin(1 - estimatedDist / offsetMax) * 0.5;

                                    //Find neighboring element with same edge
                                    Physical1DComp pairComp = mapNodePieces1d[edge.Item3].FirstOrDefault(c => c.NodeIds.Contains(edge.Item4) && c.NodeIds.Contains(edge.Item3) && c != concrPiece);
                                    if (pairComp != null)
                                    {
                                        splitArea.Add(new Tuple<double, Physical1DComp>(factor, pairComp));
                                    }
                                }
                            }

                            if (splitArea.Count > 0)
                            {
                                double factorSum = splitArea.Sum(it => it.Item1);
                                //Add the piece itself
                                splitArea.Add(new Tuple<double, Physical1DComp>(1 - factorSum, concrPiece));

                                //splitting
                                for (int k = 0; k < splitArea.Count; k++)
                                {
                                    splitArea[k].Item2.Area -= (bar.Area * splitArea[k].Item1);
                                }

                                barSolved = true;
                            }
                        }
                        if (!barSolved)
                        {
                            //Bar is neither on a node nor close to a shared edge -> reduce hit element
                            concrPiece.Area -= bar.Area;
                            // Whichever of the three routes was taken, the bar is then removed so
                            // its area is subtracted only once.
                            barSolved = true;
                        }

                        bars1donly.Remove(bar);
                    }
                }

                // Once every bar has been placed, the remaining pieces are skipped.
                if (bars1donly.Count == 0)
                    break;
            }

            //Redistribute area of pieces with negative area to adjacent pieces
            while (true)
            {
                // The loop ends only when no remaining piece has a negative area, and each
                // selected piece is removed from pieces, so every pass shrinks the set.
                List<Physical1DComp> marked = pieces.Where(c => c.Area < 0).ToList();
                // Subtracting bar area can push small pieces below zero; such pieces hand their
                // deficit to their neighbours and are dropped from further processing.
                if (marked.Count == 0)
                    break;

                foreach (var piece in marked)
                {
                    IList<Physical1DComp> commonPieces = null;
                    int adjacentCount = 0;
                    // Neighbours are the union of pieces sharing any node with this piece,
                    // excluding the piece itself and pieces already removed.
                    foreach (int i in piece.NodeIds)
                    {
                        // The first node's list, without the piece itself and pieces already
                        // removed from pieces, is used as the starting set.
                        var currentList = mapNodePieces1d[i].ToList();
                        if (commonPieces == null)
                        {
                            commonPieces = currentList.Where(p => p != piece && pieces.Contains(p)).ToList();
                        }
                        else
                        {
                            foreach (Physical1DComp p in currentList.ToList())
                            {
                                if (p != piece && pieces.Contains(p) && !commonPieces.Contains(p))
                                {
                                    commonPieces.Add(p);
                                }
                            }
                        }
                    }

                    //Distribute area from negative component: a_i = A/commonPieces.Count
                    adjacentCount = commonPieces.Count;
                    foreach (var c in commonPieces.ToList())
                    {
                        c.Area += piece.Area / adjacentCount;
                    }

                    // The piece stays in the type's component list with zero area but leaves
                    // pieces, so later passes neither select it nor give it area; with no
                    // neighbours, its deficit is simply dropped.
                    piece.Area = 0;
                    pieces.Remove(piece);

                }
            }

            // The ID is assigned only now, after all material creation above, using the value
            // computed before any work.
            phType.ID = nextPhId;

            analysisModel.PhysicalTypes1D.Add(phType);
            // Registers the new type under the same key used for lookup, so a repeat call for this
            // section and temperature field returns it without rebuilding.
            mapPhysicalTypes.Add(key, phType);

            return phType;
        }
    }
}
