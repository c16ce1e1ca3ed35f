/*
 * Turns a plain or reinforced cross-section into input for a solver-model thermal analysis.
 * CreateMeshCssTA cuts each longitudinal bar out of the component that holds its centre as an
 * octagonal region of its own. It then chooses a maximum element size and a material type for
 * every region, meshes them and stores the mesh on amInfo. CreateMaterialsTA reads the Css and
 * MapBarsRegion set there, groups components and bars by material and thermal data, and adds one
 * heat-transfer material with conductivity and specific-heat diagrams per group. The other helpers
 * add temperature curves, boundary convection/radiation types, rod elements, load cases, the
 * initial temperature and time-step settings; diagram IDs continue from the largest already in the
 * model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.DataModel.Materials;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.K2Solver;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.Services.Common;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using AnalysisModel;
using Vector = System.Windows.Vector;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Fills amInfo.Css, amInfo.MapBarsRegion and amInfo.CssMesh; a plain cross-section is used
        /// as given, a reinforced section gets its bars turned into regions, and any other object
        /// throws NotImplementedException.
        /// </summary>
        private void CreateMeshCssTA(object cssObj, AnalysisModelTAInfo amInfo, IAnalysisModelSetupTA setupTA) 
        {   
            CrossSectionFService cs = new CrossSectionFService(setupTA.TypeOfMesh);

            // OneDimMaxSize and meshedRegions are parallel lists: entry i of each belongs to the
            // same component, and CreateMesh receives them together.
            IList<double> OneDimMaxSize = new List<double>();
            IList<IRegion2D> meshedRegions = new List<IRegion2D>();        
            // Replaced on each call, so bars of an earlier section never remain; it stays empty
            // for a plain cross-section.
            amInfo.MapBarsRegion = new Dictionary<IReinfBarBase, IRegion2D>();

            amInfo.Css = null;

            ICrossSection cs1 = null;
            if (cssObj is ICrossSection)
            {
                amInfo.Css = cssObj as ICrossSection;
            }
            else
            if (cssObj is IReinforcedSection rs)
            {
                cs1 = rs.CrossSection;

                Dictionary<ICssComponent, PointInsideRegion2D> TabComponentsPoints = new Dictionary<ICssComponent, PointInsideRegion2D>();
                
                // Value per bar is true when it touches another bar, that is when the centre
                // distance equals the sum of radii within 0.0001; two bars of diameter 20 with
                // centres 20 apart touch.
                Dictionary<IReinfBarBase, bool > listBar = new Dictionary<IReinfBarBase, bool>();

                foreach (IReinfBarsGroupBase barsGroup in rs.LongReinf.Groups)
                {
                    foreach (IReinfBarBase barBase in barsGroup.Bars)
                    {
                        IdaComPoint2D pt1 = barBase.CentrePoint;
                        double r1 = barBase.Diameter / 2;
                        bool isTouch = false;
                        // Iterates a copy because listBar entries are written inside the loop. A
                        // new bar is compared only with bars added before it, and a touch marks
                        // both; once the current bar touches, bars already marked are skipped
                        // since neither flag can change.
                        foreach (KeyValuePair<IReinfBarBase, bool> barEx in listBar.ToList())
                        {
                            if (isTouch && barEx.Value)
                                continue;

                            IdaComPoint2D pt2 = barEx.Key.CentrePoint;
                            double r2 = barEx.Key.Diameter / 2;
                            double dist = IdaComPoint2D.VectorLength(pt1, pt2);
                            if (GALVENO.Extension.IsEqual(r1 + r2, dist, 0.0001))
                            {
                                isTouch = true;
                                listBar[barEx.Key] = true;
                            }
                        }
                        listBar.Add(barBase, isTouch);
                    }
                }

                
                foreach (KeyValuePair<IReinfBarBase, bool> barInfo in listBar)
                {
                    IReinfBarBase bar = barInfo.Key;
                    // The section is cloned on the first bar, so openings and bar components go
                    // into the copy and rs.CrossSection itself is left as it was; with no bars the
                    // original is used.
                    if (amInfo.Css is null)
                        amInfo.Css = cs1.Clone() as ICrossSection;

                    foreach (ICssComponent component in amInfo.Css.Components.Items)
                    {
                        PointInsideRegion2D pnt = null;
                        if (!TabComponentsPoints.TryGetValue(component, out pnt))
                        {
                            pnt = new PointInsideRegion2D(component.Geometry);
                            pnt.IncludeOpenings = true;
                        }

                        System.Windows.Point pt = bar.CentrePoint;
                        // A bar is placed in the first component whose region, openings included,
                        // contains its centre, and the break stops it being cut from a second one;
                        // a bar whose centre lies in no component gets no region and no map entry.
                        if (pnt.IsInside(ref pt, 1e-12))
                        {
                            double rr = bar.Diameter / 2;
                            // Touching bars are shrunk by 0.5% so their octagons do not meet at
                            // the contact point.
                            if (barInfo.Value)
                                rr *= 0.995;

                            // Octagon inscribed in the bar circle: it starts at angle 0 and adds
                            // vertices at 45 to 360, the last landing on the start so the outline
                            // closes with eight segments.
                            PolyLine2D pl = new PolyLine2D();
                            Vector v = new Vector(rr, 0);
                            pl.StartPoint = bar.CentrePoint + v;
                            for (int i = 1; i < 9; i++)
                            {
                                double angle = i * 45.0;

                                LineSegment2D line = new LineSegment2D((bar.CentrePoint + v.Rotate(angle)));
                                pl.Segments.Add(line);
                            }

                            // The same polyline becomes the hole in the host component and the
                            // outline of the bar component, so both regions share that boundary.
                            component.Geometry.AddOpening(pl);

                            CssComponent newChildComponent = new CssComponent(new Region2D(pl), bar.Material);
                            amInfo.Css.Components.Items.Add(newChildComponent);
                            // CreateMaterialsTA reads this map to give bars their material; Add
                            // throws if the same bar object appears twice.
                            amInfo.MapBarsRegion.Add(bar, newChildComponent.Geometry);

                            break;
                        }
                    }
                }

                if (amInfo.Css is null)
                    amInfo.Css = cs1;
            }
            else
            {
                throw new NotImplementedException("Unexpected cross-section type");
            }

            // Keyed by region object to find each element's material type after meshing; Add
            // throws if two components share one geometry object.
            Dictionary<IRegion2D, MaterialType> materialTypes = new Dictionary<IRegion2D, MaterialType>();
            foreach (ICssComponent component in amInfo.Css.Components.Items)
            {
                MaterialType cbfMaterialType = MaterialType.Unknown;
                if (component.Material is IMatConcrete)
                {
                    
                    Rect boundingBox = component.Geometry.Outline.Bounds;
                    // Example: a concrete bounding box of 300 × 500 with
                    // MinNumMassiveElementOfCrossSection 10 gives 30, then a cap of 25 gives 25.
                    double maxSize = Math.Min(boundingBox.Width, boundingBox.Height) / setupTA.MinNumMassiveElementOfCrossSection;
                    maxSize = Math.Min(maxSize, setupTA.MaxMassiveElementSizeOfCrossSection);
                    OneDimMaxSize.Add(maxSize);
                    cbfMaterialType = MaterialType.Concrete1d23d;
                }
                else if (component.Material is IMatReinforcement)
                {
                    Rect boundingBox = component.Geometry.Outline.Bounds;
                    double maxSize = Math.Min(boundingBox.Width, boundingBox.Height) / setupTA.MinNumBarElementOfCrossSection;
                    maxSize = Math.Min(maxSize, setupTA.MaxBarElementSizeOfCrossSection);
                    OneDimMaxSize.Add(maxSize);
                    cbfMaterialType = MaterialType.ReinforceSteel;
                }
                else
                {
                    // Other materials use the thinnest wall measured through the centroid; below
                    // 0.0001, meaning no wall was measured, the bounding-box rule for massive
                    // parts is used instead. A material matching none of the checks below stays
                    // Unknown but is still meshed.
                    double maxSize = GetMinThicknessTA(component.Geometry, setupTA) / setupTA.MinNumThinElementOfCrossSection;
                    if (maxSize < 0.0001)
                    {
                        Rect boundingBox = component.Geometry.Outline.Bounds;
                        maxSize = Math.Min(boundingBox.Width, boundingBox.Height) / setupTA.MinNumMassiveElementOfCrossSection;
                    }

                    maxSize = Math.Min(maxSize, setupTA.MaxMassiveElementSizeOfCrossSection);
                    OneDimMaxSize.Add(maxSize);

                    if (component.Material is IMatSteel)
                    {
                        cbfMaterialType = MaterialType.Steel;
                    }
                    else if (component.Material is IMatTimber)
                    {
                        cbfMaterialType = MaterialType.Timber;
                    }
                    else if (component.Material is IMatPrestressSteel)
                    {
                        cbfMaterialType = MaterialType.PrestressSteel;
                    }
                    else if (component.Material is IMatBoltGrade)
                    {
                        cbfMaterialType = MaterialType.Bolt;
                    }
                    else if (component.Material is IWeldingMaterial)
                    {
                        cbfMaterialType = MaterialType.Weld;
                    }
                }

                meshedRegions.Add(component.Geometry);
                materialTypes.Add(component.Geometry, cbfMaterialType);
            }

            IMesh mesh = cs.CreateMesh(meshedRegions, OneDimMaxSize);

            MeshThermal newMesh = new MeshThermal();
            newMesh.Nodes = mesh.Nodes;
            // Nodes are taken from the generated mesh, and the flattened element list is indexed
            // together with the per-region grouping and the segment points.
            newMesh.IndexElements(mesh.Elements2D.SelectMany(it => it.Value).ToList(), mesh.Elements2D, mesh.SegmentPoints);
            foreach (var item in newMesh.Elements2D)
            {
                // The mesh's region keys must match keys of materialTypes, otherwise this throws
                // KeyNotFoundException; each element ID receives the type of its region.
                MaterialType cbfMaterialType = materialTypes[item.Key];
                foreach (var el in item.Value)
                {
                    newMesh.MapMaterial.Add(el.ID, cbfMaterialType);
                }
            }

            amInfo.CssMesh = newMesh;
        }

        /// <summary>
        /// Measures the region's wall thickness along a horizontal and a vertical line through the
        /// centroid and returns the smaller, enlarged when that size would exceed 5000 elements.
        /// </summary>
        private static double GetMinThicknessTA(IRegion2D region, IAnalysisModelSetupTA setupTA)
        {
            IIntersectionLocator2D locator = new IntersectionLocator2D();
            PointInsideRegion2D pointInside = new PointInsideRegion2D(region) { Method = PointInsideRegion2D.MethodType.WindingNonZero };

            // Lays a segment reaching 100 units each side of the point along v, intersects it with
            // the region, rotates the hits by minus the direction angle so they lie along X, and
            // sorts them. Hits are paired 0–1, 2–3 as entry and exit of one strip and the
            // narrowest strip is returned; fewer than two hits give 0. Example: walls at x 0..10
            // and 90..100 give hits 0, 10, 90, 100 and result 10, the hollow 10..90 is never
            // measured.
            Func<System.Windows.Point, Vector, double> py = (point, v) =>
            {
                double alfa = v.Angle();
                v.Length = 100;

                IdaComPoint2D pt1 = new IdaComPoint2D(point - v);
                IdaComPoint2D pt2 = new IdaComPoint2D(point + v);
                LineSegment2D ls = new LineSegment2D(pt1, pt2);
                IList<PointBetween2D> inters = locator.Locate(region, ls);
                var sorted = inters.Select(it => new IdaComPoint2D(it.Intersection)).Select(it => it.Rotate(-alfa)).OrderBy(it => it.X).ToList();

                int i = 0;
                double minT = 0;
                while (i < sorted.Count - 1)
                {
                    double smallt = Math.Abs(sorted[i].X - sorted[i + 1].X);
                    if (i == 0)
                        minT = smallt;
                    else
                        minT = Math.Min(minT, smallt);
                    i += 2;
                }
                return minT;
            };

            Characteristics characteristics = new Region2DCharacteristics().Calculate(region);
            System.Windows.Point cg = new System.Windows.Point(characteristics.Cgx, characteristics.Cgy);

            double pyMinX = py(cg, new Vector(1, 0));
            double pyMinY = py(cg, new Vector(0, 1));
            double mindist = Math.Min(pyMinX, pyMinY);
            double ssize = mindist / setupTA.MinNumThinElementOfCrossSection;
            // Example: A = 10000, thickness 2 and MinNumThinElementOfCrossSection 4 give ssize 0.5
            // and 40000 elements, so the thickness becomes sqrt(2) × 4 ≈ 5.66, which gives exactly
            // 5000.
            if ((int)(characteristics.A / (ssize * ssize)) > 5000)
            {
                // Solving A / ssize² = 5000 gives ssize = sqrt(A / 5000); multiplying by
                // MinNumThinElementOfCrossSection turns it back into a thickness so the caller's
                // division returns that size.
                mindist = Math.Sqrt(characteristics.A / 5000) * setupTA.MinNumThinElementOfCrossSection;
            }
            return mindist;
        }


        /// <summary>
        /// Returns a map from every component and every bar to the solver material ID created for
        /// its group; needs amInfo.Css and MapBarsRegion from CreateMeshCssTA.
        /// </summary>
        private IDictionary<object, int> CreateMaterialsTA(AnalysisModelK2 analysisModel, AnalysisModelTAInfo amInfo)
        {
            var materials = new Dictionary<object, int>();

            IList<Tuple<IMaterial, IComponentThermalDataItem, IList<object>>> sortedMaterials = new List<Tuple<IMaterial, IComponentThermalDataItem, IList<object>>>();

            // Thermal data is looked up by component index; with no attribute every component has
            // null data.
            IComponentsThermalAttribute compsThAttribute = (amInfo.Css as IMemberAttributes).GetAttribute<IComponentsThermalAttribute>();
            for (int i = 0; i < amInfo.Css.Components.Items.Count; i++)
            {
                var comp = amInfo.Css.Components.Items[i];
                var material = comp.Material;
                IComponentThermalDataItem data = null;
                if (compsThAttribute != null)
                    compsThAttribute.Components.TryGetValue(i, out data);
                bool isNewTuple = false;
                Tuple<IMaterial, IComponentThermalDataItem, IList<object>> materialTuple = null;
                // A component joins a group only when its material is the same reference and the
                // thermal data match: both null, or the group's data CompareTo the new data
                // returns true. isNewTuple is set true when such a group is found. Two components
                // of one concrete with different moisture data form two groups.
                foreach (var aSortMat in sortedMaterials)
                {
                    if (aSortMat.Item1 != material)
                        continue;

                    if (aSortMat.Item2 == null)
                    {
                        if (data != null)
                            continue;
                    }
                    else
                    {
                        if (!aSortMat.Item2.CompareTo(data))
                            continue;
                    }

                    materialTuple = aSortMat;
                    isNewTuple = true;
                    break;
                }

                if (!isNewTuple)
                {
                    materialTuple = new Tuple<IMaterial, IComponentThermalDataItem, IList<object>>(material, data, new List<object>());
                    sortedMaterials.Add(materialTuple);
                }

                materialTuple.Item3.Add(comp);
            }

            // Bars are grouped by material reference only, joining the first group of that
            // material whatever its thermal data; a new bar group has null data.
            foreach (KeyValuePair<IReinfBarBase, IRegion2D> mape in amInfo.MapBarsRegion)
            {
                var material = mape.Key.Material;
                Tuple<IMaterial, IComponentThermalDataItem, IList<object>> materialTuple = null;
                bool isNewTuple = false;
                foreach (var aSortMat in sortedMaterials)
                {
                    if (aSortMat.Item1 == material)
                    {
                        materialTuple = aSortMat;
                        isNewTuple = true;
                        break;
                    }
                }

                if (!isNewTuple)
                {
                    materialTuple = new Tuple<IMaterial, IComponentThermalDataItem, IList<object>>(material, null, new List<object>());
                    sortedMaterials.Add(materialTuple);
                }

                materialTuple.Item3.Add(mape.Key);
            }

            // Each group becomes one solver material, and every object in the group maps to its
            // ID.
            foreach (var material in sortedMaterials)
            {
                int id = AddMaterialTA(analysisModel, material, amInfo);
                foreach (var comp in material.Item3)
                {
                    materials.Add(comp, id);
                }
            }
            return materials;
        }

        private int AddMaterialTA(AnalysisModelK2 analysisModel, Tuple<IMaterial, IComponentThermalDataItem, IList<object>> material, AnalysisModelTAInfo amInfo)
        {
            var mh = new MaterialHeatTransferIsotropic();
            // Post-increment: the material takes the current lastMaterialId and the shared counter
            // moves on for the next call.
            mh.ID = lastMaterialId++;
            mh.K = material.Item1.ThermalConductivity;
            mh.Rho = material.Item1.UnitMass;
            analysisModel.MaterialsHeatTransferIsotropic.Add(mh);


            // These 1s never survive, because the out parameters are always assigned; a material
            // with no curve gets diagram ID 0.
            int idHcpT = 1;
            int idHcKt = 1;
            AddMaterialsDiagramKtAndCpt(analysisModel, material, amInfo, out idHcKt, out idHcpT);


            // The temperature dependence shares the material's ID and points at its two diagrams.
            var temDep = new MaterialThermalTemperatureDependence();
            temDep.ID = mh.ID;
            temDep.CptId = idHcpT;
            temDep.KtId = idHcKt;
            analysisModel.MaterialsThermalTemperatureDependence.Add(temDep);

            return mh.ID;
        }

        /// <summary>
        /// New diagram IDs follow the largest existing one, Kt first then cpT: a maximum of 4 gives
        /// 5 and 6, an empty list gives 1 and 2.
        /// </summary>
        private void AddMaterialsDiagramKtAndCpt(AnalysisModelK2 analysisModel, Tuple<IMaterial, IComponentThermalDataItem, IList<object>> material, AnalysisModelTAInfo amInfo, out int ktid, out int cptid)
        {
            int metDiagramId = 0;
            if (analysisModel.MaterialsDiagram.Any())
                metDiagramId = analysisModel.MaterialsDiagram.Max(md => md.ID);

            ktid = 0;
            cptid = 0;
            GALVENO.Geometry2D.IPolygon2D Kt = null;
            GALVENO.Geometry2D.IPolygon2D cpT = null;

            if (material.Item1 is GALVENO.StructModel.Libraries.Material.IMatConcrete)
            {
                var cMat = material.Item1 as GALVENO.StructModel.Libraries.Material.IMatConcrete;

                // Concrete without thermal data uses the flag true and moisture 0; the flag is
                // true only for ThermalConductivityLimit.Lower, and moisture is clamped to
                // 0..0.03, so 0.05 becomes 0.03.
                bool relativeHumidityUnder70 = true;
                double moistureContent = 0;
                if (material.Item2 != null)
                {
                    relativeHumidityUnder70 = material.Item2.ThermalConductivityLimit == ThermalConductivityLimit.Lower;
                    moistureContent = material.Item2.MoistureContent;
                    moistureContent = Math.Max(0, Math.Min(0.03, moistureContent));
                }
                Kt = cMat.GetThermalConductivityCurvature(relativeHumidityUnder70);
                cpT = cMat.GetThermalSpecificHeatCurvature(moistureContent);
            }

            // The checks are separate ifs, so a material matching several interfaces keeps the
            // curves of the last match; a material matching none gets no curve and both IDs stay
            // 0.
            if (material.Item1 is GALVENO.StructModel.Libraries.Material.IMatReinforcement)
            {
                var cMat = material.Item1 as GALVENO.StructModel.Libraries.Material.IMatReinforcement;

                Kt = cMat.GetThermalConductivityCurvature();
                cpT = cMat.GetThermalSpecificHeatCurvature();
            }

            if (material.Item1 is IMatSteel)
            {
                var cMat = material.Item1 as IMatSteel;

                Kt = cMat.GetThermalConductivityCurvature();
                cpT = cMat.GetThermalSpecificHeatCurvature();
            }

            MaterialDiagram matDiagram = null;
            if (Kt is not null)
            {
                // Each curve is copied into its own diagram, which is registered both in the model
                // and in amInfo.MaterialDiagrams.
                matDiagram = new MaterialDiagram();
                matDiagram.ID = ++metDiagramId;
                foreach (System.Windows.Point point in Kt)
                {
                    matDiagram.Values.Add(point);
                }

                analysisModel.MaterialsDiagram.Add(matDiagram);
                ktid = matDiagram.ID;
                amInfo.MaterialDiagrams.Add(matDiagram);
            }
            if (cpT is not null)
            {
                matDiagram = new MaterialDiagram();
                matDiagram.ID = ++metDiagramId;
                foreach (System.Windows.Point point in cpT)
                {
                    matDiagram.Values.Add(point);
                }

                analysisModel.MaterialsDiagram.Add(matDiagram);
                cptid = matDiagram.ID;
                amInfo.MaterialDiagrams.Add(matDiagram);
            }
        }


        /// <summary>
        /// Adds the load's curve as a diagram and reports its lowest Y as minTemp and the X span as
        /// deltaTime; points (0,20), (600,300), (3600,900) give 20 and 3600.
        /// </summary>
        private int AddTemperatureLoadCurve(AnalysisModelK2 analysisModel, ITemperatureLoadOnLine temperatureLoad, out double minTemp, out double deltaTime)
        {
            minTemp = 0;
            deltaTime = 0;

            int metDiagramId = 0;
            if (analysisModel.MaterialsDiagram.Any())
                metDiagramId = analysisModel.MaterialsDiagram.Max(md => md.ID);

            // create temperature curve for the temperature load
            var mTl = new MaterialDiagram();
            mTl.ID = ++metDiagramId;
            foreach (System.Windows.Point point in temperatureLoad.TemperatureCurve)
            {
                mTl.Values.Add(point);
            }

            // An empty curve is still added as an empty diagram and both outputs stay 0; deltaTime
            // uses the first and last points in their stored order, not the smallest and largest
            // X.
            if (mTl.Values.Any())
            {
                minTemp = mTl.Values.Min(val => val.Y);
                deltaTime = mTl.Values.Last().X - mTl.Values.First().X;
            }

            analysisModel.MaterialsDiagram.Add(mTl);
            return mTl.ID;
        }

        /// <summary>
        /// Adds one boundary convection/radiation type with cross-section area fixed at 1; the ID
        /// is pre-incremented from the caller's counter, which ends equal to the new ID.
        /// </summary>
        private int AddPConb1Element(AnalysisModelK2 analysisModel, int genv, ITemperatureLoadOnLine temepratureLoad, ref int idProperties)
        {
            var pconb1 = new PhysicalType1DLineBoundaryConvectionRadiation();
            pconb1.AreaCrosssection = 1;
            pconb1.Alpha = temepratureLoad.ConvectionCoefficient;
            pconb1.Beta = temepratureLoad.RadiationCoefficient;
            pconb1.Genv = genv;
            pconb1.ID = ++idProperties;
            analysisModel.PhysicalTypes1D.Add(pconb1);

            return pconb1.ID;
        }


        /// <summary>
        /// Adds one rod per node pair, Item1 as begin and Item2 as end, all using the given
        /// physical type; IDs continue from the caller's idElement.
        /// </summary>
        private void AddCRodElements(AnalysisModelK2 analysisModel, int pconb1Id, IList<Tuple<int, int>> gg, ref int idElement)
        {
            foreach (var gi in gg)
            {
                // create rod element
                var elRod = new FemElement1D(FemElement1DType.Rod)
                {
                    IdPhysicalType1D = pconb1Id,
                    IdBeginNode = gi.Item1,
                    IdEndNode = gi.Item2
                };
                elRod.ID = ++idElement;
                analysisModel.FemElements1D.Add(elRod);
            }
        }

        /// <summary>
        /// Attaches the load's temperature curve to grid genv in the given load case and passes out
        /// its lowest temperature and time span.
        /// </summary>
        private void AddTLoad1(AnalysisModelK2 analysisModel, int loadCaseID, int genv, ITemperatureLoadOnLine temperatureLoad, out double minTemp, out double deltaTime)
        {
            minTemp = 0;
            deltaTime = 0;

            // If no case has this ID a new one with that ID is added.
            ISolverLoadCase loadCase = analysisModel.LoadCases.FirstOrDefault(lcx => lcx.ID == loadCaseID);
            if (loadCase is null)
            {
                loadCase = new SolverLoadCase() { ID = loadCaseID };
                analysisModel.LoadCases.Add(loadCase);
            }

            // Each call adds a new curve diagram, even when the same load is used again.
            var tload1 = new Tload1();
            tload1.GridId = genv;
            tload1.TId = AddTemperatureLoadCurve(analysisModel, temperatureLoad, out minTemp, out deltaTime);
            loadCase.LoadTemperatureTime.Add(tload1);
        }

        /// <summary>
        /// Replaces any earlier TempD, so the model holds a single initial temperature.
        /// </summary>
        private void AddTempD(AnalysisModelK2 analysisModel, double minTemp)
        {
            var tempD = new TempD();
            tempD.Temperature = minTemp;
            analysisModel.TempD = tempD;
        }

        /// <summary>
        /// Replaces any earlier TsTepn5; with NumberOfStep 0 and a positive deltaTime the division
        /// gives infinity, so MaxIntervalTime becomes the step.
        /// </summary>
        private void AddTsTepn5(AnalysisModelK2 analysisModel, IAnalysisModelSetupTA setupTA, double deltaTime)
        {
            var tstepn5 = new TsTepn5();
            tstepn5.Tend = deltaTime;
            // The step is the total time split into NumberOfStep steps, but never more than
            // MaxIntervalTime; 3600 over 60 steps with 30 gives 30.
            tstepn5.Tso = Math.Min(deltaTime / setupTA.NumberOfStep, setupTA.MaxIntervalTime);
            analysisModel.TsTepn5 = tstepn5;
        }
    }
}
