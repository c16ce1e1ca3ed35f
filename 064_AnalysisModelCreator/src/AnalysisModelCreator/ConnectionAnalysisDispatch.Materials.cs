/*
 * Builds the solver's material records for a connection model, plus buckling supports, eigenvalue
 * settings and the start of fire degradation. AddMaterials is the entry point. It first fills
 * mapMaterialsThickness with one isotropic material per distinct pair of source material and
 * thickness, then adds cloned steels for dissipative parts in capacity design, copies the
 * isotropic materials into the model and derives a nonlinear record for each steel entry. When
 * plastic weld elements are enabled, weld materials follow through AddMaterialsContainerAdp and
 * then AddWeldMaterialAdpNEL. Isotropic IDs come from the shared lastMaterialId counter, and
 * AddMaterialNEL relies on listCapacityMat and matIdsForHss having been filled by the earlier
 * steps.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO.Geometry3D;
using CI.Material;
using CI.StructuralElements;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.FireDesign;
using SyneLin.Connections.Model;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.ApplicationSettings.FireDesign;
using SyneLin.Connections.Model.CBFEM;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using static GALVENO.Extension;
using SyneLin.Connections.LayoutSlicing.CBFEM;
using PrideZa.Diagnostics;


namespace AnalysisModelCreator
{
    public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
    {
        /// <summary>
        /// The step order matters: every AddMaterialThickness call must come before
        /// AddMaterialsContainer and AddMaterialNEL, because both only iterate
        /// mapMaterialsThickness.
        /// </summary>
        public void AddMaterials(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // Both maps are recreated on every call, so a repeated call does not keep materials or
            // beam-plate thicknesses from an earlier connection model.
            mapMaterialsThickness = new Dictionary<IMaterial, IDictionary<double, MaterialIso>>();
            mapThicknessPlateBeams = new Dictionary<int, double>();

            foreach (KeyValuePair<int, IPlate> pair in connectionModel.AllPlates)
            {
                var material = pair.Value.Material;
                // The hollow flag is true only when the plate belongs to a connected beam with a
                // hollow section. It makes AddMaterialThickness record the new isotropic ID so
                // that AddMaterialNEL can apply the HSS yield reduction.
                var isHollowSection = pair.Value.Assembly is IConnectedBeam connectedBeam && connectedBeam.IsHollowSection();
                AddMaterialThickness(material, pair.Value.Thickness, isHollowSection);
            }

            foreach (KeyValuePair<int, IConnectedBeam> beam in connectionModel.Beams)
            {
                // Beam plates are registered under the beam's flange thickness rather than their
                // own. For example, every plate of a beam with flange thickness 0.012 maps to the
                // entry (material, 0.012).
                var flangeThickness = AnalysisModelCreatorOperations.GetFlangeThickness(beam.Value);
                foreach (KeyValuePair<int, IPlate> pair in beam.Value.Plates)
                {
                    SetThicknesPlateBeams(pair.Value, flangeThickness);
                    AddMaterialThickness(pair.Value.Material, flangeThickness, false);
                }
            }

            int nextAvailableMaterialId = 1;
            // Dissipative clones are built only when the mesh setup asks for a capacity design
            // check; otherwise listCapacityMat is left unchanged.
            bool shouldCreateDissipativeMaterials = (int)AnalysisType.CapacityDesign == analysisModel.MeshSetupData.AnalysisCheck;
            if (shouldCreateDissipativeMaterials)
            {
                // Clone IDs start above the largest ID among plate, beam-plate and weld materials,
                // so they cannot collide with them. For example, if the largest existing ID is 7,
                // the clones get 8, 9 and so on.
                nextAvailableMaterialId = GetMaterialLastID(connectionModel) + 1;
                listCapacityMat = new Dictionary<int, Tuple<IMaterial, DissipativeZoneSetting>>();

                foreach (KeyValuePair<int, IDissipativeZone> zone in connectionModel.DissipativeZones)
                {
                    var setting = zone.Value.Setting as DissipativeZoneSetting;
                    foreach (IConnectionPart part in zone.Value.DissipativeParts)
                    {
                        if (part is IPlate plate)
                        {
                            // Each dissipative plate gets its own clone, which becomes a new key
                            // in mapMaterialsThickness. AddMaterialNEL later recognises that key
                            // by reference through listCapacityMat. A plate listed in two zones
                            // would make Dictionary.Add throw on its repeated UniqueId.
                            IMaterial capacityMaterial = AnalysisModelCreatorOperations.CloneMaterial(plate.Material as IMatSteel);
                            capacityMaterial.Id = nextAvailableMaterialId++;
                            listCapacityMat.Add(plate.UniqueId, new Tuple<IMaterial, DissipativeZoneSetting>(capacityMaterial, setting));
                            AddMaterialThickness(capacityMaterial, plate.Thickness, false);
                        }
                        else if (part is IConnectedBeam dissipativeBeam)
                        {
                            var flangeThickness = AnalysisModelCreatorOperations.GetFlangeThickness(dissipativeBeam);
                            foreach (KeyValuePair<int, IPlate> pair in dissipativeBeam.Plates)
                            {
                                // Each plate of a dissipative beam also gets a separate clone,
                                // keyed by the plate's UniqueId, and it carries the zone's
                                // setting.
                                IMaterial capacityMaterial = AnalysisModelCreatorOperations.CloneMaterial(pair.Value.Material as IMatSteel);
                                capacityMaterial.Id = nextAvailableMaterialId++;
                                listCapacityMat.Add(pair.Value.UniqueId, new Tuple<IMaterial, DissipativeZoneSetting>(capacityMaterial, setting));
                                AddMaterialThickness(capacityMaterial, pair.Value.Thickness, false);
                                // The clone is registered under both the plate's own thickness and
                                // the flange thickness when these differ, so an entry exists for
                                // either value. When they are equal, the second call would be a
                                // no-op anyway.
                                if (flangeThickness != pair.Value.Thickness)
                                {
                                    AddMaterialThickness(capacityMaterial, flangeThickness, false);
                                }
                            }
                        }
                    }
                }
            }

            // This copies each isotropic material from mapMaterialsThickness into the model once.
            // The nonlinear records built next reuse the same IDs.
            AddMaterialsContainer(analysisModel as AnalysisModelK2);
            AddMaterialNEL(analysisModel, connectionModel);

            // The weld maps are cleared first because AddMaterialsContainerAdp fills them with
            // Dictionary.Add keyed by weld UniqueId, which would throw on a second call within the
            // same instance.
            if (meshSetup.ApplyPlasticWeldElements)
            {
                mapMaterialsAdp.Clear();
                mapMaterialsWld.Clear();
                AddMaterialsContainerAdp(analysisModel as AnalysisModelK2, connectionModel.Welds);
                AddWeldMaterialAdpNEL(analysisModel, connectionModel);
            }
        }

        /// <summary>
        /// This records the flange thickness for a beam plate only under the SNIP_CP_53_13330_2016
        /// design code, and only when that thickness is above 0.0001, which treats a near-zero
        /// value as "no flange". A plate UniqueId seen twice would make Add throw.
        /// </summary>
        private void SetThicknesPlateBeams(IPlate plate, double flangeThickness)
        {
            if (meshSetup.DesignCode == (int)DesignCode.SNIP_CP_53_13330_2016)
            {
                if (flangeThickness > 0.0001)
                {
                    mapThicknessPlateBeams.Add(plate.UniqueId, flangeThickness);
                }
            }
        }

        /// <summary>
        /// Additing material log nonlinearity.
        /// </summary>
        /// <param name="analysisModel">
        /// Analysis model.
        /// </param>
        private void AddMaterialNEL(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // One nonlinear record is produced for each pair of material and thickness. Non-steel
            // materials are skipped, so they get an isotropic material but no record.
            foreach (var listPlate in mapMaterialsThickness)
            {
                foreach (var plate in listPlate.Value)
                { // Key = thickness, Value = MaterialIso
                    var structuralMat = listPlate.Key;
                    var structuralMatSteel = structuralMat as IMatSteel;
                    if (structuralMatSteel != null)
                    {
                        // The lookup is by reference, so only the clones made in AddMaterials
                        // count as dissipative; the original materials of the same plates do not.
                        var isDissipative = GetDisspativeMaterialFactor(structuralMat, out DissipativeZoneSetting dissipativeSetting);
                        var isMemberHss = matIdsForHss.Contains(plate.Value.ID);
                        // epMax is the plastic strain limit, using the high-strength steel value
                        // when applicable. It is reused below both as Epmax and as the divisor in
                        // the dissipative hardening.
                        var epMax = SteelLimitStrain(structuralMatSteel, meshSetup);

                        var modulus = structuralMat.E;
                        // The default hardening slope is E/1000. For example, E = 210000 gives 210
                        // before the conversion applied further down.
                        var hardening = modulus * 0.001;
                        // The yield strength depends on the thickness key, so the same steel at
                        // two thicknesses can get two different limits.
                        var limit = structuralMatSteel.GetFy(plate.Key);
                        var safetyFactor = epMax;
                        
                        IMaterialNonlinearity elementMatNel = new MaterialNonlinearity();
                        if (isDissipative && dissipativeSetting != null)
                        { // special NEL for capacity design
                            var H = codeBridge.SeismicHardening(structuralMat, dissipativeSetting.StrainHardeningFactor, dissipativeSetting.ApplyStrainHardening);
                            var capacityCoefficient = codeBridge.CapacityCoefficient(structuralMat, true, dissipativeSetting);
                            // The capacity-design slope spreads the stress increase
                            // limit·coef·(H−1) over the strain limit, with E/1000 as a floor. For
                            // example, fy 355, coef 1.1, H 1.2 and epMax 0.05 give 1562, which
                            // beats 210.
                            hardening = Math.Max(limit * capacityCoefficient * (H - 1) / safetyFactor, modulus / 1000);
                            // The yield limit is raised by the same capacity coefficient, which is
                            // queried a second time here.
                            limit *= codeBridge.CapacityCoefficient(structuralMat, true, dissipativeSetting);
                            elementMatNel.Dissipative = true;
                        }

                        var isConnectionModelFromMember = IsConnectionModelFromMember(connectionModel);
                        // The HSS yield reduction applies only to hollow-section materials that
                        // are not dissipative, and not when the connection model comes from a
                        // member.
                        if (isMemberHss && dissipativeSetting == null && !isConnectionModelFromMember)
                        {
                            limit *= codeBridge.HssFyReduction(structuralMatSteel, plate.Key);
                        }
                        
                        // create material
                        elementMatNel.ID = plate.Value.ID;
                        // A modulus equal to the hardening, or either value being NaN, would make
                        // the conversion below divide by zero or propagate NaN. The values are
                        // only logged and the record is still created.
                        if (modulus.Equals(hardening) || double.IsNaN(modulus) || double.IsNaN(hardening))
                        {
                            ideaLogger.LogDebug("In method private void AddMaterialNEL: {e}, {et}, {CodeBridge}",
                                modulus, hardening, codeBridge.ToString());
                        }

                        // The tangent slope h is converted as E·h/(E−h). For example, E 210000 and
                        // h 210 give about 210.21.
                        elementMatNel.Hardening = modulus * hardening / (modulus - hardening);
                        elementMatNel.Limit = limit;
                        elementMatNel.Ucrit = meshSetup.StopAtLimitStrain;
                        elementMatNel.Epmax = epMax;
                        elementMatNel.IsHighStrengthSteel = structuralMatSteel.IsHighStrengthSteel();

                        // Non-dissipative steel takes one of two limits. A buckling check replaces
                        // the limit, including any HSS reduction, with fu divided by the
                        // horizontal tying coefficient. Other checks multiply the yield limit by
                        // the code's safety factor for yield strength.
                        if (!isDissipative)
                        {
                            if (analysisModel.MeshSetupData.AnalysisCheck == (int) AnalysisType.Buckling)
                            {
                                var fu = structuralMatSteel.GetFu(plate.Key);
                                elementMatNel.Limit = fu;
                                var e = codeBridge.HorizontalTyingCoeffMu();
                                elementMatNel.Limit /= e;
                            }
                            else
                            {
                                elementMatNel.Limit *= codeBridge.GetMaterialSafetyFactorForYieldStrength(structuralMatSteel, plate.Key);
                            }
                        }
                        
                        analysisModel.MaterialsNel.Add(elementMatNel);
                        // The record is also mapped back to its source steel in
                        // mapMatNelWithMatSteel for later lookups.
                        mapMatNelWithMatSteel.Add(elementMatNel, structuralMatSteel);
                        AddGeneralDiagram(structuralMatSteel, elementMatNel, analysisModel);
                    }
                }
            }
        }

        /// <summary>
        /// The maximum plastic deformation limit in solver. High strength steel receives its own limit value.
        /// </summary>
        /// <param name="steel">IMatsSteel</param>
        /// <param name="msetup">IMeshSetup</param>
        /// <returns>The limit for high strength steel, otherwise the limit strain of the mesh setup</returns>
        public double SteelLimitStrain(IMatSteel steel, IMeshSetup msetup)
        {
            // The high-strength steel check is made on the material itself, so the thickness plays
            // no part in choosing the limit.
            if (steel.IsHighStrengthSteel())
            {
                return msetup.LimitPlasticStrainForHighStrengthSteel;
            }
            return msetup.LimitStrain;
        }

        private void AddGeneralDiagram(IMatSteel source, IMaterialNonlinearity target, IAnalysisModel analysisModel)
        {
        }

        /// <summary>
        /// Finds the capacity design setting assigned to the given material.
        /// </summary>
        /// <param name="structuralMat">
        /// The material to look for.
        /// </param>
        /// <returns>True if the material is a capacity design material</returns>
        private bool GetDisspativeMaterialFactor(IMaterial structuralMat, out DissipativeZoneSetting hdFactor)
        {
            // The method scans listCapacityMat for the first clone that is the same object as
            // structuralMat. It returns false with a null setting when the list was never built or
            // nothing matches.
            hdFactor = null;
            if (listCapacityMat != null)
            {
                foreach (var hdMatPair in listCapacityMat)
                {
                    if (hdMatPair.Value.Item1 == structuralMat)
                    {
                        hdFactor = hdMatPair.Value.Item2;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds listplates into materialContainer.
        /// </summary>
        /// <param name="analysisModel"> Represents AnalysisModel. </param>
        private void AddMaterialsContainer(AnalysisModelK2 analysisModel)
        {
            // The Contains check keeps an isotropic material from being added twice when the model
            // already holds it.
            foreach (KeyValuePair<IMaterial, IDictionary<double, MaterialIso>> listPlate in mapMaterialsThickness)
            {
                foreach (var plate in listPlate.Value)
                {
                    if (!analysisModel.MaterialsIso.Contains(plate.Value))
                    {
                        analysisModel.MaterialsIso.Add(plate.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Add CHSBeam map with material.
        /// </summary>
        /// <param name="material">IMaterial</param>
        /// <param name="thickness">IThickness</param> 
        /// <param name="isHss">Flag, that beam is HSS beam</param>
        private void AddMaterialThickness(IMaterial material, double thickness, bool isHss)
        {
            // A material gets one isotropic entry per distinct thickness, and repeats are ignored.
            // The HSS flag is recorded only when an entry is first created, so a later
            // hollow-section plate with an already-seen pair of material and thickness does not
            // mark it.
            if (!mapMaterialsThickness.TryGetValue(material, out IDictionary<double, MaterialIso> listPlates))
            {
                listPlates = new Dictionary<double, MaterialIso>();
                MaterialIso materialIso = CreateMatIso(material);
                listPlates.Add(thickness, materialIso);
                mapMaterialsThickness.Add(material, listPlates);
                AddMaterialMapForHssBeam(isHss, materialIso.ID);
            }
            else if (!listPlates.ContainsKey(thickness))
            {
                MaterialIso materialIso = CreateMatIso(material);
                listPlates.Add(thickness, materialIso);
                AddMaterialMapForHssBeam(isHss, materialIso.ID);
            }
        }

        private void AddMaterialMapForHssBeam(bool isHss, int materialIsoId)
        {
            if (isHss)
            {
                matIdsForHss.Add(materialIsoId);
            }
        }

        /// <summary>
        /// Each call consumes one ID from lastMaterialId, even when the caller later discards the
        /// result.
        /// </summary>
        public MaterialIso CreateMatIso(IMaterial material)
        {
            MaterialIso matIso = new MaterialIso();
            matIso.Emodulus = material.E;
            matIso.Gmodulus = material.G;
            matIso.Nu = material.Poisson;
            matIso.ID = lastMaterialId++;
            matIso.Rho = material.UnitMass;
            matIso.A = material.ThermalExpansion;

            // For timber, the shear modulus is recomputed isotropically as E/(2(1+ν)). For
            // example, E 11000 and ν 0.3 give about 4230.8.
            if (material is IMatTimber)
            {
                matIso.Gmodulus = material.E / (2 * (1 + material.Poisson));
            }
            return matIso;
        }

        /// <summary>
        /// The method returns the largest material ID over all plates, beam plates and welds, or 0
        /// when all three are empty, in which case the first clone gets ID 1.
        /// </summary>
        private int GetMaterialLastID(IConnectionModel connectionModel)
        {
            var materialLastId = 0;
            foreach (KeyValuePair<int, IPlate> pair in connectionModel.AllPlates)
            {
                var material = pair.Value.Material;
                if (materialLastId < material.Id)
                    materialLastId = material.Id;
            }
            foreach (KeyValuePair<int, IConnectedBeam> beam in connectionModel.Beams)
            {
                foreach (KeyValuePair<int, IPlate> pair in beam.Value.Plates)
                {
                    var material = pair.Value.Material;
                    if (materialLastId < material.Id)
                        materialLastId = material.Id;
                }
            }
            foreach (KeyValuePair<int, IWeld> pair in connectionModel.Welds)
            {
                var material = pair.Value.Material;
                if (materialLastId < material.Id)
                    materialLastId = material.Id;
            }

            return materialLastId;
        }
        
        /// <summary>
        /// One nonlinear weld record is built per entry of mapMaterialsAdp, so
        /// AddMaterialsContainerAdp must run first. Its ID is taken from the matching isotropic
        /// weld material.
        /// </summary>
        private void AddWeldMaterialAdpNEL(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            // k = coefficient k for adp
            var beta = codeBridge.HardeningCoefficient(analysisModel.MeshSetupData.WeldKcoeffConstant);
            // ToDictionary throws if two welds share a UniqueId.
            var mapWelds = connectionModel.Welds.Values.ToDictionary(g => g.UniqueId, g => g);
            foreach (KeyValuePair<int, IMaterial> mapMaterial in mapMaterialsAdp)
            {

                var steel_fu = 0.0;
                var steelFyMaterial = 0.0;
                var steel_fu_base_mat = 0.0;
                var materialAdp = mapMaterial.Value;
                // The adp material's fu seeds both ultimate strengths. When the weld is found,
                // WeldsMaterial overwrites them together with the yield value.
                if (materialAdp is IMatSteel mat)
                {
                    steel_fu = steel_fu_base_mat = mat.fu;
                }

                if (mapWelds.TryGetValue(mapMaterial.Key, out var weld))
                {
                    WeldsMaterial(weld, 
                        out steel_fu, 
                        out steelFyMaterial, 
                        out steel_fu_base_mat);
                }

                // weldGroupId holds the weld's plastic strain limit. When the yield value counts
                // as high strength, it is the smaller of the general limit and the high-strength
                // limit; otherwise it is the general limit alone.
                var weldGroupId = steelFyMaterial.IsHighStrengthSteel() ? Math.Min(this.meshSetup.LimitStrain, this.meshSetup.LimitPlasticStrainForHighStrengthSteel) : this.meshSetup.LimitStrain;

                IWeldData weldData = new WeldData();
                SetWeldData(weld, steel_fu_base_mat, steel_fu, ref weldData);

                // Under SNIP_CP_53_13330_2016 the weld length is replaced by the value from
                // WeldHelperSNIP, which is recomputed for every weld.
                if (analysisModel.MeshSetupData.DesignCode == (int)DesignCode.SNIP_CP_53_13330_2016)
                {
                    if (WeldHelperSNIP.GetWeldLengthsSNIP(connectionModel).TryGetValue(weld.UniqueId, out double weldLength))
                    { weldData.Length = weldLength; }
                }
                

                var sigmaCapacity = codeBridge.WeldSigmaLimit(weldData);
                // The nonlinear limit is the code's weld capacity scaled by the hardening
                // coefficient beta.
                var sigma = sigmaCapacity * beta;
                var materialId = materialAdp.Id;
                // The ID of the isotropic material created for this weld takes precedence. The adp
                // material's own ID is used only when no such entry exists.
                if (mapMaterialsWld.TryGetValue(mapMaterial.Key, out var weldMaterialIso))
                {
                    materialId = weldMaterialIso.ID;
                }

                IMaterialNonlinearity elementMatNel = new MaterialNonlinearity();
                elementMatNel.ID = materialId;
                elementMatNel.WeldMat = true;

                LogHardeningAttributesIfUnusual(weldGroupId, sigmaCapacity, weldData.Fuw, beta, "private void AddWeldMaterialAdpNEL");

                // The slope covers the gap between beta·capacity and the full capacity over the
                // strain limit. For example, capacity 400, beta 0.9 and strain 0.05 give a slope
                // of 800 and a limit of 360.
                elementMatNel.Hardening = sigmaCapacity * (1 - beta) / weldGroupId;
                elementMatNel.Limit = sigma;
                elementMatNel.Ucrit = meshSetup.StopAtLimitStrain;
                elementMatNel.Epmax = weldGroupId;
                elementMatNel.Wsmax = codeBridge.WsMax(weld, sigma, weldGroupId, sigmaCapacity, steel_fu, steel_fu_base_mat);
                elementMatNel.Wtype = codeBridge.Wtype(weld);
                elementMatNel.WtypeC1 = codeBridge.WtypeC1(weldData);
                elementMatNel.WtypeC2 = codeBridge.WtypeC2(weldData);

                // The record goes into both the general nonlinear list and the weld-only list.
                analysisModel.MaterialsNel.Add(elementMatNel);
                analysisModel.MaterialsNelWelds.Add(elementMatNel);
            }
        }

        /// <summary>
        /// Adds listplates into materialContainer.
        /// </summary>
        /// <param name="analysisModel"> Represents AnalysisModel. </param>
        public void AddMaterialsContainerAdp(AnalysisModelK2 analysisModel, IDictionary<int, IWeld> welds)
        {
            // Every weld gets its own isotropic material built from its critical material, even
            // when several welds share it. A duplicate weld UniqueId would make Add throw.
            foreach (var weld in welds.Values)
            {
                IMaterial mat = codeBridge.GetCriticalMaterial(weld);

                MaterialIso matIso = new MaterialIso();
                matIso.Emodulus = mat.E;
                matIso.Gmodulus = mat.G;
                matIso.Nu = mat.Poisson;

                // For prestressing steel, the shear modulus is recomputed as E/(2(1+ν)) instead of
                // being read from the material.
                if (mat is IMatPrestressSteel)
                {
                    matIso.Gmodulus = mat.E / (2 * (1 + mat.Poisson));
                }

                matIso.ID = lastMaterialId++;
                matIso.Rho = mat.UnitMass;
                analysisModel.MaterialsIso.Add(matIso);
                mapMaterialsAdp.Add(weld.UniqueId, mat);
                mapMaterialsWld.Add(weld.UniqueId, matIso);
            }
        }

        /// <summary>
        /// Adds a buckling load case with spc1 buckling supports to the SolverModel.
        /// </summary>
        /// <param name="analysisModel">
        /// The invoking SolverModel
        /// </param>
        public void AddBucklingSubCase(IAnalysisModel analysisModel)
        {
            // subcase nodes for supports
            var subcaseId = (int)CBFEMModelTypes.Buckling;
            // The buckling load case takes its ID from CBFEMModelTypes.Buckling.
            var secondSubcase = new SolverLoadCase { ID = subcaseId };
            analysisModel.LoadCases.Add(secondSubcase);

            // The support groups are cleared so that nodes from an earlier call are not
            // constrained again.
            supportedPointsAll.Clear();
            supportedPointsFreeX.Clear();
            supportedPointsFixRxRyRz.Clear();
            supportedPointsFixZRxRy.Clear();
            supportedPointsFixYRxRz.Clear();
            supportedPointsFreeZ.Clear();

            // Only default-type single-point constraints on mapped nodes are sorted. The
            // constrained-DOF string picks the group, and strings not listed in the switch are
            // ignored.
            foreach (ISinglePointConstraint spc in analysisModel.SinglePointsConstraint) // fill support nodes according to type
                if (spc.ID == (int)SupportTypeGH.Default && analysisModel.MapedNodes.TryGetValue(spc.IdNode, out IPoint3D node))
                    switch ((spc as SinglePointConstraint).CreateSupString())
                    {
                        case "456": // for bck compensate with 23 
                            supportedPointsFixRxRyRz.Add(node as Node);
                            break;
                        case "23456": // for bck compensate with 1
                            supportedPointsFreeX.Add(node as Node);
                            break;
                        case "345": // for bck compensate with 2, Rx, Ry
                            supportedPointsFixZRxRy.Add(node as Node);
                            break;
                        case "246": // for bck compensate with 3, Rx, Ry
                            supportedPointsFixYRxRz.Add(node as Node);
                            break;
                        case "123456": // for bck compensate anything
                            supportedPointsAll.Add(node as Node);
                            break;
                        case "12456": // for bck compensate with 3
                            supportedPointsFreeZ.Add(node as Node);
                            break;
                    }

            // Nodes of CB conditions become fully fixed unless one of the first five groups
            // already holds them.
            foreach (CBcond cb in (analysisModel as AnalysisModelK2).CBconds)
            
                if (analysisModel.MapedNodes.TryGetValue(cb.GC, out IPoint3D nd))
                    if (!supportedPointsAll.Contains(nd) && !supportedPointsFixRxRyRz.Contains(nd) && !supportedPointsFreeX.Contains(nd) && !supportedPointsFixZRxRy.Contains(nd) && !supportedPointsFixYRxRz.Contains(nd))
                        supportedPointsAll.Add(nd as Node);
                
            // Four of the groups share the same buckling constraint routine; the fully fixed group
            // and the free-Z group each get their own.
            ConnectSpcBucklingFixXRxRyRz(supportedPointsFixRxRyRz, analysisModel, subcaseId);
            ConnectSpcBucklingFixXRxRyRz(supportedPointsFreeX, analysisModel, subcaseId);
            ConnectSpcBucklingFixXRxRyRz(supportedPointsFixZRxRy, analysisModel, subcaseId);
            ConnectSpcBucklingFixXRxRyRz(supportedPointsFixYRxRz, analysisModel, subcaseId);
            ConnectSpcFullFix(supportedPointsAll, analysisModel, subcaseId);
            ConnectSpcFreeZ(supportedPointsFreeZ, analysisModel, subcaseId);
        }

        /// <summary>
        /// Setting Eigb for buckling.
        /// </summary>
        /// <param name="analysisModel"> Represents AnalysisModel. </param>
        public void SetEigb(IAnalysisModel analysisModel, IElementsList elementsList)
        {
            (analysisModel as AnalysisModelK2).Eigbs.Clear();

            // Any existing entries are cleared and exactly one Eigb is added. Nep is copied only
            // when it is positive, otherwise the Eigb default stays.
            Eigb eigb = new Eigb();

            if (analysisModel.MeshSetupData != null && analysisModel.MeshSetupData.Nep > 0)
            {
                eigb.Nep = analysisModel.MeshSetupData.Nep;
            }

            // When an element list is given, its ID restricts the eigenvalue entry to that list;
            // without one, IEL keeps its default.
            if (elementsList != null)
            {
                eigb.IEL = elementsList.ID;
            }

            (analysisModel as AnalysisModelK2).Eigbs.Add(eigb);
        }

        /// <summary>
        /// This does nothing unless the analysis check is Fire. The deformation mode switches the
        /// calculation mode from FireDesign to Deformation.
        /// </summary>
        private void SetFireAnalysisDegradations(IAnalysisModel analysisModel, IConnectionModel connectionModel)
        {
            var isFireAnalysis = meshSetup.AnalysisCheck == (int)AnalysisType.Fire;
            if (isFireAnalysis)
            {
                var temperature = 0.0;
                var fireDesign = fireDesignService.GetSteelFireDesign(isFireAnalysis);
                var fireTemprCalculator = fireDesignService.GetFireTemperatureCalculator();
                var calculationMode = FireDesignCalculationMode.FireDesign;
                if (this.meshSetup.FireDesignMode == (int)AnalysisMode.Deformation)
                {
                    calculationMode = FireDesignCalculationMode.Deformation;
                }
                            
                // Plates are processed before bolts and welds. Bolts and welds receive a starting
                // temperature of 0.0.
                SetFireDesignPlates(analysisModel, connectionModel, fireDesign, fireTemprCalculator, calculationMode);
                SetFireDesignBolts(analysisModel, connectionModel, temperature, fireDesign, calculationMode);
                SetFireDesignWelds(analysisModel, connectionModel, temperature, fireDesign, calculationMode);
            }
        }

        /// <summary>
        /// The method returns the highest temperature among connected plates that already have a
        /// calculated temperature in mapCalculatedFdPlatesTempr, or 0.0 when none is found or the
        /// list is empty.
        /// </summary>
        private double GetBoltWeldFireDesignTemprFromCalculatedPlates(IList<IPlate> connectedPlates)
        {
            double maxBoltFireTempr = 0.0;
            foreach (var connectedPlate in connectedPlates)
            {
                var isFound = mapCalculatedFdPlatesTempr.TryGetValue(connectedPlate, out double plateTempr);
                if(isFound && plateTempr > maxBoltFireTempr)
                {
                    maxBoltFireTempr = plateTempr;
                }
            }
            return maxBoltFireTempr;
        }

        /// <summary>
        /// Set FireDesign Temperature and DegradationFactor for fire check.
        /// </summary>
        /// <param name="analysisModel"> analysisModel. </param>
        /// <param name="connectionModel"> connectionModel. </param>
        public void SetFireDesignBolts(IAnalysisModel analysisModel, IConnectionModel connectionModel, double temperature, ISteelFireDesign steelFireDesign,
            FireDesignCalculationMode fireDesignCalculationMode)
        {
            // Grids with no fasteners are skipped.
            foreach (IFastenerGrid boltGrid in connectionModel.ConnectorGrids.Values)
            {
                IList<IConnector> connectors = boltGrid.Fasteners;
                if (connectors.Any())
                {
                    // When all fasteners in a grid share the same properties, the grid is degraded
                    // once through its first connector; otherwise each connector is degraded
                    // separately.
                    if (true == connectors.AllEqual(x => x?.Properties))
                    {
                        FireDegradeBoltConnector(connectors.FirstOrDefault(),
                            boltGrid,
                            analysisModel,
                            connectionModel,
                            temperature,
                            steelFireDesign,
                            fireDesignCalculationMode);
                    }
                    else
                    {
                        foreach (var boltSingleConnector in connectors)
                        {
                            FireDegradeBoltConnector(boltSingleConnector,
                                boltGrid,
                                analysisModel,
                                connectionModel,
                                temperature,
                                steelFireDesign,
                                fireDesignCalculationMode);
                        }
                    }
                }
            }
        }
    }
}
