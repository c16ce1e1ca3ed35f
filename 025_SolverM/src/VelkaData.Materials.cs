/*
 * Keeps the material list of a structure consistent while materials are cloned, swapped, derived
 * or reclassified. Every lookup goes through materialIds, which maps a material id to its index in
 * the material list, so the id and ix stored on each Material must match that map. Derived
 * materials get a fresh id one above the current maximum and the next index, and are cached by key
 * in mod_creep_created_mats or mod_created_surf_secs so each variant is created once. Swaps also
 * update material_children and the material_FemPnLin set, which the static type checks
 * MaterialForFempnlin and IsTensionStiffening decide on. The Material half holds the id
 * bookkeeping, reflection-based interpolation and enum conversions from the XML input types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SolverMc;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Materials
        {
            /// <summary>
            /// Equality comparer for a pair of original material id and list of surface
            /// modifications. It compares list elements by reference and position, so two separate
            /// list instances holding the same modification objects in the same order count as one
            /// key. Equals and GetHashCode must stay consistent: if list comparison changes, the
            /// hash must change with it.
            /// </summary>
            [Serializable]
            public class ModCreatedSurfSecsKeyComparer : IEqualityComparer<(int orgMatId, List<StructureModification.SurfaceModification> mods)>
            {

                /// <summary>
                /// Keys match when the ids are equal, the lists have the same length and each
                /// position holds the very same object. Example: [a, b] and a second list [a, b]
                /// match; [a, b] and [b, a] do not; two value-equal but distinct modification
                /// objects do not. Two empty lists with the same id match.
                /// </summary>
                public bool Equals((int orgMatId, List<StructureModification.SurfaceModification> mods) k1, (int orgMatId, List<StructureModification.SurfaceModification> mods) k2)
                {
                    bool ret = false;
                    // Checking Count first keeps the k2.mods[i] access in range during the loop.
                    if (k1.orgMatId.Equals(k2.orgMatId) && k1.mods.Count.Equals(k2.mods.Count))
                    {
                        ret = true;
                        int count = k1.mods.Count;
                        for (int i = 0; i < count; i++)
                        {
                            if (!ReferenceEquals(k1.mods[i], k2.mods[i]))
                            {
                                ret = false;
                                break;
                            }
                        }
                    }
                    return ret;
                }

                /// <summary>
                /// Mixes orgMatId with a hash taken over the mods list. Keys that Equals accepts
                /// must produce the same value here, so that list hash may depend only on element
                /// identities and order, not on the list instance.
                /// </summary>
                public int GetHashCode((int orgMatId, List<StructureModification.SurfaceModification> mods) obj)
                {
                    return SolverMc.Functions.CombineHashes(obj.orgMatId, SolverMc.Functions.CombineHashes(obj.mods, 17, 31), 31);
                }
            }

            //Set material Id and Index
            public VelkaData.Materials DeepCloneMaterials(List<int> onlySelectedMaterials)
            {
                // Builds a separate Materials whose entries are deep clones, re-indexed 0..n-1 in
                // the order of the given ids while id and id_org are kept. Example:
                // onlySelectedMaterials [7, 3] gives the clone of 7 at ix 0 and the clone of 3 at
                // ix 1. With null, all ids in materialIds are cloned in its enumeration order.
                VelkaData.Materials ret = new VelkaData.Materials();
                List<int> materialsToClone = onlySelectedMaterials != null ? onlySelectedMaterials : materialIds.Keys.ToList();
                int iMat = -1;
                foreach (int matId in materialsToClone)
                {
                    iMat++;
                    VelkaData.Material mat = VelkaData.DeepClone(GetMaterialById(matId));
                    mat.SetIdIx(mat.id_org, mat.id, iMat);
                    ret.AddMaterial(mat);
                }
                return ret;
            }

            /// <summary>
            /// Replaces each listed material in place with a deep clone of mod.new_material. The
            /// slot keeps its old id and index, so anything that refers to the material by id now
            /// resolves to the replacement.
            /// </summary>
            public void Modify(StructureModification.MaterialModification.MaterialModificationSwap mod)
            {
                foreach (int id in mod.materials)
                {
                    // A fresh clone for each replaced id, so the slots never share one object and
                    // later factor modifications on one do not reach the others.
                    VelkaData.Material mat = VelkaData.DeepClone(GetMaterialById(mod.new_material));
                    int ix = IdToIxMaterial(id);
                    // The clone still carries new_material's id at this point, so that id becomes
                    // id_org while the replaced id and its index are taken over. Example: swapping
                    // id 5 for new_material 9 gives id_org 9, id 5, ix = old index of 5.
                    mat.SetIdIx(mat.id, id, ix);
                    material[ix] = mat;             //replace existing material with Id=id

                    //save tracking of material creation
                    if (mat.id_org != null)
                    {
                        // Records which slot ids were filled from each source material; the list
                        // for a source id is created on first use and appended to afterwards.
                        if (this.material_children.ContainsKey(mat.id_org.Value))
                            this.material_children[mat.id_org.Value].Add(mat.id);
                        else
                            this.material_children.Add(mat.id_org.Value, new List<int>(1) { mat.id });
                    }

                    // Keeps material_FemPnLin in step with the new material type: the replaced id
                    // is added when the replacement needs nonlinear handling and removed when it
                    // does not. The set is keyed by the slot id, not by new_material.
                    if (material_FemPnLin.Contains(id))
                    {
                        if (!MaterialForFempnlin(mat))
                            material_FemPnLin.Remove(id);
                    }
                    else
                    {
                        if (MaterialForFempnlin(mat))
                            material_FemPnLin.Add(id);
                    }
                }
            }
            /// <summary>
            /// Looks up mod_creep_created_mats; if the material already exists returns its matId, else creates a new material and returns the new matId
            /// Be carefull with modification of Materials[]
            /// </summary>
            /// <param name="creep_coef"></param>
            /// <param name="matId"></param>
            /// <returns></returns>
            public int ModifyMaterial(double creep_coef, int matId)
            {
                // Returns the id of a material that is matId scaled by creep_coef, creating it
                // only the first time that pair is requested.
                int ret = matId;
                // The coefficient is stored as float in the key, so values that round to the same
                // float share one derived material.
                var modCreepId = (matId, (float)creep_coef);
                if (mod_creep_created_mats.TryGetValue(modCreepId, out int materialNewId))
                {
                    ret = materialNewId;
                }
                else
                {
                    var mat = GetMaterialById(matId);
                    VelkaData.Material matModified = VelkaData.DeepClone(mat);
                    // id_org points at the root original when matId is itself derived, so chains
                    // of derivations keep the first id. The new id is the current maximum plus one
                    // and the index is the current count. Example: ids {1, 2, 7} in three entries
                    // give id 8, ix 3.
                    matModified.SetIdIx(mat.id_org.HasValue ? mat.id_org.Value : mat.id, this.materialIds.Keys.Max() + 1, this.material.Count); //new mats num, does not exist in BIM
                    // The factor carries a null materials list because it is applied directly to
                    // this one clone.
                    matModified.Modify(new StructureModification.MaterialModification.MaterialModificationFactor(null, creep_coef));
                    this.AddMaterial(matModified);
                    // Cached only after AddMaterial, so a repeated call returns the already
                    // registered material.
                    mod_creep_created_mats.Add(modCreepId, matModified.id);//save modified and created material with Id of new material
                    ret = matModified.id;
                }
                return ret;
            }

            /// <summary>
            /// This is for defining a new material ... by factor for example
            /// </summary>
            /// <param name="mod"></param>
            /// <param name="mat"></param>
            /// <returns>returns modifed material</returns>
            public VelkaData.Material ModifyMaterial(List<StructureModification.SurfaceModification> mod, VelkaData.Material mat)
            {
                // Returns a material that is mat with the merged surface modifications applied,
                // reusing one created earlier for the same key. A null mat is returned as null.
                var matModified = mat;
                if (matModified != null)
                {
                    // The key uses mat.id, not id_org, so a derived material used as input gets
                    // its own entries.
                    var modCreatedSurfaceSectionKey = (matModified.id, mod);
                    // The cache is skipped for id -1, the default id of a Material that was never
                    // assigned one. Such materials get a new clone on every call and are never
                    // recorded.
                    if (modCreatedSurfaceSectionKey.id > -1 && mod_created_surf_secs.TryGetValue(modCreatedSurfaceSectionKey, out int ret))
                        matModified = GetMaterialById(ret); //Material with  cross_section modification has been already created. Do not create again.
                    else
                    {
                        matModified = VelkaData.DeepClone(mat);
                        matModified.SetIdIx(mat.id_org.HasValue ? mat.id_org.Value : mat.id, this.materialIds.Keys.Max() + 1, this.material.Count); //new mats num, does not exist in BIM
                        // SetModification runs after SetIdIx, so a creep factor it applies targets
                        // the new id.
                        matModified.SetModification(StructureModification.SurfaceModification.MergeSurfaceModifications(mod));
                        this.AddMaterial(matModified);

                        if (modCreatedSurfaceSectionKey.id > -1)
                            mod_created_surf_secs.Add(modCreatedSurfaceSectionKey, matModified.id);//save modified and created material with Id of new material
                    }
                }
                return matModified;
            }



            /// <summary>
            /// Maps the id to a list index through IdToIxMaterial. Use TryGetMaterialById when the
            /// id may be absent.
            /// </summary>
            public Material GetMaterialById(int i)
            {
                return material[IdToIxMaterial(i)];
            }

            /// <summary>
            /// Reads materialIds directly; an unknown id returns false with mat set to null, and
            /// nothing is thrown.
            /// </summary>
            public bool TryGetMaterialById(int i, out Material mat)
            {
                mat = null;
                bool found = false;
                if (materialIds.TryGetValue(i, out int ix))
                {
                    found = true;
                    mat = material[ix];
                }
                return found;
            }

            /// <summary>
            /// Decides whether a material needs the nonlinear FemPnLin path. Stiffness-matrix, gas,
            /// thermal, soilin and membrane types give false. Isotropic linear elastic counts only
            /// with XFemDiscontinuity. Most nonlinear models count only when their linear flag is
            /// false. Some geotechnical, weld, developer and soil types always count. Since is also
            /// matches derived types, the first matching branch decides, so a new type must sit
            /// before any base type it derives from. Any unlisted type, including a null mat,
            /// reaches the final throw.
            /// </summary>
            public static bool MaterialForFempnlin(Material mat)
            {
                bool ret = false;
                if (!(mat is Material_isotropic_linear_elastic_stiffness_matrix
                    || mat is Material_gas))
                {
                    if (mat is Material_isotropic_linear_elastic)
                    { if ((mat as Material_isotropic_linear_elastic).XFemDiscontinuity) ret = true; }
                    else if (mat is Material_orthotropic_linear_elastic_solid_stiffness_matrix
                        || mat is Material_orthotropic_linear_elastic_surface_stiffness_matrix
                        || mat is Material_thermal
                        || mat is Material_orthotropic_linear_elastic_stiffness_matrix_layer)
                    { }
                    else if (mat is Material_isotropic_damage_faria)
                    { if (!(mat as Material_isotropic_damage_faria).linear) ret = true; }
                    else if (mat is Material_isotropic_damage_mazars)
                    { if (!(mat as Material_isotropic_damage_mazars).linear) ret = true; }
                    else if (mat is Material_isotropic_anisotropic_damage_concrete)
                    { if (!(mat as Material_isotropic_anisotropic_damage_concrete).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_masonry_surface)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_masonry_surface).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_mises)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_mises).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_mohr_coulomb)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_mohr_coulomb).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_tresca)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_tresca).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_drucker_prager)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_drucker_prager).linear) ret = true; }
                    else if (mat is Material_isotropic_plastic_drucker_prager)
                    { if (!(mat as Material_isotropic_plastic_drucker_prager).linear) ret = true; }
                    else if (mat is Material_isotropic_plastic_mises)
                    { if (!(mat as Material_isotropic_plastic_mises).linear) ret = true; }
                    else if (mat is Material_isotropic_plastic_mohr_coulomb)
                    { if (!(mat as Material_isotropic_plastic_mohr_coulomb).linear) ret = true; }
                    else if (mat is Material_isotropic_plastic_tresca)
                    { if (!(mat as Material_isotropic_plastic_tresca).linear) ret = true; }
                    else if (mat is Material_isotropic_reinforcement)
                    { if (!(mat as Material_isotropic_reinforcement).linear) ret = true; }
                    else if (mat is Material_isotropic_visco_elastic_standard_linear_solid)
                    { if (!(mat as Material_isotropic_visco_elastic_standard_linear_solid).linear) ret = true; }
                    else if (mat is Material_orthotropic_plastic_tsai_wu_surface)
                    { if (!(mat as Material_orthotropic_plastic_tsai_wu_surface).linear) ret = true; }
                    else if (mat is Material_orthotropic_plastic_tsai_wu_solid)
                    { if (!(mat as Material_orthotropic_plastic_tsai_wu_solid).linear) ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_without_wall_tension_surface)
                    { if (!(mat as Material_isotropic_nonlinear_elastic_without_wall_tension_surface).linear) ret = true; }
                    else if (mat is Material_isotropic_visco_elastic_generalized_maxwell_chain)
                    { if (!(mat as Material_isotropic_visco_elastic_generalized_maxwell_chain).linear) ret = true; }
                    else if (mat is Material_isotropic_visco_elastic_generalized_kelvin_chain)
                    { if (!(mat as Material_isotropic_visco_elastic_generalized_kelvin_chain).linear) ret = true; }
                    else if (mat is Material_orthotropic_plastic_rankine_hill_surface)
                    { if (!(mat as Material_orthotropic_plastic_rankine_hill_surface).linear) ret = true; }
                    else if (mat is Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan)
                    { ret = true; }
                    else if (mat is Material_isotropic_plastic_geotechnics_hoek_brown)
                    { ret = true; }
                    else if (mat is Material_orthotropic_plastic_weld_surface)
                    { ret = true; }
                    else if (mat is Material_developer)
                    { ret = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_geotechnics_soil)
                    { ret = true; }
                    else if (mat is Material_isotropic_plastic_geotechnics_modified_hardening_soil)
                    { ret = true; }
                    else if (mat is Material_soilin)
                    { }
                    else if (mat is Material_isotropic_plastic)
                    {
                        // Isotropic plastic counts as nonlinear only when some tension stiffening
                        // type other than WITHOUT_TENSION_STIFFENING is set.
                        var m = mat as Material_isotropic_plastic;
                        if (m.tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING)
                            ret = true;
                    }
                    else if (mat is Material_orthotropic_membrane_nonlinear_elastic_surface)
                    { }
                    else
                        throw new NotImplementedException("Materials are not implemented yet.");
                }
                return ret;
            }

            /// <summary>
            /// Reports through two flags whether a material uses tension stiffening. The damage
            /// models faria, mazars and anisotropic damage concrete set stiffening_2D, and
            /// isotropic plastic sets stiffening_1D, whenever their tension stiffening type is not
            /// WITHOUT_TENSION_STIFFENING. Listed types give false for both. Both flags are
            /// assigned false before any check, but an unlisted type or null still throws
            /// NotImplementedException.
            /// </summary>
            public static void IsTensionStiffening(Material mat, out bool stiffening_1D, out bool stiffening_2D)
            {
                stiffening_1D = false;
                stiffening_2D = false;
                if (!(mat is Material_isotropic_linear_elastic_stiffness_matrix
                    || mat is Material_gas
                    || mat is Material_isotropic_linear_elastic
                    || mat is Material_orthotropic_linear_elastic_solid_stiffness_matrix
                    || mat is Material_orthotropic_linear_elastic_surface_stiffness_matrix
                    || mat is Material_thermal
                    || mat is Material_orthotropic_linear_elastic_stiffness_matrix_layer))
                {
                    if (mat is Material_isotropic_damage_faria)
                    { if ((mat as Material_isotropic_damage_faria).tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING) stiffening_2D = true; }
                    else if (mat is Material_isotropic_damage_mazars)
                    { if ((mat as Material_isotropic_damage_mazars).tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING) stiffening_2D = true; }
                    else if (mat is Material_isotropic_anisotropic_damage_concrete)
                    { if ((mat as Material_isotropic_anisotropic_damage_concrete).tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING) stiffening_2D = true; }
                    else if (mat is Material_isotropic_nonlinear_elastic_masonry_surface)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_mises)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_mohr_coulomb)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_tresca)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_drucker_prager)
                    { }
                    else if (mat is Material_isotropic_plastic_drucker_prager)
                    { }
                    else if (mat is Material_isotropic_plastic_mises)
                    { }
                    else if (mat is Material_isotropic_plastic_mohr_coulomb)
                    { }
                    else if (mat is Material_isotropic_plastic_tresca)
                    { }
                    else if (mat is Material_isotropic_reinforcement)
                    { }
                    else if (mat is Material_isotropic_visco_elastic_standard_linear_solid)
                    { }
                    else if (mat is Material_orthotropic_plastic_tsai_wu_surface)
                    { }
                    else if (mat is Material_orthotropic_plastic_tsai_wu_solid)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_without_wall_tension_surface)
                    { }
                    else if (mat is Material_isotropic_visco_elastic_generalized_maxwell_chain)
                    { }
                    else if (mat is Material_isotropic_visco_elastic_generalized_kelvin_chain)
                    { }
                    else if (mat is Material_orthotropic_plastic_rankine_hill_surface)
                    { }
                    else if (mat is Material_isotropic_plastic_geotechnics_mohr_coulomb_abbo_sloan)
                    { }
                    else if (mat is Material_isotropic_plastic_geotechnics_hoek_brown)
                    { }
                    else if (mat is Material_orthotropic_plastic_weld_surface)
                    { }
                    else if (mat is Material_developer)
                    { }
                    else if (mat is Material_isotropic_nonlinear_elastic_geotechnics_soil)
                    { }
                    else if (mat is Material_isotropic_plastic_geotechnics_modified_hardening_soil)
                    { }
                    else if (mat is Material_soilin)
                    { }
                    else if (mat is Material_isotropic_plastic)
                    {
                        // The only branch that sets stiffening_1D; with a
                        // WITHOUT_TENSION_STIFFENING setting both flags stay false.
                        var m = mat as Material_isotropic_plastic;
                        if (m.tension_stiffening.type != TensionStiffening.type_stiffness_tension.WITHOUT_TENSION_STIFFENING)
                            stiffening_1D = true;
                    }
                    else if (mat is Material_orthotropic_membrane_nonlinear_elastic_surface)
                    { }
                    else
                        throw new NotImplementedException("Materials are not implemented yet.");
                }
            }

            /// <summary>
            /// Maps the XML cross-section setting to member_section_method. When specified is false
            /// the result is None whatever msm holds, and any value other than SACS or OBK also
            /// gives None.
            /// </summary>
            public static Materials.member_section_method Convert(bool specified, SolverMi.XML.member_section_cross_section_setting msm)
            {
                var ret = member_section_method.None;
                if (specified)
                {
                    switch (msm)
                    {
                        case SolverMi.XML.member_section_cross_section_setting.SACS:
                            ret = member_section_method.SACS;
                            break;
                        case SolverMi.XML.member_section_cross_section_setting.OBK:
                            ret = member_section_method.OBK;
                            break;
                        default:
                            ret = member_section_method.None;
                            break;
                    }
                }
                return ret;
            }

            /// <summary>
            /// Sets this collection's Section_method to OBK.
            /// </summary>
            public void member_section_type_method(int material_id, bool phase_section = false)
            {
                this.Section_method = member_section_method.OBK;
            }

            /// <summary>
            /// Returns a label suffix for output: ", SACS", ", OBK" or an empty string for None.
            /// Linear and PnLin fall to the default branch and throw.
            /// </summary>
            public string member_section_method_type()
            {
                string ret = String.Empty;
                switch (this.Section_method)
                {
                    case member_section_method.SACS:
                        ret = ", SACS";
                        break;
                    case member_section_method.OBK:
                        ret = ", OBK";
                        break;
                    case member_section_method.None:
                        break;
                    default:
                        throw new Exception("Some error in member_section_method!");
                }
                return ret;
            }
            /// <summary>
            /// Only OBK and SACS overwrite Section_method; None, Linear and PnLin leave the current
            /// value as it is.
            /// </summary>
            public void ModifyMemberSectionMethodTypeGlobally(member_section_method globalSet)
            {
                switch (globalSet)
                {
                    case member_section_method.OBK:
                        this.Section_method = member_section_method.OBK;
                        break;
                    case member_section_method.SACS:
                        this.Section_method = member_section_method.SACS;
                        break;
                    default:
                        break;
                }
            }

            /// <summary>
            /// Applies every swap first, in list order, and then every factor, so a factor that
            /// names a swapped id scales the replacement material. A null list does nothing. An
            /// exception partway through leaves the changes made so far in place.
            /// </summary>
            public void ModifyMaterials(List<StructureModification.MaterialModification> mod, bool checkMaterialNumber = true)
            {
                if (mod != null)
                {
                    // Filtering keeps list order; modification types other than swap and factor
                    // are ignored by this method.
                    var swapAllMats = mod.Where(x => x is StructureModification.MaterialModification.MaterialModificationSwap).Select(x => (StructureModification.MaterialModification.MaterialModificationSwap)x).ToList();
                    var countSwapAllMats = swapAllMats.Count;
                    for (int i = 0; i < countSwapAllMats; i++)
                        Modify(swapAllMats[i]);

                    var mMatFactors = mod.Where(x => x is StructureModification.MaterialModification.MaterialModificationFactor).Select(x => (StructureModification.MaterialModification.MaterialModificationFactor)x).ToList();
                    int countMMatFactors = mMatFactors.Count;
                    for (int i = 0; i < countMMatFactors; i++)
                    {
                        int countMatFacStruct = mMatFactors[i].materials.Count;
                        for (int j = 0; j < countMatFacStruct; j++)
                        {
                            // Unknown ids throw only when checkMaterialNumber is true; otherwise
                            // they are skipped silently.
                            if (TryGetMaterialById(mMatFactors[i].materials[j], out Material mat))
                            {
                                // Thermal materials are rejected before Modify is called, so no
                                // factor is ever applied to them.
                                if (mat is Material_thermal)
                                    throw new Exception("Thermal_material cannot be modified.");
                                mat.Modify(mMatFactors[i]);
                            }
                            else if (checkMaterialNumber)
                                throw new Exception("Material with ID=\"" + mMatFactors[i].materials[j].ToString() + "\" was not found! (ModifyMaterials)");
                        }
                    }
                }
            }

            /// <summary>
            /// Method made for surfaces, all material nonlinearities to be set to true, responsibility for proper modification lays on user!!!
            /// </summary>
            /// <param name="mod"></param>
            public void ModifyMaterials(StructureModification.DeactivationNonlinearities mod)
            {
                // When material_nonlinearity_models is set, every material whose runtime type has
                // a public writable instance property named linear of type bool or bool? gets it
                // set to true. Materials without such a property are untouched. Afterwards
                // IsFempnlinNonlinear returns false for each material changed here.
                if (mod != null && mod.material_nonlinearity_models)
                    for (var i = 0; i < this.material.Count; i++)
                    {
                        PropertyInfo prop = this.material[i].GetType().GetProperty("linear", BindingFlags.Public | BindingFlags.Instance);
                        if (null != prop)
                        {
                            Type pt = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                            if (prop.CanWrite && pt == typeof(bool))
                            {
                                prop.SetValue(this.material[i], true, null);
                            }
                        }
                    }
            }

            /// <summary>
            /// None is the neutral value returned by Convert; member_section_method_type throws for
            /// Linear and PnLin.
            /// </summary>
            public enum member_section_method { None, Linear, PnLin, SACS, OBK }

        }
        /// <summary>
        /// Data container describing a material.
        /// </summary>
        public partial class Material
        {
            /// <summary>
            /// Original Quanozo Id;
            /// </summary>
            public int? id_org { get; private set; } = null;
            /// <summary>
            /// FEM´s unique Id
            /// </summary>
            public int id { get; private set; } = -1;
            /// <summary>
            /// FEM´s unique index
            /// </summary>
            public int ix { get; private set; } = -1;
            /// <summary>
            /// Read by MaterialForFempnlin for isotropic linear elastic materials, which count as
            /// nonlinear only when this is true.
            /// </summary>
            public bool XFemDiscontinuity { get; set; } = false;
            public double? linearCreepCoef { get; set; } = null;
            /// <summary>
            /// Set only through SetModification, which also applies any creep factor it carries.
            /// </summary>
            public StructureModification.SurfaceModification modification { get; private set; }

            /// <summary>
            /// Leaves id and ix at -1 and id_org null; ModifyMaterial with surface modifications
            /// does not cache materials with id -1.
            /// </summary>
            public Material()
            {

            }

            /// <summary>
            /// The checked cast throws OverflowException when rmb.id does not fit in an int. id_org
            /// stays null for materials read from input.
            /// </summary>
            public Material(SolverMi.XML.material_base rmb, int index)
            {
                this.id = checked((int)rmb.id);
                this.ix = (int)index;
            }

            /// <summary>
            /// The setters are private, so outside Material this is how a clone is re-labelled. The
            /// three values must agree with the owning collection's materialIds map.
            /// </summary>
            public void SetIdIx(int? id_org, int id, int ix)
            {
                this.id_org = id_org;
                this.id = id;
                this.ix = ix;
            }

            /// <summary>
            /// Stores the merged modification and, if it holds a creep value, applies it as a
            /// factor with a list of this material's own id. SetIdIx must run first, or the factor
            /// carries the old id.
            /// </summary>
            public void SetModification(StructureModification.SurfaceModification modification)
            {
                this.modification = modification;
                if (this.modification?.creep != null)
                    this.Modify(new StructureModification.MaterialModification.MaterialModificationFactor(new List<int>(1) { this.id }, this.modification.creep.Value));
            }
            /// <summary>
            /// Builds a deep clone of first and overwrites each public property with a blend of
            /// first and second, with coef passed through to the interpolation (0.5 by default).
            /// bool values must match or both be null, and doubles treat null as 0. Arrays and
            /// Function values are interpolated, while Int16, Int32 and Int64 (including id, ix and
            /// id_org) keep first's values. Any other type is interpolated recursively. Mismatched
            /// nulls or bools throw, so the method returns true or throws.
            /// </summary>
            public static bool TryInterpolate<T>(T first, T second, out T mat, double coef = 0.5)
            {
                mat = (T)VelkaData.DeepClone(first);
                foreach (var itemMat in mat.GetType().GetProperties())
                {
                    Type pt = Nullable.GetUnderlyingType(itemMat.PropertyType) ?? itemMat.PropertyType;
                    if (pt == typeof(bool))
                    {
                        object val1 = itemMat.GetValue(first);
                        object val2 = itemMat.GetValue(second);
                        if (val1 == null && val2 == null)
                            itemMat.SetValue(mat, null);
                        else if (val1 != null && val2 != null && ((bool)val1).Equals((bool)val2))
                            itemMat.SetValue(mat, (bool)val1);
                        else
                            throw new Exception("Boolean values in all interpolated materials needs to be null or the same.");
                    }
                    else if (pt == typeof(double))
                    {
                        object val1 = itemMat.GetValue(first);
                        // A missing value counts as 0: with first null and second 10, the result
                        // is the interpolation of 0 and 10.
                        double val1d = val1 == null ? 0d : (double)val1;
                        object val2 = itemMat.GetValue(second);
                        double val2d = val2 == null ? 0d : (double)val2;
                        itemMat.SetValue(mat, SolverMc.Functions.CalcLinearInterpolation(val1d, val2d, coef));
                    }
                    else if (pt == typeof(double[]))
                    {
                        object val1 = itemMat.GetValue(first);
                        // Arrays are passed on as they are, nulls included, and
                        // CalcLinearInterpolation handles both.
                        double[] val1d = val1 == null ? null : (double[])val1;
                        object val2 = itemMat.GetValue(second);
                        double[] val2d = val2 == null ? null : (double[])val2;
                        itemMat.SetValue(mat, SolverMc.Functions.CalcLinearInterpolation(val1d, val2d, coef));
                    }
                    else if (pt == typeof(Function))
                    {
                        object val1 = itemMat.GetValue(first);
                        object val2 = itemMat.GetValue(second);
                        if (val1 == null && val2 == null)
                            itemMat.SetValue(mat, null);
                        else if (val1 != null && val2 != null)
                            itemMat.SetValue(mat, Function.Interpolate((Function)val1, (Function)val2, coef));
                        else
                            throw new Exception("Function in all interpolated materials needs to be null or defined.");
                    }
                    else if (pt == typeof(Int16) || pt == typeof(Int32) || pt == typeof(Int64))
                        continue;
                    else //try to say complex type...
                    {
                        object val1 = itemMat.GetValue(first);
                        object val2 = itemMat.GetValue(second);
                        if (val1 == null && val2 == null)
                            itemMat.DeclaringType.GetProperty(itemMat.Name).SetValue(mat, null);
                        else if (val1 != null && val2 != null)
                        {
                            // Recursion runs with T as object, so nested property types are
                            // handled by the same rules down to leaf values.
                            if (!TryInterpolate(val1, val2, out object _interpolated, coef))
                                throw new Exception("It was not possible to interpolate material.");
                            else
                                itemMat.DeclaringType.GetProperty(itemMat.Name).SetValue(mat, _interpolated);
                        }
                        else
                            throw new Exception("Complex types in all interpolated materials needs to be null or defined.");
                    }
                }
                return true;
            }
            public int GetId()
            {
                return id;
            }

            /// <summary>
            /// True only when MaterialForFempnlin accepts the material and it has no public bool
            /// linear property set to true. Example: a plastic Mises material with linear false
            /// gives true; setting linear true turns the result to false. Unlisted types throw
            /// through MaterialForFempnlin.
            /// </summary>
            public bool IsFempnlinNonlinear()
            {
                bool val = false;
                if (VelkaData.Materials.MaterialForFempnlin(this))
                {
                    // Start from nonlinear for accepted types; only an explicit linear true below
                    // turns it off.
                    val = true;    //Because Materials that are not for nonlinear fempnlin are already defined as nonlinear on XML (isotropic_linear_elastic...)
                    PropertyInfo prop = this.GetType().GetProperty("linear", BindingFlags.Public | BindingFlags.Instance);
                    if (null != prop)
                    {
                        Type pt = Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType;
                        if (pt == typeof(bool))
                        {
                            object obj = prop.GetValue(this);
                            if (obj != null && ((bool)obj))
                                val = false;
                        }
                    }
                }
                return val;
            }

            /// <summary>
            /// Converts the XML nonlinear behavior value; any value other than ELASTIC or PLASTIC
            /// throws with its name in the message.
            /// </summary>
            public static e_nonlinear_behavior ConvertNonlinearBehavior(SolverMi.XML.material_nonlinear_behavior_type type)
            {
                switch (type)
                {
                    case SolverMi.XML.material_nonlinear_behavior_type.ELASTIC: return e_nonlinear_behavior.Elastic;
                    case SolverMi.XML.material_nonlinear_behavior_type.PLASTIC: return e_nonlinear_behavior.Plastic;
                    default:
                        throw new Exception("Unknown material_nonlinear_behavior_type \"" + type.ToString() + "\"!");
                }
            }

            /// <summary>
            /// Converts the XML weave pattern; only PLAIN and BASKET are accepted, and any other
            /// value throws.
            /// </summary>
            public static e_weave_pattern ConvertWeavePattern(SolverMi.XML.weave_pattern_type type)
            {
                switch (type)
                {
                    case SolverMi.XML.weave_pattern_type.PLAIN: return e_weave_pattern.Plain;
                    case SolverMi.XML.weave_pattern_type.BASKET: return e_weave_pattern.Basket;
                    default:
                        throw new Exception("Unknown weave_pattern_type \"" + type.ToString() + "\"!");
                }
            }

            /// <summary>
            /// Converts the XML stiffness matrix type; only TANGENT and ELASTIC are accepted, and
            /// any other value throws.
            /// </summary>
            public static e_material_stiffness_matrix ConvertMaterialStiffnessMatrix(SolverMi.XML.material_stiffness_matrix_type type)
            {
                switch (type)
                {
                    case SolverMi.XML.material_stiffness_matrix_type.TANGENT: return e_material_stiffness_matrix.Tangent;
                    case SolverMi.XML.material_stiffness_matrix_type.ELASTIC: return e_material_stiffness_matrix.Elastic;
                    default:
                        throw new Exception("Unknown material_stiffness_matrix_type \"" + type.ToString() + "\"!");
                }
            }
        }
    }

}
