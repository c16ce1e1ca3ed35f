/*
 * Builds a fibre-style 1D physical type for the analysis model from a plain or reinforced
 * cross-section at a given construction phase. Concrete components come from a 2D mesh of the
 * section. Depending on the mesh type, there is either one component per mesh node and section
 * component, or one per mesh element at its centroid. Reinforcement bars and tendon points are
 * then added as steel components on new node ids numbered above the highest mesh node id. Bar
 * areas are subtracted from the surrounding concrete, and any negative concrete area is pushed
 * onto neighbouring components until none remain. A second, obsolete method finds where tendons
 * cross an element's section and returns those points in local section coordinates with an
 * averaged transfer strain.
 */
using GALVENO;
using AnalysisModel;
using AnalysisModelCreator.Ltb;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.BasicTypes;
using GALVENO.DataModel;
using CI.Extension;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Mathematics;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Prestress;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using static AnalysisModel.PhysicalType1DComp;

namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Returns the new physical type after giving it the next free ID and appending it to
        /// analysisModel.PhysicalTypes1D. anyReinforcement is set true when at least one included
        /// bar was not found inside any concrete component, so its area was never subtracted from
        /// the concrete.
        /// </summary>
        private PhysicalType1DGeneral FillPhysicalType1DComp1(AnalysisModel.AnalysisModelK2 analysisModel, object cssObj, int phase, ICrossSection masterCss, IAnalysisModelSetupNLA setupNLA,
            MaterialsWrapper materials, IConcreteSettings concreteSettings, SyneLin.WsLibCssService.CodeType codeType, bool includeShearAndTorsion,
            double strutAngle, GALVENO.Geometry3D.Vector3D eccentricity,
            IDictionary<IReinforcedSection, IDictionary<int, double>> mapLongReinfSection,
            bool withoutDescendingBranch,
            ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter,
            bool calculateWithTensionStiffening, IDictionary<int, ShrinkageCalculationData> shrinkageData,
            IList<PreTendonPoint> preTendonPoints, out bool anyReinforcement)
        {
            // beta is only passed on to the creep post-processing material diagram call for bars
            // when tension stiffening is on.
            double beta = setupNLA.CreepBeta;

            // The new ID is one above the largest existing ID, or 1 for an empty list. For
            // example, existing IDs 1 and 4 give 5.
            int id = 1;
            if (analysisModel.PhysicalTypes1D.Count > 0)
            {
                id = analysisModel.PhysicalTypes1D.Max(it => it.ID);
                ++id;
            }



            IReinforcedSection rsSection = null;

            // cssObj must be an ICrossSection or an IReinforcedSection. Material ids are later
            // looked up on masterCss using the index of the component within css, so masterCss
            // falls back to css itself when none is given.
            var css = cssObj as ICrossSection;
            if (css != null)
            {
                if (masterCss == null)
                {
                    masterCss = css;
                }
            }
            else if (cssObj is IReinforcedSection)
            {
                rsSection = cssObj as IReinforcedSection;
                css = rsSection.CrossSection;
                if (masterCss == null)
                {
                    masterCss = css;
                }
            }
            else
            {
                // Any other object type stops the build here.
                throw new NotImplementedException("Unexpected cross-section type");
            }

            // phyComps holds only concrete components and shrinks during the negative-area pass.
            // compForNode maps a mesh node id to every concrete component that uses that node, and
            // both bar placement and area redistribution rely on it.
            var phyComps = new List<Physical1DComp>();
            IDictionary<int, IList<Physical1DComp>> compForNode = new Dictionary<int, IList<Physical1DComp>>();

            var physical = new PhysicalType1DComp();
            physical.MeshType = setupNLA.TypeOfMesh;
            var allCompOnPhases = new List<int>();

            if (css != null)
            {
                // These gross properties are kept only if meshing gives no characteristics. The
                // axes are mapped as It to Ixx, Ix to Iyy and Iy to Izz.
                var props = css.CssCharact;
                physical.AreaCrosssection = props.A;
                physical.Ixx = props.It;
                physical.Iyy = props.Ix;
                physical.Izz = props.Iy;

                var composition = css.Components.Items[0];
                int matId = 0;


                // The type-level material is the one of component 0 of masterCss.
                physical.IdMaterial = materials.GetComponentMaterialIdAM(masterCss, 0);

                // Collects ids of components active at or before this phase. Bars owned by a later
                // component are skipped below.
                for (int i = 0; i < css.Components.Items.Count; i++)
                {
                    ICssComponent comp = css.Components.Items[i];
                    if (comp.Phase <= phase)
                    {
                        allCompOnPhases.Add(comp.Id);
                    }
                }


                ICssCharacteristics charact;
                // The mesh is built for the requested phase and may be null, in which case no
                // concrete components are created.
                var mesh = CreateMeshCss(css, setupNLA, out charact, phase);

                if (mesh?.Elements2D != null)
                {
                    if (charact != null)
                    {
                        physical.AreaCrosssection = charact.A;
                        physical.Ixx = charact.It;
                        physical.Iyy = charact.Ix;
                        physical.Izz = charact.Iy;
                    }

                    // Mesh nodes are shifted in place by the eccentricity, so every point stored
                    // below is already in the eccentric position. Bars and tendons get the same
                    // shift.
                    foreach (var p in mesh.Nodes)
                    {
                        p.X += eccentricity.DirectionY;
                        p.Y += eccentricity.DirectionZ;
                    }
                    // With MeshType.One, each node carries the lumped area of the elements around
                    // it, split per section component.
                    if (setupNLA.TypeOfMesh == MeshType.One)
                    {
                        foreach (var pnt in mesh.Nodes)
                        {
                            physical.MeshNodes.Add((pnt as IModelItem).Id, new Point(pnt.X, pnt.Y));
                        }

                        // iterate over all mesh elements, clusterize them by reinf id and material
                        IDictionary<int /*node id*/, IDictionary<int /*reinfid*/,
                            Tuple<ICssComponent, int /*matId*/, double /*tempvalue*/, IList<Tuple<IFemElement2D, double>>>>>
                            clusters = new Dictionary<int, IDictionary<int, Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>>>();

                        // The region is matched to a component by reference equality of its
                        // geometry. If nothing matches, component index 0 and id 0 are used.
                        foreach (var regElm in mesh.Elements2D)
                        {
                            IRegion2D region = regElm.Key;
                            ICssComponent css1 = null;
                            int i = 0;
                            int reinfId = 0;
                            for (int j = 0; j < css.Components.Items.Count; j++)
                            {
                                if (css.Components.Items[j].Geometry == region)
                                {
                                    css1 = css.Components.Items[j];
                                    i = j;
                                    reinfId = css1.Id;
                                    break;
                                }
                            }


                            // tempValue stays 0 and ends up as the component Temperature.
                            double tempValue = 0d;

                            matId = materials.GetComponentMaterialIdAM(masterCss, i);
                            foreach (var elm in regElm.Value)
                            {
                                physical.MeshElements.Add(elm.Nodes.ToList());

                                var area = mesh.GetArea(elm);


                                // Each element is registered under each of its nodes, keyed first
                                // by node and then by component id. A node on the border of two
                                // components therefore yields two separate concrete components.
                                foreach (int node in elm.Nodes)
                                {
                                    IDictionary<int, Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>> clusterMat;
                                    if (!clusters.TryGetValue(node, out clusterMat))
                                    {
                                        clusterMat = new Dictionary<int, Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>>>();
                                        clusters.Add(node, clusterMat);
                                    }
                                    Tuple<ICssComponent, int, double, IList<Tuple<IFemElement2D, double>>> cluster;
                                    if (!clusterMat.TryGetValue(reinfId, out cluster))
                                    {
                                        IList<Tuple<IFemElement2D, double>> list = new List<Tuple<IFemElement2D, double>>();
                                        cluster = Tuple.Create(css1, matId, tempValue, list);
                                        clusterMat.Add(reinfId, cluster);
                                    }
                                    cluster.Item4.Add(Tuple.Create(elm, area));

                                }
                            }
                        }

                        // Each cluster becomes one concrete component located at its node, with
                        // area equal to a third of each listed element's area. For example, a node
                        // in two elements of 0.03 and 0.06 gets 0.01 + 0.02 = 0.03. Its node list
                        // holds only that node.
                        foreach (var clusterMat in clusters)
                        {
                            foreach (var cluster in clusterMat.Value)
                            {
                                var pnt = physical.MeshNodes[clusterMat.Key];
                                double area = cluster.Value.Item4.Sum(it => it.Item2 / 3);

                                Physical1DComp comp = new Physical1DComp(pnt,
                                    area, cluster.Value.Item2, Physical1DCompType.Concrete, cluster.Key, new[] { clusterMat.Key }.ToList());
                                physical.Components.Add(comp);

                                comp.Temperature = cluster.Value.Item3;
                                comp.InitialStrain = 0;

                                ShrinkageCalculationData data;
                                // Shrinkage is looked up by section component id and stored as a
                                // negative initial strain. For example, a value of 0.0003 gives
                                // -0.0003.
                                if (shrinkageData.TryGetValue(cluster.Key, out data))
                                {
                                    comp.InitialStrain = -data.Value;
                                }

                                phyComps.Add(comp);

                                IList<Physical1DComp> pc;
                                if (!compForNode.TryGetValue(clusterMat.Key, out pc))
                                {
                                    pc = new List<Physical1DComp>();
                                    compForNode.Add(clusterMat.Key, pc);
                                }
                                pc.Add(comp);
                            }
                        }
                    }
                    else
                    {
                        // In the other mesh mode, each element becomes one component at its centre
                        // of gravity with the element's full area and node list. It is registered
                        // under each of its nodes.
                        foreach (var pnt in mesh.Nodes)
                        {
                            physical.MeshNodes.Add((pnt as IModelItem).Id, new Point(pnt.X, pnt.Y));
                        }

                        foreach (var regElm in mesh.Elements2D)
                        {
                            IRegion2D region = regElm.Key;
                            ICssComponent css1 = null;
                            int i = 0;
                            for (int j = 0; j < css.Components.Items.Count; j++)
                            {
                                if (css.Components.Items[j].Geometry == region)
                                {
                                    css1 = css.Components.Items[j];
                                    i = j;
                                    break;
                                }
                            }

                            matId = materials.GetComponentMaterialIdAM(masterCss, i);
                            foreach (var elm in regElm.Value)
                            {
                                var np = elm.Nodes.ToList();
                                physical.MeshElements.Add(np);

                                var pnt = mesh.GetCentreOfGravity(elm);
                                Physical1DComp comp = new Physical1DComp(pnt,
                                    elm.Area, matId, Physical1DCompType.Concrete, css1.Id, np);
                                comp.InitialStrain = 0;

                                ShrinkageCalculationData data;
                                if (shrinkageData.TryGetValue(css1.Id, out data))
                                {
                                    comp.InitialStrain = -data.Value;
                                }

                                physical.Components.Add(comp);
                                phyComps.Add(comp);
                                foreach (int node in np)
                                {
                                    IList<Physical1DComp> pc;
                                    if (!compForNode.TryGetValue(node, out pc))
                                    {
                                        pc = new List<Physical1DComp>();
                                        compForNode.Add(node, pc);
                                    }
                                    pc.Add(comp);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a cross-section, all four section properties are 0.1 and no concrete
                // components exist.
                physical.AreaCrosssection = 0.1;
                physical.Ixx = 0.1;
                physical.Iyy = 0.1;
                physical.Izz = 0.1;
            }


            IList<Physical1DComp> reinfComps = new List<Physical1DComp>();

            if (rsSection != null)
            {
                // Steel nodes continue numbering after the highest mesh node id so they never
                // collide with mesh nodes.
                int lastNode = 0;
                if (physical.MeshNodes.Count > 0)
                {
                    lastNode = physical.MeshNodes.Keys.Max();
                }

                IList<IReinfBarBase> torsionBars = null;
                if (includeShearAndTorsion == true)
                {
                    // The torsion helper is loaded by reflection from a library beside the
                    // executing assembly. If the file, the type or the method is absent, or the
                    // call returns no data, torsion is skipped and the formulation stays as set
                    // later.
                    string concalcpath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "CI.ConcCalculationsEc2.dll");
                    Type helper = File.Exists(concalcpath) ? Assembly.LoadFrom(concalcpath).GetType("CI.Services.Concrete.ServicePoint.Calculations.Ec2.TorsionHelper") : null;
                    var getCompTorsion = helper?.GetMethod("GetTorsionData", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
                    if (getCompTorsion != null)
                    {
                        var torsionDta = getCompTorsion.Invoke(null, new object[] { rsSection }) as TorsionData;
                        if (torsionDta != null)
                        {
                            physical.TypeOfFormulation = FormulationType.Torsion;
                            torsionBars = torsionDta.TorsionBars.ToList();
                            // Equivalent radius is 2·Ak/Uk, or 0 when Uk is zero. For example, Ak
                            // = 0.09 and Uk = 1.2 give 0.15.
                            physical.RadiusOfEquivalentCss = torsionDta.Uk.IsZero() ? 0 : (2 * torsionDta.Ak / torsionDta.Uk);

                            // strutAngle is converted to degrees, clamped to the range 21.8 to 45,
                            // and its tangent is stored. For example, 0.3 rad is about 17.2°,
                            // which clamps to 21.8° and gives a tangent of about 0.4.
                            var cotValue = Conversions.RadiansToDegrees(strutAngle);
                            cotValue = Math.Min(Math.Max(cotValue, 21.8), 45);
                            physical.ShearAngleTan = Math.Tan(cotValue.DegreesToRadians());
                        }
                    }
                }
                IDictionary<int, double> mapEffectiveReinforcementRatio = null;
                if (calculateWithTensionStiffening == true)
                {
                    // Computed only when tension stiffening is on. Otherwise the map stays null
                    // and the per-bar material creation below is not reached.
                    mapEffectiveReinforcementRatio = GetEffectiveReinforcementRatioForBars(materials, rsSection, 15, mapLongReinfSection);
                }

                bool anyTorsionBars = false;
                foreach (var group in rsSection.LongReinf.Groups)
                {
                    foreach (var bar in group.Bars)
                    {
                        int matId = 0;

                        // A bar is included when it has no owner component or its owner is active
                        // in this phase.
                        if (bar.OwnerCompId == null || allCompOnPhases.Contains((int)bar.OwnerCompId))
                        {
                            matId = 0;

                            int strainAtPeakStress = 0;
                            Tuple<int, int> newMapMatId = null;

                            matId = materials.GetMaterialIdAM(bar.Material);
                            // A non-linear material with this ID must already exist in
                            // MaterialsNel. Its TID is what is passed on as strainAtPeakStress.
                            strainAtPeakStress = analysisModel.MaterialsNel.FirstOrDefault(it => it.ID == matId).TID;

                            if (calculateWithTensionStiffening == true)
                            {
                                // create new reinforcement NLA material definition
                                CreateNewReinforcementNLAMaterial(bar, mapEffectiveReinforcementRatio, materials, out newMapMatId);
                                // With tension stiffening, each bar gets its own new material, and
                                // its id replaces the base material id for the calls below.
                                matId = newMapMatId.Item2;
                            }

                            if (calculateWithTensionStiffening == true)
                            {
                                // These material additions run once per included bar, using the
                                // replaced material id.
                                AddMaterialIsoPostFromMapMatAM(analysisModel, materials);
                                AddMaterialsDiagramCreepPostProcessing(analysisModel, setupNLA, materials, matId, strainAtPeakStress, beta, concreteSettings, codeType,
                                        withoutDescendingBranch, rsSection, bar, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);
                            }

                            // Each bar gets a fresh node at its centre point, shifted by the same
                            // eccentricity as the mesh.
                            int nodeId = ++lastNode;
                            var point = new System.Windows.Point(bar.CentrePoint.X + eccentricity.DirectionY, bar.CentrePoint.Y + eccentricity.DirectionZ);
                            physical.MeshNodes.Add(nodeId, point);
                            List<int> nodes = new List<int>();
                            nodes.Add(nodeId);
                            Physical1DComp comp = new Physical1DComp(point,
                                bar.As, matId, Physical1DCompType.Steel, bar.Id, nodes);


                            // With shear and torsion, every bar interacts at the moment centre.
                            // Bars listed by the torsion helper also get the Torsion flag.
                            if (includeShearAndTorsion == true)
                            {
                                comp.TypeOfInteraction = InteractionType.MomentCenter;
                                if (torsionBars != null && torsionBars.Contains(bar))
                                {
                                    anyTorsionBars = true;
                                    comp.TypeOfInteraction |= InteractionType.Torsion;
                                }
                            }

                            physical.Components.Add(comp);
                            reinfComps.Add(comp);
                        }
                    }
                }
                // Torsion formulation is kept only when at least one included bar is a torsion
                // bar.
                if (!anyTorsionBars)
                {
                    physical.TypeOfFormulation = FormulationType.Moment;
                }
            }
            else
            {
                physical.TypeOfFormulation = FormulationType.Moment;
            }




            // pre-tendon
            {
                // Tendon nodes are numbered after the highest node id, which now includes the bar
                // nodes.
                var lastNode = 0;
                if (physical.MeshNodes.Count > 0)
                {
                    lastNode = physical.MeshNodes.Keys.Max();
                }

                foreach (PreTendonPoint preTenPnt in preTendonPoints)
                {
                    int matId = materials.GetMaterialIdAM(preTenPnt.Tendon.Material);
                    var strainAtPeakStress = analysisModel.MaterialsNel.FirstOrDefault(it => it.ID == matId).TID;

                    int nodeId = ++lastNode;
                    var point = new System.Windows.Point(preTenPnt.TenPoint.X + eccentricity.DirectionY, preTenPnt.TenPoint.Y + eccentricity.DirectionZ);
                    physical.MeshNodes.Add(nodeId, point);
                    List<int> nodesOnComp = new List<int>();
                    nodesOnComp.Add(nodeId);
                    // Tendon components carry their own initial strain. They are not added to
                    // reinfComps, so their area is not removed from the concrete.
                    Physical1DComp comp = new Physical1DComp(point, preTenPnt.Tendon.Area, matId, Physical1DCompType.Steel, preTenPnt.Tendon.Id + 100000, nodesOnComp);
                    comp.InitialStrain = preTenPnt.InitialStrain;
                    physical.Components.Add(comp);
                }
            }



            // iterate over concrete components with reinforcement and decrease the area
            foreach (var concreteComp in phyComps)
            {
                // monitor the mesh from reinforcement points to concrete components
                Region2D region = new Region2D();

                IList<Point> points = new List<Point>();
                // The concrete component's node points form the polygon used to test which
                // still-unplaced bars lie inside it, with a tolerance of 1e-6.
                foreach (int nodeId in concreteComp.NodeIds)
                {
                    points.Add(physical.MeshNodes[nodeId]);
                }

                PointInsideRegion2D comparer = new PointInsideRegion2D(points);

                foreach (var reinfComp in reinfComps.ToList())
                {
                    Point pt = reinfComp.CentreOfGravity;

                    if (comparer.IsInside(ref pt, 1e-6))
                    {
                        bool insOnNode = false;
                        foreach (int nodeId in concreteComp.NodeIds)
                        {
                            // When the bar sits on a node of this component, its area is split
                            // among all concrete components at that node. Each share is in
                            // proportion to the component's corner angle there, measured between
                            // the edges to its previous and next node. For example, four corners
                            // of 90° each take a quarter of the area each.
                            if ((physical.MeshNodes[nodeId] - pt).Length.IsZero(1e-6))
                            {
                                List<double> angles = new List<double>();
                                var compsOnNode = compForNode[nodeId];
                                foreach (var comp in compsOnNode)
                                {
                                    int index = comp.NodeIds.IndexOf(nodeId);
                                    int lastPos = index - 1;
                                    if (lastPos < 0)
                                    {
                                        lastPos = comp.NodeIds.Count - 1;
                                    }
                                    int nextPos = index + 1;
                                    if (nextPos >= comp.NodeIds.Count)
                                    {
                                        nextPos = 0;
                                    }
                                    System.Windows.Vector vector2DLast = physical.MeshNodes[comp.NodeIds[lastPos]] - physical.MeshNodes[comp.NodeIds[index]];
                                    System.Windows.Vector vector2DNext = physical.MeshNodes[comp.NodeIds[nextPos]] - physical.MeshNodes[comp.NodeIds[index]];
                                    double angle = Math.Abs(System.Windows.Vector.AngleBetween(vector2DLast, vector2DNext));
                                    angles.Add(angle);
                                }

                                double sum = angles.Sum();
                                for (var index = 0; index < compsOnNode.Count; index++)
                                {
                                    var comp = compsOnNode[index];
                                    comp.Area -= reinfComp.Area * (angles[index] / sum);
                                }
                                insOnNode = true;
                                break;
                            }
                        }

                        if (insOnNode == false)
                        {
                            List<Tuple<Point, System.Windows.Vector, int, int>> edges = new List<Tuple<Point, System.Windows.Vector, int, int>>();
                            // Edges run around the node list and close from the last node back to
                            // the first.
                            for (int i = 0; i < concreteComp.NodeIds.Count; i++)
                            {
                                int nodeFrom = concreteComp.NodeIds[i];
                                int nodeTo = concreteComp.NodeIds[(i == (concreteComp.NodeIds.Count - 1)) ? 0 : (i + 1)];
                                Point pntFrom = physical.MeshNodes[nodeFrom];
                                System.Windows.Vector edgeVec = physical.MeshNodes[nodeTo] - pntFrom;
                                edges.Add(new Tuple<Point, System.Windows.Vector, int, int>(pntFrom, edgeVec, nodeFrom, nodeTo));
                            }

                            // r is the radius of a circle with the bar's area. For example, an
                            // area of 3.14e-4 gives a diameter of 0.02 and r = 0.01.
                            double r = Math.Sqrt((reinfComp.Area * 4) / Math.PI) / 2;

                            //CentreOfGravity needs not be whole bar
                            IList<Tuple<double /*distribution between components*/, Physical1DComp>> distribComp = new List<Tuple<double, Physical1DComp>>();
                            foreach (var edge in edges)
                            {
                                var from = edge.Item1;
                                var edgeVec = edge.Item2;
                                // Every edge closer to the bar than r gives a weight of sin(1 −
                                // dis/r)·0.5 to the other component sharing that edge. For
                                // example, dis = 0.5r gives about 0.24 per edge, so two such edges
                                // leave about 0.52 for this component.
                                double dis = GeomTools2D.LineToPointDistance(ref from, ref edgeVec, ref pt);
                                if (dis.IsLesser(r, 1e-6))
                                {
                                    double distr = Math.Sin((1 - dis / r)) * 0.5;
                                    // The neighbour is another component listed at the edge's
                                    // start node that contains both edge nodes. An edge on the
                                    // outer boundary has none and gives no share.
                                    var neighbour = compForNode[edge.Item3].FirstOrDefault(c => c.NodeIds.Contains(edge.Item4) && c.NodeIds.Contains(edge.Item3) && c != concreteComp);
                                    if (neighbour != null)
                                    {
                                        distribComp.Add(new Tuple<double, Physical1DComp>(distr, neighbour));
                                    }
                                }
                            }
                            if (distribComp.Count > 0)
                            {
                                var sum = distribComp.Sum(wf => wf.Item1);
                                // The remaining weight 1 − sum stays with the component that
                                // contains the bar, so the weights add up to 1.
                                distribComp.Add(new Tuple<double, Physical1DComp>(1 - sum, concreteComp));
                                for (var index = 0; index < distribComp.Count; index++)
                                {
                                    distribComp[index].Item2.Area -= reinfComp.Area * distribComp[index].Item1;
                                }
                                insOnNode = true;
                            }

                        }

                        // If the bar is neither on a node nor close to a shared edge, its full
                        // area comes off the containing component.
                        if (insOnNode == false)
                        {
                            concreteComp.Area -= reinfComp.Area;
                            insOnNode = true;
                        }

                        // Each bar is placed at most once. Bars never found inside any component
                        // stay in the list and drive anyReinforcement.
                        reinfComps.Remove(reinfComp);
                    }
                }

                // The scan stops early once every bar has been placed.
                if (reinfComps.Count == 0)
                {
                    break;
                }
            }

            anyReinforcement = reinfComps.Count != 0;

            // reduced components for protruding to zero area
            while (true)
            {
                // This selects any component whose area is below zero. The loop repeats because
                // moving a negative area onto neighbours can drive one of them below zero in turn.
                var toMove = phyComps.Where(c => c.Area < 0).ToList();
                if (toMove.Count == 0) break;

                foreach (var comp in toMove)
                {
                    // fc collects the distinct other components still in phyComps that share at
                    // least one node with comp.
                    IList<Physical1DComp> fc = null;
                    foreach (int nodeId in comp.NodeIds)
                    {
                        List<Physical1DComp> newFC = compForNode[nodeId].ToList();
                        if (fc == null)
                        {
                            fc = newFC.Where(c => c != comp && phyComps.Contains(c)).ToList();
                        }
                        else
                        {
                            foreach (Physical1DComp c in newFC.ToList())
                            {
                                if (c != comp && phyComps.Contains(c) && !fc.Contains(c))
                                {
                                    fc.Add(c);
                                }
                            }
                        }
                    }
                    // Components appear in fc only once each, so count is the number of distinct
                    // receivers. The area of comp is then spread equally over them and comp is
                    // removed. Neither comp itself nor components already removed are among them.
                    int count = fc.Count;
                    foreach (var c in fc.ToList())
                    {
                        // For example, an area of -0.002 spread over four neighbours lowers each
                        // by 0.0005. With no neighbours, the negative area is simply dropped when
                        // comp is set to zero.
                        c.Area += comp.Area / count;
                    }
                    comp.Area = 0;
                    phyComps.Remove(comp);
                }
            }

            // The ID computed at the start is assigned only now, just before the type is added to
            // the model.
            physical.ID = id;
            analysisModel.PhysicalTypes1D.Add(physical);
            return physical;
        }





        /// <summary>
        /// For each tendon, finds the nearest intersection of its final geometry with the section
        /// plane at relPos. It returns the crossing point in the element's local Y and Z, the local
        /// offset, the local axes, and an initial strain from the transfer losses at that position
        /// along the tendon. Tendons with no intersection are left out.
        /// </summary>
        [Obsolete]
        private IList<PreTendonPoint> GetPreTendonPointsSection(IElement1D element, double relPos, IList<Tuple<ITendon, ITendonResult>> preTendons)
        {
            List<PreTendonPoint> pndModels = new List<PreTendonPoint>();
            IMatrix44 m44 = element.GetLcsOnPosition(relPos);
            IPoint3D pivot = null;
            GeomOperation.GetPointOnSegment(element.LineSegment, relPos, ref pivot);
            // The local x direction, transformed to global coordinates, is the direction passed to
            // the plane intersection.
            Vector3D yAxis = new Vector3D(1, 0, 0);
            yAxis = m44.TransformToGCS(yAxis);

            foreach (var pnd in preTendons)
            {
                PlaneIntersectionOperation.PlaneIntersection pi = null;

                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(pnd.Item1.Geometry.FinalGeometry, yAxis, pivot, ref pi))
                {
                    IPoint3D intersectionPnt = pi.Intersection;

                    // previousLengts accumulates the full lengths of the segments before the
                    // intersected one plus the part of that segment up to the crossing. For
                    // example, segments of 2.0 and 3.0 with a crossing at 0.4 of the second give
                    // 3.2.
                    double previousLengts = 0;
                    Vector3D tan = new Vector3D();
                    foreach (var l in pnd.Item1.Geometry.FinalGeometry)
                    {
                        var length = GeomOperation.GetLength(l);

                        if (l == pi.Geometry)
                        {
                            previousLengts += length * pi.RelativePosition;
                            GeomOperation.GetTangent(l, pi.RelativePosition, ref tan);

                            // The crossing point's offset from the pivot is expressed in the local
                            // system. Its Y and Z become the point within the section.
                            var pvtGcs = GeomOperation.Subtract(intersectionPnt, pivot);
                            var pvtLcs = m44.TransformToLCS(pvtGcs);

                            var tendonPosInfo = pnd.Item2.GetLossesByTendonPosition(previousLengts);

                            // For adding pre-tendons to structure we use averaged shrinkage in section, that is corrected in calculation of activated moment.
                            double strain = 0;
                            // The strain is the negated mean of the transfer strains. For example,
                            // 0.004 and 0.006 give -0.005, a single entry is just negated, and a
                            // null or empty result leaves 0.
                            if (tendonPosInfo != null && tendonPosInfo.Length > 0)
                            {
                                if (tendonPosInfo.Length > 1)
                                {
                                    strain = 0;
                                    foreach (var t in tendonPosInfo)
                                    {
                                        strain -= t.EpsilonTransfer;
                                    }
                                    strain = strain / (double)tendonPosInfo.Length;
                                }
                                else
                                {
                                    strain = -tendonPosInfo[0].EpsilonTransfer;
                                }

                            }


                            PreTendonPoint pd = new PreTendonPoint()
                            {
                                Tendon = pnd.Item1,
                                TenPoint = new System.Windows.Point(pvtLcs.DirectionY, pvtLcs.DirectionZ),
                                LocalEcc = pvtLcs,
                                Lcs = new CoordSystemByVector(m44.AxisX, m44.AxisY, m44.AxisZ),
                                InitialStrain = strain

                            };

                            pndModels.Add(pd);
                            // Only the first segment matching the intersection is used per tendon.
                            break;
                        }
                        previousLengts += length;
                    }
                }
            }
            return pndModels;
        }
    }
}
