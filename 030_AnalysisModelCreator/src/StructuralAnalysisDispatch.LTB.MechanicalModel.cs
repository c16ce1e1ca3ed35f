/*
 * Builds a one-dimensional finite-element model for an LTB design situation. It first sets up
 * concrete materials that include creep. It then places a node at each axis point and joins
 * consecutive points with generic beam elements, whose physical types are cached and reused.
 * Tendons become truss elements on offset nodes, tied to the axis nodes by Rbe2 links. Supports
 * are then constrained according to the lifting, transport or final-support design data, using
 * Mpcs, Cord2R systems, Spcs and springs. The method shares state across these steps: mapNodes,
 * mapDependentNodes, lstRBES and the running idNode and idFemElem counters. The steps must run in
 * this order because tendon and support handling look up nodes created by the axis loop.
 */
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.Common;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using AnalysisModel;
using GALVENO.StructModel;
using GALVENO.Services;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries;
using AnalysisModelCreator.Ltb;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ReinforcedSection;

namespace AnalysisModelCreator
{
    /// <summary>
    /// Responsible to dispatch model from output to analysis model
    /// </summary>
    public partial class StructuralAnalysisDispatch
    {
        #region LTB

        /// <summary>
        /// mapAxisPoint must hold at least one entry, because its first value is read
        /// unconditionally. mapNodes must not already hold any of the axis positions, because they
        /// are inserted with Add. mapNodes and mapDependentNodes are filled in place, so the caller
        /// sees the new nodes and dependent-node links after the call.
        /// </summary>
        IList<Guid> GenerateMechanicalModel(ILTBDesignSituation ltbDesignSituation, 
                                            IStructuralModel structuralModel, 
                                            AnalysisModelK2 analysisModel, 
                                            IAnalysisModelSetup analysisModelSetup,
                                            IList<IMember1D> members,
                                            IDictionary<IPoint3D, AxisPosition> mapAxisPoint,
                                            IDictionary<ITendon,IList<Tuple<TendonPoint, TendonPoint>>> tendonPoints, 
                                            SupportPosition leftSupport,
                                            SupportPosition rightSupport,
                                            IList<SupportPosition> intermidiateSupports,
                                            IDictionary<int, IList<int>> mapDependentNodes,
                                            IDictionary<IPoint3D, int> mapNodes,
                                            bool addShrinkage)
        {
            HashSet<Guid> memberIds = new HashSet<Guid>();
            var designData = ltbDesignSituation.DesignData;

            // These concrete settings feed both the material creation and every physical type
            // built below, including the strut angle passed to FillPhysicalType1DComp1.
            var settings = CreateConcreteSettings(structuralModel);
           
            var nlaCodeType = SyneLin.WsLibCssService.CodeType.DaVinci;
            // The member on the right of whichever axis point the dictionary enumerates first
            // resolves the design member and the compound check member. The concrete member data
            // read from it is later cast to IConcreteMemberDataEc2 to get relative humidity.
            var memberRigth = mapAxisPoint.First().Value.MemberRight;
            ICompoundCheckMember1D compoundCheckMember1D;
            GALVENO.Common.CheckMember.IDesignMember designMember;
            GALVENO.Services.Common.BeamDecomposition.GetDesignMeberAndDesignGroup(structuralModel, memberRigth, out compoundCheckMember1D, out designMember);
            var msd = compoundCheckMember1D.GetAttribute<IConcreteMemberData>();

           
            // The same wrapper instance is passed twice to the mapper, which GetReinforcedSection
            // then uses to resolve each segment's section.
            var dmWrapper = new GALVENO.Services.Common.DesignMemberWrapper(designMember);

            var mapper = new DesignMemberCheckMemberMapper(structuralModel, dmWrapper, dmWrapper);

            MaterialsWrapper materialsWrapper = new MaterialsWrapper();

            // NaN means no user override of strength. It is forwarded unchanged to
            // CreateMaterialVsCreep, as is the modulus below.
            double conStrength = double.NaN;

            if (designData.UseUsersConcreteStrength)
            {
                conStrength = designData.ConcreteStrengthUserValue;
            }

            double conModulus = double.NaN;

            if (designData.UseUsersConcreteModulus)
            {
                conModulus = designData.ConcreteModulusUserValue;
            }

            var age = ltbDesignSituation.Age;
            // Materials are created for every cross section and every reinforcement material in
            // the model, evaluated at the situation's age, not only for the sections this member
            // uses.
            CreateMaterialVsCreep(materialsWrapper, analysisModelSetup, structuralModel.ContainerStorage.GetContainer<ICrossSection>().GetElements().Values.ToList(), structuralModel.ContainerStorage.GetContainer<IMatReinforcement>().GetElements().Values.ToList(), age, conStrength, conModulus);
            var tendons = tendonPoints.Keys.ToList();
            // Tendon materials go into the same wrapper so that GetMaterialIdAM can later resolve
            // each tendon's material id when its truss physical type is built.
            CreateMaterialTendon(materialsWrapper, tendons);

            AddMaterialsNLAIncludeCreep(analysisModel, materialsWrapper, analysisModelSetup.SetupNLA.CreepBeta, settings, true);

            // This dictionary is passed by ref to every FillPhysicalType1DComp1 call, so
            // tension-stiffening data accumulates across all physical types created here.
            IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTension = new Dictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>>();

            // New node ids continue after the highest existing one, and start at 1 for an empty
            // model. For example, an existing maximum of 12 gives the axis nodes 13, 14 and so on.
            var idNode = analysisModel.Nodes.OfType<Node>().Any() ? analysisModel.Nodes.OfType<Node>().Max(it => it.Id) : 0;
            // This one counter numbers beam elements, Rbe2 links, truss elements and springs
            // alike, so all of them share a single id sequence.
            var idFemElem = GetLastFemId(analysisModel);
            // Sorting by relative position makes neighbouring list entries the ends of one
            // element, so n axis points yield n−1 beam elements.
            List<AxisPosition> axisPoints = mapAxisPoint.Values.OrderBy(it => it.RelPosition).ToList();
            foreach (var axisPoint in axisPoints)
            {
                Node node = new Node(axisPoint.Position.X, axisPoint.Position.Y, axisPoint.Position.Z);
                node.Id = ++idNode;
                analysisModel.Nodes.Add(node);
                // Add throws if two axis points have equal positions under the dictionary's key
                // comparison, so positions must be distinct.
                mapNodes.Add(axisPoint.Position, node.Id);
            }
            
            // The cache uses the key's own comparer, so segments with equal section container,
            // phase, eccentricity and pre-tendon points share one physical type instead of
            // creating duplicates.
            Dictionary<LtbPhysicalTypeKey, PhysicalType1DGeneral> mapPhysType = new Dictionary<LtbPhysicalTypeKey, PhysicalType1DGeneral>(new LtbPhysicalTypeKey.Comparer());
            ICreepAndShrinkageCoeffCalculator creepShrinkCalculator;
            // The calculator is obtained at runtime. An assembly file is loaded from the executing
            // assembly's folder, and the static GetCalculatorObject is invoked with the ECEN code
            // type and the default national annex. Because of the `as` cast, a returned object of
            // another type leaves the variable null.
            var assembly = Assembly.LoadFrom(System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "CI.ConcCalculationsEc2.dll"));
            creepShrinkCalculator = assembly.GetType("CI.Services.Concrete.ServicePoint.Calculations.Ec2.CreepAndShrinkageCoeffCalculatorEc2")
                .GetMethod("GetCalculatorObject", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy)
                .Invoke(null, new object[] { GALVENO.Services.Setup.Concrete.Ec2.EC2CodeType.ECEN, default(NationalAnnexCode) }) as ICreepAndShrinkageCoeffCalculator;

            for (int idx = 0; idx < axisPoints.Count - 1; idx++)
            {
                var point1 = axisPoints[idx];
                var point2 = axisPoints[idx + 1];
                FemElement1D femElement1D = new FemElement1D(AnalysisModel.FemElement1DType.Generic);
                femElement1D.ID = ++idFemElem;

                // Both end nodes are looked up by position among the nodes created by the loop
                // above.
                femElement1D.IdBeginNode = mapNodes[point1.Position];
                femElement1D.IdEndNode = mapNodes[point2.Position];

                // The length is measured between the mapped analysis nodes, which were created
                // from these same axis coordinates.
                femElement1D.Length = GeomOperation.Distance(analysisModel.MapedNodes[femElement1D.IdBeginNode], analysisModel.MapedNodes[femElement1D.IdEndNode]);

                // The local system is taken on the element to the right of the first point, at
                // that point. It sets the element orientation and the begin eccentricity.
                var lcaMatrix = point1.ElementRight.GetLcsOnPosition(point1.ElementRightRelPosition);
                // The section is sampled halfway along the segment in relative terms. For example,
                // relative positions 0.2 and 0.4 give 0.3.
                var relPosition = (point1.ElementRightRelPosition + point2.ElementLeftRelPosition) / 2.0;
                
                var cssContainer = GetReinforcedSection(structuralModel, point1.ElementRight, relPosition, point1.MemberRight, compoundCheckMember1D, mapper);

                int phase = (int)ConcretePhase.IIa;

                // A reinforced section is unwrapped to its cross section. Any other container is
                // used directly as an ICrossSection, which yields null if it is neither.
                ICrossSection cs = cssContainer is IReinforcedSection reinforcedSection ? reinforcedSection.CrossSection : cssContainer as ICrossSection;

                // The element direction is first seeded from the local Y axis.
                // SetPrincipleDirrection then sets the principal direction from the same system
                // and the section.
                femElement1D.DirectionX = lcaMatrix.AxisY.DirectionX;
                femElement1D.DirectionY = lcaMatrix.AxisY.DirectionY;
                femElement1D.DirectionZ = lcaMatrix.AxisY.DirectionZ;
                AnalysisModelOperation.SetPrincipleDirrection(femElement1D, lcaMatrix, cs, true);

                // The begin offset is the right eccentricity plus its additional part, taken in
                // the first point's local system and converted to global components.
                var vAdv = lcaMatrix.TransformToGCS(point1.RightEcc + point1.RightEccAdv);
                femElement1D.EccentricityBeginX = vAdv.DirectionX;
                femElement1D.EccentricityBeginY = vAdv.DirectionY;
                femElement1D.EccentricityBeginZ = vAdv.DirectionZ;

                // The end offset uses the local system of the element left of the second point, so
                // each end follows its own element's orientation.
                vAdv = point2.ElementLeft.GetLcsOnPosition(point2.ElementLeftRelPosition).TransformToGCS(point2.LeftEcc + point2.LeftEccAdv);
                femElement1D.EccentricityEndX = vAdv.DirectionX;
                femElement1D.EccentricityEndY = vAdv.DirectionY;
                femElement1D.EccentricityEndZ = vAdv.DirectionZ;


                var css = cs;
                // The section eccentricity for this phase becomes part of the cache key and is
                // also passed into the physical type.
                Vector3D ecc = LtbCalculationHelper.LocalCssEcc(css, phase);

                // A fresh empty list is created for each segment. The same list instance is stored
                // in the key and handed to FillPhysicalType1DComp1.
                IList<PreTendonPoint> preTendonPoints = new List<PreTendonPoint>();
                
                var key = new LtbPhysicalTypeKey() { Css = cssContainer, Phase = phase, Ecc = ecc, PreTendonPoints = preTendonPoints };
                
                PhysicalType1DGeneral physType;
                // Shrinkage data and a new physical type are produced only on a cache miss. A
                // cache hit reuses the earlier type's id.
                if (!mapPhysType.TryGetValue(key, out physType))
                {
                    
                    // When addShrinkage is false, this map stays empty and the physical type is
                    // built without shrinkage values.
                    IDictionary<int, ShrinkageCalculationData> shrinkRate = new Dictionary<int,ShrinkageCalculationData>();
                    
                    bool success;
                    if(addShrinkage)
                    {
                        // The end-of-curing time defaults to 0. That default stands when no
                        // calculation setup exists, or when the first setup is neither the ECEN
                        // nor the SIA kind.
                        double tsParam = 0.0;
                        ICalculationSetup calculationSetup = null;
                        if (structuralModel.ContainerStorage.TryGetContainer<ICalculationSetup>(out IContainer<ICalculationSetup> calcContainer) && calcContainer.Any())
                        {
                            calculationSetup = calcContainer.First();
                            if (calculationSetup is GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN)
                            {
                                tsParam = (calculationSetup as GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN).EndOfCuring;
                            }
                            else if (calculationSetup is GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA)
                            {
                                tsParam = (calculationSetup as GALVENO.Services.Setup.Concrete.SIA.IConcSetupSIA).EndOfCuring;
                            }
                        }
                        // Section characteristics are computed only for components that lack them.
                        // They are stored back on the shared component objects, so later segments
                        // using the same section skip this work.
                        Region2DCharacteristics characts;

                        characts = new Region2DCharacteristics();
                        for (int i = 0; i < cs.Components.Items.Count; i++)
                        {
                            var item = cs.Components.Items[i];

                            if (item.CssCharact == null)
                            {
                                item.CssCharact = characts.Calculate(item.Geometry);
                            }
                        }

                        // The calculator receives the section's components before any coefficient
                        // is requested.
                        creepShrinkCalculator.SetItems(cs.Components.Items, new Dictionary<ICssComponent, double>(), 0);
                        for (int i = 0; i < cs.Components.Items.Count; i++)
                        {
                            var comp = cs.Components.Items[i];
                            // Only components whose phase is at or below IIa get a shrinkage
                            // entry. Entries are keyed by component id, so a repeated id would
                            // make Add throw.
                            if (comp.Phase <= phase)
                            {
                                var key2 = comp.Id;
                                ShrinkageCalculationData shrinkageData = new ShrinkageCalculationData();
                                shrinkageData.t = ltbDesignSituation.Age;
                                shrinkageData.ts = tsParam;
                                // The member data is cast with `as`. Data that is not
                                // IConcreteMemberDataEc2 gives null here and the property read
                                // throws.
                                shrinkageData.rh = (msd as IConcreteMemberDataEc2).RelativeHumidity;
                                // Every included component is given the same age t, curing end ts
                                // and humidity rh.
                                shrinkageData.Value = creepShrinkCalculator.CalculateShrinkageCoefficient(shrinkageData.t, shrinkageData.ts, shrinkageData.rh, false, false, null);
                                shrinkRate.Add(key2, shrinkageData);
                            }
                        }
                    }
                    // The new physical type is built from the section container, phase IIa, the
                    // right element's begin cross section, the NLA setup, the shared materials and
                    // settings, the eccentricity and the shrinkage map.
                    physType = FillPhysicalType1DComp1(analysisModel,
                                                        cssContainer,
                                                        phase,
                                                        point1.ElementRight.CrossSectionBegin,
                                                        structuralModel.AnalysisModelSetupData.SetupNLA,
                                                        materialsWrapper,
                                                        settings,
                                                        nlaCodeType,
                                                        true,
                                                        settings.StrutAngle,
                                                        ecc,
                                                        null,
                                                        true,
                                                        ref mapTension,
                                                        false,
                                                        shrinkRate, 
                                                        preTendonPoints,
                                                        out success);
                    mapPhysType.Add(key, physType);
                }

                femElement1D.IdPhysicalType1D = physType.ID;
                analysisModel.FemElements1D.Add(femElement1D);

                //Mapping between Structural Element to analysis Element

                IList<IFemElement1D> mapFem;
                // Each structural element id maps to the list of beam elements made from it.
                // Segments are appended in axis order, and the list is created on first use.
                if (!analysisModel.MapStructuralElem1D.TryGetValue(point1.ElementRight.Id, out mapFem))
                {
                    mapFem = new List<IFemElement1D>();
                    analysisModel.MapStructuralElem1D.Add(point1.ElementRight.Id, mapFem);
                }
                mapFem.Add(femElement1D);
            }

            // This list records each (origin node, grid node) pair already joined by an Rbe2, to
            // prevent duplicates. AddSupports receives it, and the lifting branch searches it to
            // find a support's origin node.
            List<Tuple<int, int>> lstRBES = new List<Tuple<int, int>>();
            // Computed after the segment loop, so tendon physical type ids start above any type
            // created there.
            var idPhyType = analysisModel.PhysicalTypes1D.Any() ? analysisModel.PhysicalTypes1D.Max(it => it.ID) : 0;

            foreach (var tendonKeyValue in tendonPoints)
            {
                var tendon = tendonKeyValue.Key;

                // Each tendon gets one physical type that carries only its area and its material
                // id.
                PhysicalType1DGeneral physicalType1D = new PhysicalType1DGeneral();

                physicalType1D.AreaCrosssection = tendon.Area;
                physicalType1D.IdMaterial = materialsWrapper.GetMaterialIdAM(tendon.Material);
                physicalType1D.ID = ++idPhyType;
                analysisModel.PhysicalTypes1D.Add(physicalType1D);

                // Each entry holds a pair of tendon points. A truss element runs from the second
                // point of entry i to the first point of entry i+1, so three entries give two
                // elements.
                for (int i = 0; i < tendonKeyValue.Value.Count - 1; i++)
                {
                    var point1 = tendonKeyValue.Value[i];

                    var point2 = tendonKeyValue.Value[i + 1];

                    // The axis nodes are found by the tendon points' positions, so those positions
                    // must already be keys in mapNodes from the axis loop.
                    var idNodeOrigin1 = mapNodes[point1.Item2.Position];
                    var idNodeOrigin2 = mapNodes[point2.Item1.Position];

                    int idNodeGrid1;
                    int idNodeGrid2;

                    // The tendon node sits at the point's position shifted by its eccentricity.
                    var pNode1 = GeomOperation.Add(point1.Item2.Position, point1.Item2.Ecc);

                    var pNode2 = GeomOperation.Add(point2.Item1.Position, point2.Item1.Ecc);

                    // An existing node at the offset point is reused, for example one created by
                    // the previous element of the same tendon. A new node is recorded as dependent
                    // on its axis node.
                    if (!mapNodes.TryGetValue(pNode1, out idNodeGrid1))
                    {
                        Node node = new Node(pNode1.X, pNode1.Y, pNode1.Z);
                        node.Id = ++idNode;
                        analysisModel.Nodes.Add(node);
                        mapNodes.Add(pNode1, node.Id);
                        idNodeGrid1 = node.Id;

                        IList<int> depNodes;
                        if (!mapDependentNodes.TryGetValue(idNodeOrigin1, out depNodes))
                        {
                            depNodes = new List<int>();
                            mapDependentNodes.Add(idNodeOrigin1, depNodes);
                        }

                        depNodes.Add(idNodeGrid1);

                    }

                    if (!mapNodes.TryGetValue(pNode2, out idNodeGrid2))
                    {
                        Node node = new Node(pNode2.X, pNode2.Y, pNode2.Z);
                        node.Id = ++idNode;
                        analysisModel.Nodes.Add(node);
                        mapNodes.Add(pNode2, node.Id);
                        idNodeGrid2 = node.Id;
                        IList<int> depNodes;
                        if (!mapDependentNodes.TryGetValue(idNodeOrigin2, out depNodes))
                        {
                            depNodes = new List<int>();
                            mapDependentNodes.Add(idNodeOrigin2, depNodes);
                        }
                        depNodes.Add(idNodeGrid2);
                    }

                    // An Rbe2 ties the axis node to the offset node unless that pair is already
                    // linked. With zero eccentricity, the offset point equals the axis position,
                    // so the lookup returns the axis node itself and no link is made.
                    if (!lstRBES.Any(it => it.Item1 == idNodeOrigin1 && it.Item2 == idNodeGrid1) && idNodeOrigin1 != idNodeGrid1)
                    {
                        Rbe2 rbe1 = new Rbe2();
                        rbe1.GridNode = idNodeOrigin1;
                        rbe1.GridNodes.Add(idNodeGrid1);
                        rbe1.ComponentNumbers = "123";
                        // The Rbe2 id is taken from the shared element counter.
                        rbe1.ID = ++idFemElem;
                        analysisModel.Rbes.Add(rbe1);
                        lstRBES.Add(Tuple.Create(idNodeOrigin1, idNodeGrid1));
                    }
                    if (!lstRBES.Any(it => it.Item1 == idNodeOrigin2 && it.Item2 == idNodeGrid2) && idNodeOrigin2 != idNodeGrid2)
                    {
                        Rbe2 rbe1 = new Rbe2();
                        rbe1.GridNode = idNodeOrigin2;
                        rbe1.GridNodes.Add(idNodeGrid2);
                        rbe1.ComponentNumbers = "123";
                        rbe1.ID = ++idFemElem;
                        analysisModel.Rbes.Add(rbe1);
                        lstRBES.Add(Tuple.Create(idNodeOrigin2, idNodeGrid2));
                    }

                    // The tendon segment is a truss element between the two offset nodes and uses
                    // the tendon's physical type.
                    FemElement1D femElement1D = new FemElement1D(AnalysisModel.FemElement1DType.Truss);
                    femElement1D.ID = ++idFemElem;

                    femElement1D.IdBeginNode = idNodeGrid1;
                    femElement1D.IdEndNode = idNodeGrid2;

                    femElement1D.IdPhysicalType1D = physicalType1D.ID;

                    femElement1D.Length = GeomOperation.Distance(pNode1, pNode2);
                    // The prestressing type follows the tendon's runtime type: IBondedTendon gives
                    // bonded, anything else gives nonbonded.
                    femElement1D.TypeOfPrestressing = tendonKeyValue.Key is IBondedTendon ? PrestressingType.Bonded : PrestressingType.Nonbonded;
                    analysisModel.FemElements1D.Add(femElement1D);
                }
            }

            // AddSupports returns the node for each support. The intermediate nodes are kept so
            // the final-support branch can constrain them.
            var supportNode1 = AddSupports(analysisModel, leftSupport, mapDependentNodes, mapNodes, lstRBES);
            var supportNode2 = AddSupports(analysisModel, rightSupport, mapDependentNodes, mapNodes, lstRBES);
            var lstInterNode = new List<Node>();
            foreach (var support in intermidiateSupports)
            {
                var node = AddSupports(analysisModel, support, mapDependentNodes, mapNodes, lstRBES);
                lstInterNode.Add(node);
            }

            // Only one of the three design-data kinds is handled. Design data of any other kind
            // gets supports but no extra constraints or springs.
            if (designData is ILTBDataLifting)
            {
                var mpc1 = new Mpc();
                mpc1.ID = 1;
                // Each node's share is the sum of its two weight components. The total over all
                // nodes makes the coefficients sum to 1; for example, weights 2, 3 and 5 give 0.2,
                // 0.3 and 0.5.
                var axesPointWeight = CalculateAxisPointWeight(members, mapAxisPoint, mapNodes, 1);
                var totalWeight = axesPointWeight.Sum(it => it.Value.Item1 + it.Value.Item2);
                // Only the first entry is tested. If it is the origin node of either support, its
                // term is held back and appended after all the others.
                bool isLeft = true;
                int idNodeRight = -1;
                double rightWeight = 0.0;
                foreach (var pointWeight in axesPointWeight)
                {
                    if (isLeft)
                    {
                        isLeft = false;
                        // The support's origin node is the Item1 of the Rbe2 whose grid node is
                        // the support node. Without such a link, the support node itself stands in
                        // as the origin.
                        var spLeft = lstRBES.FirstOrDefault(it => it.Item2 == supportNode1.Id);
                        if (spLeft == default)
                        {
                            spLeft = Tuple.Create(supportNode1.Id, supportNode1.Id);
                        }
                        var spRight = lstRBES.FirstOrDefault(it => it.Item2 == supportNode2.Id);
                        if (spRight == default)
                        {
                            spRight = Tuple.Create(supportNode2.Id, supportNode2.Id);
                        }

                        if (pointWeight.Key == spLeft.Item1 || pointWeight.Key == spRight.Item1)
                        {
                            idNodeRight = pointWeight.Key;
                            rightWeight = pointWeight.Value.Item1 + pointWeight.Value.Item2;
                            continue;
                        }
                    }
                    mpc1.AddPointConstrain(pointWeight.Key, (int)TransFormComponent.ty, (pointWeight.Value.Item1 + pointWeight.Value.Item2) / totalWeight);


                }
                // Node ids start at 1 or above, so a positive value means the first entry was
                // deferred and its term must still be added.
                if(idNodeRight > 0)
                {
                    mpc1.AddPointConstrain(idNodeRight, (int)TransFormComponent.ty, rightWeight / totalWeight);
                }
                analysisModel.Mpcs.Add(mpc1);

                // A second constraint ties the tx components of the two support nodes with equal
                // coefficients of 0.5.
                var mpc2 = new Mpc();
                mpc2.ID = 2;
                mpc2.AddPointConstrain(supportNode1.Id, (int)TransFormComponent.tx, 0.5);
                mpc2.AddPointConstrain(supportNode2.Id, (int)TransFormComponent.tx, 0.5);
                analysisModel.Mpcs.Add(mpc2);


                // The left system's Z direction is the global Z unit vector rotated about global Y
                // by π/2 minus the support angle; an angle of 0 gives a quarter turn. Its ZX point
                // lies a further quarter turn from Z.
                var angle1 = leftSupport.Angle;
                var vLoc = new Vector3D(0, 0, 1);
                var fi1 = System.Math.PI / 2.0;
                vLoc = GeomOperation.Rotate(vLoc, new Vector3D(0, 1, 0), fi1 - angle1);
                Cord2R cord1 = new Cord2R();
                IPoint3D pOrigin = new Point3D(0, 0, 0);
                cord1.PointOrigin = pOrigin;
                cord1.PointZ = GeomOperation.Add(pOrigin, vLoc);
                cord1.PointZX = GeomOperation.Add(cord1.PointZ, GeomOperation.Rotate(vLoc, new Vector3D(0, 1, 0), fi1));

                // The new id is one above the largest existing Cord2R id, or 1 if there are none.
                cord1.ID = (analysisModel.Cord2Rs.Count > 0 ? analysisModel.Cord2Rs.Max(it => it.ID) : 0) + 1;
                analysisModel.Cord2Rs.Add(cord1);

                // Assigning McID makes the node use this coordinate system.
                supportNode1.McID = cord1.ID;

                var angle2 = rightSupport.Angle;
                vLoc = new Vector3D(0, 0, 1);
                // The right system rotates by −(π/2 + angle), the opposite sense of the left one.
                // Its origin is moved by the vector from the left support node to the right one.
                vLoc = GeomOperation.Rotate(vLoc, new Vector3D(0, 1, 0), -(fi1 + angle2));
                pOrigin = GeomOperation.Add(pOrigin, GeomOperation.Subtract(supportNode2, supportNode1));
                cord1 = new Cord2R();
                cord1.PointOrigin = pOrigin;
                cord1.PointZ = GeomOperation.Add(pOrigin, vLoc);
                cord1.PointZX = GeomOperation.Add(cord1.PointZ, GeomOperation.Rotate(vLoc, new Vector3D(0, 1, 0), fi1));
                cord1.ID = (analysisModel.Cord2Rs.Count > 0 ? analysisModel.Cord2Rs.Max(it => it.ID) : 0) + 1;
                analysisModel.Cord2Rs.Add(cord1);
                supportNode2.McID = cord1.ID;

                // Both support nodes get components Y and Z. Their fourth arguments differ: the
                // left uses the Y enum value and the right uses 3.
                var spcComponents = new List<SupportDirrection>() { SupportDirrection.Y, SupportDirrection.Z };
                SetSpc(analysisModel, supportNode1, 1, (int)SupportDirrection.Y, spcComponents);
                SetSpc(analysisModel, supportNode2, 1, 3, spcComponents);
            }
            else if (designData is ILTBDataTransport transportData)
            {
                // For a truck on the cantilever, the two support nodes swap roles, so every
                // constraint below is applied to the swapped pair.
                if(transportData.PositionOfTruckType == PositionOfTruckType.OnCantilever)
                {
                    //change supports
                    var tmpNode = supportNode2;
                    supportNode2 = supportNode1;
                    supportNode1 = tmpNode;
                }


                var initialTitle = transportData.InitialLateralTiltAngle;
                // A local system is made only for a nonzero tilt. It rotates global Z about global
                // X by the tilt, with its origin at the first support node.
                if (!initialTitle.IsZero())
                {
                    Vector3D vLoc = new Vector3D(0, 0, 1);
                    vLoc = GeomOperation.Rotate(vLoc, new Vector3D(1, 0, 0), initialTitle);
                    Cord2R cord1 = new Cord2R();
                    var pOrigin = supportNode1;
                    cord1.PointOrigin = pOrigin;
                    cord1.PointZ = GeomOperation.Add(pOrigin, vLoc);
                    cord1.PointZX = GeomOperation.Add(cord1.PointZ, new Vector3D(1, 0, 0));

                    cord1.ID = (analysisModel.Cord2Rs.Count > 0 ? analysisModel.Cord2Rs.Max(it => it.ID) : 0) + 1;
                    analysisModel.Cord2Rs.Add(cord1);

                    supportNode1.McID = cord1.ID;
                }
                //UX, UY, UZ
                var spcComponents = new List<SupportDirrection>() { SupportDirrection.X, SupportDirrection.Y, SupportDirrection.Z };
                SetSpc(analysisModel, supportNode1, 1, 1, spcComponents);
                //UY, UZ
                spcComponents = new List<SupportDirrection>() { SupportDirrection.Y, SupportDirrection.Z };
                SetSpc(analysisModel, supportNode2, 1, 1, spcComponents);
                int component = (int)TransFormComponent.rx;
                // The spring stiffness is the per-axis rotation stiffness times the number of
                // axes. For example, 1000 with 2 axes gives 2000.
                var spr = new Spring
                {
                    Component0 = component,
                    Node0 = supportNode2.Id,
                    Stiffness = transportData.RotationStiffness * (int)transportData.NumberOfAxis
                };
                spr.ID = ++idFemElem;
                analysisModel.Springs.Add(spr);



            }
            else if (designData is ILTBDataFinalSupports finalSupport)
            {
                // Elastomeric bearings use area = length·width and inertia = length·width³/12,
                // each multiplied by the bearing stiffness and divided by the thickness. For
                // example, 0.4 × 0.3 m with stiffness 1e6 and thickness 0.05 gives 2.4e6 for tz
                // and 18000 for rx. A zero thickness makes both values non-finite.
                if (finalSupport.SupportType == LTBSupportType.Elastomeric)
                {
                    var spcComponents = new List<SupportDirrection>() { SupportDirrection.X, SupportDirrection.Y };
                    SetSpc(analysisModel, supportNode1, 1, 1, spcComponents);
                    spcComponents = new List<SupportDirrection>() { SupportDirrection.Y };
                    SetSpc(analysisModel, supportNode2, 1, 1, spcComponents);

                    var areaLeft = finalSupport.LeftLengthOfTheBearing * finalSupport.LeftWidthOfTheBearing;
                    var inertiaLeft = finalSupport.LeftLengthOfTheBearing * System.Math.Pow(finalSupport.LeftWidthOfTheBearing, 3) / 12.0;

                    var stifLeft = areaLeft * finalSupport.LeftBearingStiffness / finalSupport.LeftThicknessOfTheBearing;
                    var rotationStiffLeft = inertiaLeft * finalSupport.LeftBearingStiffness / finalSupport.LeftThicknessOfTheBearing;

                    int component = (int)TransFormComponent.tz;
                    var spr = new Spring
                    {
                        Component0 = component,
                        Node0 = supportNode1.Id,
                        Stiffness = stifLeft
                    };
                    spr.ID = ++idFemElem;
                    analysisModel.Springs.Add(spr);

                    component = (int)TransFormComponent.rx;
                    spr = new Spring
                    {
                        Component0 = component,
                        Node0 = supportNode1.Id,
                        Stiffness = rotationStiffLeft
                    };
                    spr.ID = ++idFemElem;
                    analysisModel.Springs.Add(spr);

                    // When the right bearing matches the left, the left values carry over
                    // unchanged. Otherwise the same variables are recomputed from the right
                    // dimensions.
                    if (!finalSupport.RightSameAsLeft)
                    {
                        areaLeft = finalSupport.RightLengthOfTheBearing * finalSupport.RightWidthOfTheBearing;
                        inertiaLeft = finalSupport.RightLengthOfTheBearing * System.Math.Pow(finalSupport.RightWidthOfTheBearing, 3) / 12.0;

                        stifLeft = areaLeft * finalSupport.RightBearingStiffness / finalSupport.RightThicknessOfTheBearing;
                        rotationStiffLeft = inertiaLeft * finalSupport.RightBearingStiffness / finalSupport.RightThicknessOfTheBearing;
                    }
                    component = (int)TransFormComponent.tz;
                    spr = new Spring
                    {
                        Component0 = component,
                        Node0 = supportNode2.Id,
                        Stiffness = stifLeft
                    };
                    spr.ID = ++idFemElem;
                    analysisModel.Springs.Add(spr);

                    component = (int)TransFormComponent.rx;
                    spr = new Spring
                    {
                        Component0 = component,
                        Node0 = supportNode2.Id,
                        Stiffness = rotationStiffLeft
                    };
                    spr.ID = ++idFemElem;
                    analysisModel.Springs.Add(spr);
                }
                else if (finalSupport.SupportType == LTBSupportType.Fixed)
                {

                    // In the Fixed case, Free rotational stiffness adds XX to the constrained
                    // components, and Elastic adds an rx spring instead. Any other value adds
                    // neither.
                    var spcComponents = new List<SupportDirrection>() { SupportDirrection.X, SupportDirrection.Y, SupportDirrection.Z };
                    if (finalSupport.RotationalStiffness == StiffnessType.Free)
                    {
                        spcComponents.Add(SupportDirrection.XX);
                    }
                    SetSpc(analysisModel, supportNode1, 1, 1, spcComponents);
                    if (finalSupport.RotationalStiffness == StiffnessType.Elastic)
                    {
                        int component = (int)TransFormComponent.rx;
                        var spr = new Spring
                        {
                            Component0 = component,
                            Node0 = supportNode1.Id,
                            Stiffness = finalSupport.RotationalStiffnessValue
                        };

                        spr.ID = ++idFemElem;
                        analysisModel.Springs.Add(spr);
                    }
                    // The second support gets Y and Z, plus the same rotational treatment as the
                    // first.
                    spcComponents = new List<SupportDirrection>() { SupportDirrection.Y, SupportDirrection.Z };
                    if (finalSupport.RotationalStiffness == StiffnessType.Free)
                    {
                        spcComponents.Add(SupportDirrection.XX);
                    }
                    SetSpc(analysisModel, supportNode2, 1, 1, spcComponents);
                    if (finalSupport.RotationalStiffness == StiffnessType.Elastic)
                    {
                        int component = (int)TransFormComponent.rx;
                        var spr = new Spring
                        {
                            Component0 = component,
                            Node0 = supportNode2.Id,
                            Stiffness = finalSupport.RotationalStiffnessValue
                        };
                        spr.ID = ++idFemElem;
                        analysisModel.Springs.Add(spr);
                    }
                }

                // This runs for every final-support type. Free intermediate supports get a Y
                // constraint, and Elastic ones get a ty spring with the axial stiffness. Any other
                // value leaves the node unconstrained here.
                foreach (var interNode in lstInterNode)
                {

                    if (finalSupport.IntermediateSupportsType == StiffnessType.Free)
                    {
                        var spcComponents = new List<SupportDirrection>() { SupportDirrection.Y };
                        SetSpc(analysisModel, interNode, 1, 1, spcComponents);
                    }
                    else if (finalSupport.IntermediateSupportsType == StiffnessType.Elastic)
                    {
                        var component = (int)TransFormComponent.ty;
                        var spr = new Spring
                        {
                            Component0 = component,
                            Node0 = interNode.Id,
                            Stiffness = finalSupport.AxialStiffness
                        };
                        spr.ID = ++idFemElem;
                        analysisModel.Springs.Add(spr);

                    }
                }
            }


            // SetNelParamsBase is called for ids 1 and 2 after all elements and constraints exist.
            SetNelParamsBase(analysisModel, 1);
            SetNelParamsBase(analysisModel, 2);
            // The result is the contents of the member id set as a list.
            return memberIds.ToList();
        }
        #endregion
    }
}
