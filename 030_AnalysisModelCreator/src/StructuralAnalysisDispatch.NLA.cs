/*
 * Builds a nonlinear (NLA) analysis model from a structural model: it clears the target model,
 * sets mesh parameters, adds nodes, creates materials, meshes the 1D lines, then adds supports,
 * elements, links, loads and solver settings before committing. Materials are made in two stages
 * on one MaterialsWrapper: creep-adjusted materials per cross-section component first, then, if
 * thermal analysis is switched on, temperature-dependent variants per element segment, after which
 * the materials are added to the model. The thermal stage looks up component and bar materials in
 * the wrapper's maps, so it must run after the creep stage. AddMaterialsNla runs the same two
 * material stages but stores the map and wrapper in instance fields instead of locals.
 */
using GALVENO.Geometry3D;
using AnalysisModel;
using PrideZa.Diagnostics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.IO;
using System.Threading;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.DataModel.Materials;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.Services.Concrete;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.Services.Prestress;
using GALVENO.Results;
using CI.Math;
using CI.Mathematics;
using GALVENO.Geometry2D;
using GALVENO.StructModel;
using GALVENO.Services.Common;
using GALVENO.ProjectData;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.Concrete;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using Stopwatch = System.Diagnostics.Stopwatch;


namespace AnalysisModelCreator
{
    /// <summary>
    /// Class used to create analysis model from CI.StructModel datamodel 
    /// </summary>
    public partial class StructuralAnalysisDispatch
    {
        #region NLA
        /// <summary>
        /// Create analysis model from structural model
        /// </summary>
        /// <param name="analysisModel">analysis model instance</param>
        /// <param name="structuralModel">structural model to be converted</param>
        /// <param name="modelCreationParam">creation parameters</param>
        /// <param name="mapTensionStiffeningParameter">map memberIndex with TensionStiffeningInputParametrContainer</param>
        /// <param name="sharedSettings">calc settings</param>
        public void GenerateAnalysisModelNLA(IAnalysisModel analysisModel,
            IStructuralModel structuralModel,
            IAnalysisModelSetup modelCreationParam,
            ref IDictionary<int, Tuple<TensionStiffeningInputParametrContainer, TensionStiffeningInputParametrContainer>> mapTensionStiffeningParameter,
            bool calculateWithTensionStiffening,
            IThermalResults thermalResult = null,
            ILossesCalculationProvider lossesCalculatorProvider = null,
            IAppSettings sharedSettings = null,
            bool withoutDescendingBranch = false)
        {
            ideaLogger.LogDebug("Generating analysis model (NLA).");

            // Fresh for each call and keyed through PhysicalTypeKeyComparer, so equal keys built
            // separately still share one physical type; it is handed to AddFemElements1DNLA, which
            // is where it gets filled.
            IDictionary<PhysicalTypeKey, PhysicalType1DComp> mapPhysicalTypes = new Dictionary<PhysicalTypeKey, PhysicalType1DComp>(new PhysicalTypeKeyComparer());

            // basic setting of analysis model 
            analysisModel.AnalysisType = SolverAnalysisType.NLA;
            // Set before meshing because CreateMeshOnLines1D reads NlnGeom to decide whether
            // initial imperfections are applied to the generated points.
            analysisModel.NlnGeom = modelCreationParam.SetupNLA.GeometricalNonlinearity;

            // Ids are reset before anything is added, so repeated calls on this instance number
            // the new model's entities from the start again.
            this.InitializeIds();

            MaterialsWrapper materials = new MaterialsWrapper();

            // Helpers that need the concrete model type receive this cast result; for an analysis
            // model of another class it is null.
            AnalysisModelK2 analysisModelK2 = analysisModel as AnalysisModelK2;

            IContainerStorage cstorage = structuralModel.ContainerStorage;

            // Clearing comes before any content is added, so a model reused between runs holds
            // only what this call generates.
            analysisModel.Clear();


            // Must precede CreateMeshOnLines1D, which takes its element size from MeshSetupData.
            this.SetMeshSetupNLA(analysisModel.MeshSetupData, modelCreationParam, cstorage);
            this.AddNodes(analysisModelK2, cstorage);

            // Per-member reinforced sections; CreateMaterialVsThermal uses them to find which
            // reinforcement bar materials lie along each element.
            IDictionary<IMember1D, MemberReinforcedSections> mapRF = new Dictionary<IMember1D, MemberReinforcedSections>();
            IList<IMember1D> members = cstorage.GetContainer<IMember1D>().GetElements().Values.ToList();
            foreach (IMember1D m in members)
            {
                BeamDecomposition.GetReinforcedSectionOnDesignMember(structuralModel, m, mapRF);
            }

            // Age, fck and modulus are passed as NaN, so the creep materials are created without
            // explicit values for them.
            this.CreateMaterialVsCreep(materials, modelCreationParam, cstorage.GetContainer<ICrossSection>().GetElements().Values.ToList(), 
                cstorage.GetContainer<IMatReinforcement>().GetElements().Values.ToList(), Double.NaN,
                Double.NaN, Double.NaN);

            // Besides building thermal variants, this call adds the NLA materials to the model, so
            // it has to run before elements that reference them are created.
            this.CreateMaterialVsThermal(analysisModelK2, materials, modelCreationParam, thermalResult, members, withoutDescendingBranch, mapRF, sharedSettings);

            // Reinforcement positions along each segment; AddMeshPointsMember1D uses them to
            // insert extra mesh points.
            IDictionary<ISegment3D, IList<BindedPointPosition>> bindedPointPosition = this.GetPossitionOfReinforcement(structuralModel);


            // Produces the line nodes in MapLineNodes and appends them to the model's node list.
            this.CreateMeshOnLines1D(analysisModel, analysisModel.MeshSetupData.ElementSize, analysisModel.Nodes, cstorage, analysisModel.MapLineNodes);

            this.AddMeshPointsMember1D(analysisModel, cstorage, bindedPointPosition);

            this.AddNodeSupports(analysisModelK2, cstorage);

            // add elements
            this.AddFemElements1DNLA(analysisModelK2, structuralModel, mapPhysicalTypes,
                materials, false, System.Math.PI / 4d, modelCreationParam.SetupNLA.CreepBeta, sharedSettings, withoutDescendingBranch, ref mapTensionStiffeningParameter, calculateWithTensionStiffening);

            // rigid links
            this.AddRigidLinks(analysisModelK2, cstorage);

            // flexible spring and dumper  
            this.AddFlexibleSupports(analysisModelK2, cstorage);

            // line beam support
            this.AddLineSupports(analysisModel, cstorage);

            // flexible line beam support
            this.AddFlexibleLineSupports(analysisModel, cstorage);

            // loads
            this.AddLoad(analysisModelK2, cstorage);

            // nel setting
            int nelLoadCase = 1;
            // The nonlinear solver needs one load case id; it defaults to 1 when the model has no
            // load cases.
            IReadOnlyDictionary<int, ILoadCase> loadCases = cstorage.GetContainer<ILoadCase>().GetElements();
            if (loadCases.Count > 0)
            {
                // Takes the Id of whichever load case the dictionary enumerates first, not a
                // searched minimum.
                nelLoadCase = loadCases.First().Value.Id;
            }

            this.SetNelParams(analysisModel, modelCreationParam, nelLoadCase);


            // Commit comes last, after every node, element, support, load and setting has been
            // added.
            analysisModel.Commit();
        }

        /// <summary>
        /// Add materials to the analytical model
        /// </summary>
        /// <param name="analysisModel">AnalysisModel</param>
        /// <param name="modelCreationParam">modelCreationParam</param>
        /// <param name="crossSections">crossSections</param>
        /// <param name="reinforcement">reinforcement</param>
        /// <param name="members">members</param>
        /// <param name="thermalResults">temperature field results for whole model (rectangular shape of general temperature field)</param>
        /// <param name="withoutDescendingBranch">do not include descend branch for concrete</param>
        /// <param name="mapRF">ReinfSection in eleeMent intervals</param>
        /// <param name="sharedSettings">calc settings</param>
        public void AddMaterialsNla(IAnalysisModel analysisModel, IAnalysisModelSetup modelCreationParam, IList<ICrossSection> crossSections, IList<IMatReinforcement> reinforcement, IList<IMember1D> members, IThermalResults thermalResults, bool withoutDescendingBranch, IDictionary<IMember1D, MemberReinforcedSections> mapRF, IAppSettings sharedSettings)
        {
            // Replaces the instance fields, so materials from an earlier call are discarded;
            // unlike GenerateAnalysisModelNLA this does not clear the analysis model.
            this.mapPhysicalTypes = new Dictionary<PhysicalTypeKey, PhysicalType1DComp>(new PhysicalTypeKeyComparer());
            this.nlaMaterials = new MaterialsWrapper();
            // Creep materials must exist before the thermal stage, which reads the wrapper's
            // component and bar material maps.
            CreateMaterialVsCreep(nlaMaterials, modelCreationParam, crossSections, reinforcement, double.NaN, double.NaN, double.NaN);

            // The cast yields null when the model is not an AnalysisModelK2; that value is passed
            // on as is.
            CreateMaterialVsThermal(analysisModel as AnalysisModelK2, nlaMaterials, modelCreationParam, thermalResults, members, withoutDescendingBranch, mapRF, sharedSettings);
        }

        /// <summary>
        /// Create NLA materials
        /// </summary>
        /// <param name="materials"></param>
        /// <param name="modelCreationParam"></param>
        /// <param name="crossSections"></param>
        /// <param name="reinforcement"></param>
        /// <param name="age"></param>
        /// <param name="fck"></param>
        /// <param name="e"></param>
        private void CreateMaterialVsCreep(MaterialsWrapper materials, IAnalysisModelSetup modelCreationParam, IList<ICrossSection> crossSections, IList<IMatReinforcement> reinforcement, double age, double fck=Double.NaN, double e = Double.NaN)
        {
            // With creep on, each component gets a creep coefficient from an EC2 calculator;
            // otherwise every non-reinforcement component gets a coefficient of 0.
            if (modelCreationParam.SetupNLA.CreepInfuence)
            {
                // path to CI.ConcCalculationsEc2.dll
                string startupPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The calculator assembly is expected in the same directory as the executing
                // assembly.
                string path = Path.Combine(startupPath, "CI.ConcCalculationsEc2.dll");

                // The calculator is obtained by reflection from a static factory method, called
                // with the EN 1992-1-1 code type and the general national annex; the result is
                // cast with as, so a different return type gives null.
                ICreepAndShrinkageCoeffCalculator creepCalc = Assembly.LoadFrom(path).GetType("CI.Services.Concrete.ServicePoint.Calculations.Ec2.CreepAndShrinkageCoeffCalculatorEc2").GetMethod("GetCalculatorObject", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).Invoke(null, new object[] { EC2CodeType.EN1992_1_1_2004__Eurocode_2, NationalAnnexCode.General }) as ICreepAndShrinkageCoeffCalculator;

                foreach (ICrossSection cs in crossSections)
                {
                    // at first get all params to calc
                    IComponentsCreepCoefficientAttribute componentCreepAttribute = (cs as IMemberAttributes).GetAttribute< IComponentsCreepCoefficientAttribute>();

                    // Only user-defined notional sizes go in here; components without one are left
                    // for the calculator to handle.
                    Dictionary<ICssComponent, double> itemsWidth = new Dictionary<ICssComponent, double>();
                    // One characteristics calculator is reused for all components of this
                    // cross-section.
                    Region2DCharacteristics region2DCharacteristics = new ();
                    // notional widht for all components
                    for (int comInx = 0; comInx < cs.Components.Items.Count; comInx++)
                    {
                        IComponentCreepCoefficientDataItem compCreepCoeff;
                        // Creep data is keyed by component index, so the same comInx used for
                        // Items also selects the data item.
                        if (componentCreepAttribute != null && componentCreepAttribute.Components.TryGetValue(comInx, out compCreepCoeff))
                        {
                            if (compCreepCoeff.NotionalSizeInput == InputValueType.UserDefinedValue)
                            {
                                itemsWidth.Add(cs.Components.Items[comInx], compCreepCoeff.NotionalSize);
                            }
                        }

                        // Missing section characteristics are computed and stored on the component
                        // itself, which changes the cross-section object, before SetItems passes
                        // the components to the calculator.
                        if (cs.Components.Items[comInx].CssCharact == null)
                        {
                            cs.Components.Items[comInx].CssCharact = region2DCharacteristics.Calculate(cs.Components.Items[comInx].Geometry);
                        }
                    }


                    // SetItems is called once per cross-section with every component, before the
                    // per-component CalculateCreep calls that use the same calculator.
                    creepCalc.SetItems(cs.Components.Items, itemsWidth);
                    for (int comInx = 0; comInx < cs.Components.Items.Count; comInx++)
                    {
                        IMaterial mat = cs.Components.Items[comInx].Material;
                        // Components without creep data keep a coefficient of 0, the same value
                        // used when creep is off.
                        double creep = 0;
                        IComponentCreepCoefficientDataItem compCreepCoeff;
                        if (componentCreepAttribute != null && componentCreepAttribute.Components.TryGetValue(comInx, out compCreepCoeff))
                        {
                            creep = CalculateCreep(creepCalc, modelCreationParam.SetupNLA, cs, comInx, compCreepCoeff);
                        }

                        // The creep material is registered with this component's coefficient, then
                        // bound to this exact cross-section and component index so later lookups
                        // by ComponentIndex find it.
                        CreepMaterial matMap = materials.AddCreepMaterial(mat, creep, age, fck, e);
                        materials.AssignMatToComponent(cs, comInx, matMap);
                    }
                }


                // Reinforcement materials are registered from the supplied list whether or not a
                // cross-section component uses them, so bar materials can be found later.
                foreach (IMatReinforcement reinf in reinforcement)
                {
                    materials.AddReinforcementMaterial(reinf);
                }
            }
            else
            {
                // Without creep, components made of reinforcement material get a reinforcement
                // material map and all others get a creep material with coefficient 0.
                foreach (ICrossSection cs in crossSections)
                {

                    for (int comInx = 0; comInx < cs.Components.Items.Count; comInx++)
                    {
                        IMaterial mat = cs.Components.Items[comInx].Material;
                        IMaterialMap matMap = null;
                        if (mat is IMatReinforcement)
                        {
                            matMap = materials.AddReinforcementMaterial(mat);
                        }
                        else
                        {
                            matMap = materials.AddCreepMaterial(mat, 0, age, fck, e);
                        }
                        materials.AssignMatToComponent(cs, comInx, matMap);
                    }
                }


                // As in the creep branch, every listed reinforcement material is registered for
                // later bar lookups.
                foreach (IMatReinforcement reinf in reinforcement)
                {
                    materials.AddReinforcementMaterial(reinf);
                }
            }
        }

        /// <summary>
        /// Create temperature dependent materials and add NLA materials to the analysis model
        /// </summary>
        /// <param name="analysisModelK2">analysis model</param>
        /// <param name="materials">materials</param>
        /// <param name="modelCreationParam">creation parameters</param>
        /// <param name="thermalResult">temperature field results</param>
        /// <param name="members">members</param>
        /// <param name="withoutDescendingBranch">do not include descend branch for concrete</param>
        /// <param name="mapRF">ReinfSection in element intervals</param>
        /// <param name="sharedSettings">calc settings</param>
        private void CreateMaterialVsThermal(AnalysisModelK2 analysisModelK2, MaterialsWrapper materials, IAnalysisModelSetup modelCreationParam, IThermalResults thermalResult, IList<IMember1D> members, bool withoutDescendingBranch, IDictionary<IMember1D, MemberReinforcedSections> mapRF, IAppSettings sharedSettings)
        {
            // Null when no settings were passed or the concrete settings are not an
            // IConcreteSettings; this value is passed on as is.
            IConcreteSettings concreteSettings = sharedSettings?.GetSettings(SettingsType.Concrete) as IConcreteSettings;

            // Keeps one list of thermal variants per material and reuses a variant whose reference
            // temperature is within 0.001; for example, references 300.0 and 300.0005 share one
            // variant, while 300.0 and 300.002 give two.
            ThermalMaterial GetOrAddThermalMaterial(IMaterialMap material, double referenceTemperature)
            {
                IList<ThermalMaterial> thermalMaterialList;
                materials.MaterialThermalMap.TryGetValue(material, out thermalMaterialList);
                if (thermalMaterialList == null)
                {
                    thermalMaterialList = new List<ThermalMaterial>();
                    materials.MaterialThermalMap.Add(material, thermalMaterialList);
                }

                ThermalMaterial thermalMaterial = thermalMaterialList.FirstOrDefault(m => Extension.IsEqual(m.ReferenceTemperature, referenceTemperature, 0.001));
                if (thermalMaterial == null)
                {
                    thermalMaterial = new ThermalMaterial(material, referenceTemperature);
                    thermalMaterialList.Add(thermalMaterial);
                }

                return thermalMaterial;
            }

            // Thermal branch: element parts with temperature-dependent materials are built, and
            // materials are added with the thermal flag; otherwise only the creep materials are
            // added.
            if (modelCreationParam.SetupNLA.IncludingTA)
            {
                // Returns before either AddMaterials call, so nothing from this method reaches the
                // model in that case.
                if (!thermalResult.Initialized)
                {
                    return;
                }

                IThermalLoadCase thermalLoadCase = null;
                // Only the first thermal load case is used for the whole model.
                if (thermalResult.LoadCases.Count > 0)
                {
                    thermalLoadCase = thermalResult.LoadCases.First().Value;
                }

                if (thermalLoadCase == null)
                {
                    return;
                }

                // temperature range of the whole model
                double minTemperature = Conversions.CentigradeToSystem(20d);
                // The 20 to 1000 degree defaults stay only when no cross-section has any point
                // temperatures; otherwise the first cross-section with data replaces them.
                double maxTemperature = Conversions.CentigradeToSystem(1000d);
                // Marks that no cross-section with data has been seen yet, so the first one sets
                // the range instead of being compared with the defaults.
                bool first = true;
                foreach (IThermalCrossSectionTemperature cssTemperature in thermalLoadCase.CrossSectionTemperatures)
                {
                    if (cssTemperature.PointTemperatures.Count != 0)
                    {
                        // Extremes are taken over every point and every stored temperature of the
                        // cross-section.
                        double max = cssTemperature.PointTemperatures.Max(it => it.Temperatures.Max());
                        double min = cssTemperature.PointTemperatures.Min(it => it.Temperatures.Min());
                        if (first)
                        {
                            minTemperature = min;
                            maxTemperature = max;
                        }
                        else
                        {
                            minTemperature = System.Math.Min(minTemperature, min);
                            maxTemperature = System.Math.Max(maxTemperature, max);
                        }

                        first = false;
                    }
                }

                // A span under 20 is widened by 10 on each side; for example, a range of 500 to
                // 510 becomes 490 to 520.
                if (!first && System.Math.Abs(maxTemperature - minTemperature) < 20d)
                {
                    minTemperature -= 10d;
                    maxTemperature += 10d;
                }

                // Members missing from mapRF leave memberReinforcedSections null, so their parts
                // get only component materials.
                foreach (IMember1D member in members)
                {
                    MemberReinforcedSections memberReinforcedSections;
                    mapRF.TryGetValue(member, out memberReinforcedSections);

                    foreach (IElement1D el in member.Elements1D)
                    {
                        IList<ElementPart> elementParts = new List<ElementPart>();
                        // The part list is registered for the element before it is filled, and
                        // later additions still show up through the map.
                        materials.ElementThermalMap.Add(el, elementParts);

                        IList<CrossSectionComponent> cssComponents;
                        // Component materials are taken from the element's begin cross-section
                        // only.
                        materials.CrossSectionCreepMatMap.TryGetValue(el.CrossSectionBegin, out cssComponents);

                        // Each thermal segment of the element becomes one element part spanning
                        // thEl.Begin to thEl.End.
                        foreach (IThermalCrossSectionTemperatureMember thEl in thermalLoadCase.GetAllCrossSectionTemperatureMember(el.Id))
                        {
                            IThermalCrossSectionPointTemperature firstPointTemperature = thEl.CrossSectionTemperature.PointTemperatures.FirstOrDefault();
                            // The whole segment is labelled with the first stored temperature of
                            // its first point, or 0 when the field has no points.
                            double refTemp = firstPointTemperature != null ? firstPointTemperature.Temperatures.FirstOrDefault() : 0d;

                            Dictionary<IMaterialMap, ThermalMaterial> thermalMaterials = new Dictionary<IMaterialMap, ThermalMaterial>();

                            // materials of the cross-section components
                            for (int cmpInx = 0; cmpInx < el.CrossSectionBegin.Components.Items.Count; cmpInx++)
                            {
                                // Looks up the creep material bound to this component index; one
                                // thermal variant per distinct material is kept in the dictionary.
                                CrossSectionComponent component = cssComponents.FirstOrDefault(it => it.ComponentIndex == cmpInx);
                                if (!thermalMaterials.ContainsKey(component.Material))
                                {
                                    thermalMaterials.Add(component.Material, GetOrAddThermalMaterial(component.Material, refTemp));
                                }
                            }

                            // materials of the longitudinal reinforcement
                            if (memberReinforcedSections != null)
                            {
                                // Keeps reinforced sections on this element for which any of four
                                // begin/end comparisons with the thermal segment holds, each with
                                // a 1e-10 tolerance, and drops repeated sections.
                                IEnumerable<IReinforcedSection> reinforcedSections = memberReinforcedSections.ReinforcedSection
                                    .Where(it => it.Element == el &&
                                        (Extension.IsGreaterOrEqual(it.Begin, thEl.Begin, 1e-10) ||
                                        Extension.IsLesserOrEqual(it.Begin, thEl.End, 1e-10) ||
                                        Extension.IsGreaterOrEqual(it.End, thEl.Begin, 1e-10) ||
                                        Extension.IsLesserOrEqual(it.End, thEl.End, 1e-10)))
                                    .Select(it => it.ReinfSection)
                                    .Distinct();

                                foreach (IReinforcedSection reinforcedSection in reinforcedSections)
                                {
                                    foreach (IReinfBarsGroupBase group in reinforcedSection.LongReinf.Groups)
                                    {
                                        foreach (IReinfBarBase bar in group.Bars)
                                        {
                                            IList<IMaterialMap> barMaterials;
                                            materials.MaterialMap.TryGetValue(bar.Material, out barMaterials);
                                            // The first material map registered for the bar's
                                            // material is the one used.
                                            IMaterialMap barMaterial = barMaterials.FirstOrDefault();
                                            if (!thermalMaterials.ContainsKey(barMaterial))
                                            {
                                                thermalMaterials.Add(barMaterial, GetOrAddThermalMaterial(barMaterial, refTemp));
                                            }
                                        }
                                    }
                                }
                            }

                            // The thermal cross-section pairs the begin cross-section with the
                            // thermal variants for this segment.
                            ThermalCss thermalCss = new ThermalCss(el.CrossSectionBegin, thermalMaterials);
                            elementParts.Add(new ElementPart(el, thEl.CrossSectionTemperature, thEl.Begin, thEl.End, thermalCss));
                        }

                        // parts of the element without temperature field
                        List<ElementPart> sortedParts = elementParts.OrderBy(ep => ep.Begin).ToList();
                        // Walks the parts in order of Begin starting at 0; wherever a part starts
                        // more than 1e-05 after the previous part's end, a part with no
                        // temperature field and 20 degree materials fills the gap. For example,
                        // parts 0.2 to 0.5 and 0.5 to 1.0 give a filler from 0 to 0.2.
                        double position = 0d;
                        foreach (ElementPart part in sortedParts)
                        {
                            if (!Extension.IsEqual(position, part.Begin, 1e-05))
                            {
                                // Filler parts use only the component materials at 20 degrees; no
                                // reinforcement variants are added to them.
                                double defaultTemperature = Conversions.CentigradeToSystem(20d);
                                Dictionary<IMaterialMap, ThermalMaterial> defaultMaterials = new Dictionary<IMaterialMap, ThermalMaterial>();
                                for (int cmpInx = 0; cmpInx < el.CrossSectionBegin.Components.Items.Count; cmpInx++)
                                {
                                    CrossSectionComponent component = cssComponents.FirstOrDefault(it => it.ComponentIndex == cmpInx);
                                    if (!defaultMaterials.ContainsKey(component.Material))
                                    {
                                        defaultMaterials.Add(component.Material, GetOrAddThermalMaterial(component.Material, defaultTemperature));
                                    }
                                }

                                ThermalCss defaultCss = new ThermalCss(el.CrossSectionBegin, defaultMaterials);
                                // The filler is appended to elementParts while the loop walks the
                                // separate sorted copy, so iteration is unaffected.
                                elementParts.Add(new ElementPart(el, null, position, part.Begin, defaultCss));
                            }

                            position = part.End;
                        }
                    }
                }

                // Temperature-dependent materials are generated over the model's temperature range
                // first, then the creep materials are added with the thermal flag set.
                AddMaterialsNLAIncludeTempDepend(analysisModelK2, minTemperature, maxTemperature, materials, modelCreationParam.SetupNLA.CreepBeta, concreteSettings, withoutDescendingBranch, sharedSettings);
                AddMaterialsNLAIncludeCreep(analysisModelK2, materials, modelCreationParam.SetupNLA.CreepBeta, concreteSettings, withoutDescendingBranch, true);
                // Returns so the non-thermal call below does not add the materials a second time.
                return;
            }

            // Without thermal analysis, the creep materials are added with the thermal flag
            // cleared.
            AddMaterialsNLAIncludeCreep(analysisModelK2, materials, modelCreationParam.SetupNLA.CreepBeta, concreteSettings, withoutDescendingBranch, false);
        }


        private void SetMeshSetupNLA(IMeshSetup meshSetup, IAnalysisModelSetup modelCreationParam, IContainerStorage structuralModelStorage)
        {
            // Minimum element count and maximum element size come straight from the NLA setup.
            meshSetup.NumFemElem1D = modelCreationParam.SetupNLA.MinNumElements1D;
            meshSetup.ElementSize = modelCreationParam.SetupNLA.MaxElementSize1D;
            meshSetup.NumFemElem1DVariable = modelCreationParam.SetupNLA.MinNumElements1D;
            // The first matching condition sets Divtoloned and returns: a tapered element gives
            // 0.5, and an element shorter than 0.5 gives 0.25. So a short element met before a
            // tapered one decides the value.
            foreach (IMember1D member in structuralModelStorage.GetContainer<IMember1D>())
            {

                foreach (IElement1D el in member.Elements1D)
                {
                    if (el is ITaperedElement)
                    {
                        meshSetup.Divtoloned = 0.5;
                        return;
                    }
                    double length = GeomOperation.GetLength(el.LineSegment);
                    if (length < 0.5)
                    {
                        // Inside the shorter-than-0.5 case, a length equal to 0.5 within the
                        // comparison tolerance gives 0.24 instead of 0.25.
                        if (Extension.IsEqual(length, 0.5))
                        {
                            meshSetup.Divtoloned = 0.24;
                            return;
                        }

                        meshSetup.Divtoloned = 0.25;
                        return;
                    }
                }
            }
            // Checked only if no element matched: a permanent prestressing case or any point load
            // on a line gives 0.5; if nothing matches, Divtoloned keeps its previous value.
            foreach (ILoadCase loadCase in structuralModelStorage.GetContainer<ILoadCase>())
            {
                if (loadCase.IsPermanentPrestressing)
                {
                    meshSetup.Divtoloned = 0.5;
                    return;
                }

                if (loadCase.PointLoadsOnLine.Count > 0)
                {
                    meshSetup.Divtoloned = 0.5;
                    return;
                }
            }
        }


        /// <summary>
        /// Create mesh on lines 
        /// </summary>
        /// <param name="analysisModel"></param>
        /// <param name="elementSize"></param>
        /// <param name="analysisNodes"></param>
        /// <param name="structuralStorage"></param>
        /// <param name="lineNodes"></param>
        private void CreateMeshOnLines1D(IAnalysisModel analysisModel, double elementSize, IList<IPoint3D> analysisNodes, IContainerStorage structuralStorage, IDictionary<ISegment3D, IList<IPoint3D>> lineNodes)
        {
            // Starts each distinct line segment with the initial relative positions.
            IDictionary<ISegment3D, IList<double>> relPositions1D = this.CreateRelPositions1D(structuralStorage);

            // The token can never be cancelled, so the update always runs to the end.
            CancellationToken ct = new CancellationToken(false);
            UpdateRelativePositions(relPositions1D, ct);

            // Intermediate points are added according to the element size from the mesh setup.
            IDictionary<ISegment3D, IList<double>> relativePositions = this.AddInterMediatePoints(elementSize, null, relPositions1D);

            IEnumerable<IInitialImperfectionOfPoint> initialImperfectionOfPoints = null;

            // Initial imperfections are applied only for geometric nonlinearity and only when the
            // storage has that container; otherwise null is passed.
            if (analysisModel.NlnGeom)
            {
                if (structuralStorage.IsContainer<IInitialImperfectionOfPoint>())
                {
                    initialImperfectionOfPoints = structuralStorage.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
                }
            }
            // Converts relative positions to 3D points in lineNodes.
            this.CreatePointsFromRelativePositions(relativePositions, lineNodes, initialImperfectionOfPoints);

            // Appends the line nodes to the model's node list, which is why mesh creation follows
            // AddNodes.
            this.AddNodesToAnalysisModel(lineNodes, analysisNodes);
        }

        private IDictionary<ISegment3D, IList<double>> CreateRelPositions1D(IContainerStorage structuralStorage)
        {
            IContainer<IMember1D> memberContainer = structuralStorage.GetContainer<IMember1D>();
            // Uses every member in the storage's member container.
            return this.CreateRelPositions1D(memberContainer.GetElements().Values);
        }

        private IDictionary<ISegment3D, IList<double>> CreateRelPositions1D(IEnumerable<IMember1D> members)
        {
            IDictionary<ISegment3D, IList<double>> relPositions1D = new Dictionary<ISegment3D, IList<double>>();
            foreach (IMember1D memberItem in members)
            {
                foreach (IElement1D element1DItem in memberItem.Elements1D)
                {
                    // Segments shared by several elements get a single entry, and the first list
                    // created for them is kept.
                    if (!relPositions1D.ContainsKey(element1DItem.LineSegment))
                    {
                        IList<double> relPositions = GetInitialRelativePositions();
                        relPositions1D.Add(element1DItem.LineSegment, relPositions);
                    }
                }
            }

            return relPositions1D;
        }
        #endregion
    }
}
