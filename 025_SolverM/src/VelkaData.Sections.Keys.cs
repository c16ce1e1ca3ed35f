/*
 * Defines the keys and equality rules that decide when surface or member sections produced by
 * structure modifications count as the same, plus small holders for member section data and
 * physical property ids. The comparers treat two keys as equal only when their p_id values match
 * and both the modification lists and the deactivation lists hold the very same objects in the
 * same order. ModCreatedMemberSecsKey builds such lists by copying an earlier key and appending to
 * it, and it tracks where the latest section swap sits. PhysicalProperties keeps only ids and
 * resolves them against the material and viscosity collections on each call.
 */
using Serilog;
using SolverMc;
using static SolverMc.AnalysesInfo;
using static SolverMi.XML;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Sections
        {
            [System.Serializable]
            public class ModCreatedSurfSecsKeyComparer : IEqualityComparer<(int p_id, ModCreatedSurfSecsKey key)>
            {
                /// <summary>
                /// Order matters. The same modifications in another order, or equal-valued but
                /// distinct objects, make the keys unequal, because each position is tested with
                /// ReferenceEquals. Counts are checked first, so the loops never index past the
                /// shorter list.
                /// </summary>
                public bool Equals((int p_id, ModCreatedSurfSecsKey key) k1, (int p_id, ModCreatedSurfSecsKey key) k2)
                {
                    bool ret = false;

                    if (k1.p_id == k2.p_id && k1.key.mod.Count == k2.key.mod.Count && k1.key.deact.Count == k2.key.deact.Count)
                    {
                        for (int i = 0; i < k1.key.mod.Count; i++)
                        {
                            // Returns false at the first position that does not match.
                            if ( !ReferenceEquals(k1.key.mod[i], k2.key.mod[i]) ) return ret;
                        }
                        for (int i = 0; i < k1.key.deact.Count; i++)
                        {
                            if (!ReferenceEquals(k1.key.deact[i], k2.key.deact[i])) return ret;
                        }

                        ret = true;
                    }

                    return ret;
                }

                public int GetHashCode((int p_id, ModCreatedSurfSecsKey key) obj)
                {
                    // The deact hashes are folded into the mod hashes and then combined with p_id,
                    // so p_id and both lists all feed the hash.
                    return SolverMc.Functions.CombineHashes(obj.p_id, SolverMc.Functions.CombineHashes<StructureModification.SurfaceModification>(obj.key.mod, SolverMc.Functions.CombineHashes<StructureModification.DeactivationSurfaceSectionLayer>(obj.key.deact)));
                }
            }

            [System.Serializable]
            public class ModCreatedMemberSecsKey
            {
                /// <summary>
                /// Position in mod of the most recent section swap, or null when mod holds none.
                /// </summary>
                public int? swap_ix = null;

                public List<StructureModification.MemberModification_base> mod = new List<StructureModification.MemberModification_base>();
                public List<StructureModification.DeactivationMemberSectionPhysicalPart> deact = new List<StructureModification.DeactivationMemberSectionPhysicalPart>();

                /// <summary>
                /// Copies the lists of key when key is given, then appends mod and deact if they
                /// are not null. Example: key with mod [A, S1, B] and swap_ix 1, plus a new swap
                /// S2, gives mod [A, S1, B, S2] and swap_ix 3.
                /// </summary>
                public ModCreatedMemberSecsKey(ModCreatedMemberSecsKey key, StructureModification.MemberModification_base mod, StructureModification.DeactivationMemberSectionPhysicalPart deact)
                {
                    if (key != null)
                    {
                        for (int i = 0; i < key.mod.Count; i++)
                        {
                            this.mod.Add(key.mod[i]);
                            // Scanning the whole copy leaves swap_ix at the last swap in key's
                            // list, not the first.
                            if (key.mod[i] is StructureModification.MemberModificationSectionSwap)
                            {
                                swap_ix = this.mod.Count - 1;
                            }
                        }
                        for (int i = 0; i < key.deact.Count; i++)
                        {
                            this.deact.Add(key.deact[i]);
                        }
                    }

                    if(mod != null)
                    {
                        if (mod is StructureModification.MemberModificationSectionSwap)
                        {
                            // Set before the Add, so Count is exactly the index the swap is about
                            // to take.
                            this.swap_ix = this.mod.Count;
                        }
                        this.mod.Add(mod);
                    }
                    if (deact != null)
                    {
                        this.deact.Add(deact);
                    }
                }

                /// <summary>
                /// Same append rule as the constructor, applied to an existing key. A null mod or
                /// deact is skipped.
                /// </summary>
                public void Add(StructureModification.MemberModification_base mod, StructureModification.DeactivationMemberSectionPhysicalPart deact)
                {
                    if (mod != null)
                    {
                        if (mod is StructureModification.MemberModificationSectionSwap)
                        {
                            this.swap_ix = this.mod.Count;
                        }
                        this.mod.Add(mod);
                    }
                    if (deact != null)
                    {
                        this.deact.Add(deact);
                    }
                }

                public bool ContainsSectionSwap()
                {
                    return this.swap_ix.HasValue;
                }

                /// <summary>
                /// Returns only the latest swap; earlier swaps in mod can be reached only by
                /// walking the list. The cast holds because this class sets swap_ix only at
                /// MemberModificationSectionSwap entries.
                /// </summary>
                public bool TryGetSectionSwap(out StructureModification.MemberModificationSectionSwap ss)
                {
                    ss = null;
                    if (this.swap_ix.HasValue)
                    {
                        ss = (StructureModification.MemberModificationSectionSwap)this.mod[this.swap_ix.Value];
                    }
                    return this.swap_ix.HasValue;
                }
            }

            [System.Serializable]
            public class ModCreatedMemberSecsKeyComparer : IEqualityComparer<(int p_id, (int p_id, double x_pos)? break_pos, ModCreatedMemberSecsKey key)>
            {
                public bool Equals((int p_id, (int p_id, double x_pos)? break_pos, ModCreatedMemberSecsKey key) k1, (int p_id, (int p_id, double x_pos)? break_pos, ModCreatedMemberSecsKey key) k2)
                {
                    bool ret = false;

                    // break_pos is compared as a nullable tuple. Two nulls are equal, one null
                    // against a value is not, and x_pos must match exactly as a double.
                    if (k1.p_id == k2.p_id && k1.break_pos == k2.break_pos && k1.key.mod.Count == k2.key.mod.Count && k1.key.deact.Count == k2.key.deact.Count)
                    {
                        for (int i = 0; i < k1.key.mod.Count; i++)
                        {
                            if (!ReferenceEquals(k1.key.mod[i], k2.key.mod[i])) return ret;
                        }
                        for (int i = 0; i < k1.key.deact.Count; i++)
                        {
                            if (!ReferenceEquals(k1.key.deact[i], k2.key.deact[i])) return ret;
                        }

                        ret = true;
                    }

                    return ret;
                }

                public int GetHashCode((int p_id, (int p_id, double x_pos)? break_pos, ModCreatedMemberSecsKey key) obj)
                {
                    // break_pos is left out of the hash. Keys that differ only there share a hash
                    // code but are still told apart by Equals.
                    return SolverMc.Functions.CombineHashes(obj.p_id, SolverMc.Functions.CombineHashes<StructureModification.MemberModification_base>(obj.key.mod, SolverMc.Functions.CombineHashes<StructureModification.DeactivationMemberSectionPhysicalPart>(obj.key.deact)));
                }
            }

            [System.Serializable]
            public class MemberSectionTable
            {
                public Dictionary<int, int> sections { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, int> sections_geometry { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, List<int>> sections_children { get; set; } = new Dictionary<int, List<int>>();

                public MemberSectionTable()
                {
                }
            }

            [System.Serializable]
            public class PhysicalProperties
            {
                /// <summary>
                /// Only ids are stored; the referenced objects are looked up each time a getter
                /// runs.
                /// </summary>
                int material_id { get; set; }
                int? viscosity_id { get; set; }
                int? shrinkage_id { get; set; }

                public PhysicalProperties(int material_id, int? viscosity_id, int? shrinkage_id)
                {
                    this.material_id = material_id;
                    this.viscosity_id = viscosity_id;
                    this.shrinkage_id = shrinkage_id;
                }

                public void SetMaterial(int material_id)
                {
                    this.material_id = material_id;
                }
                public int GetMaterialId()
                {
                    return material_id;
                }

                /// <summary>
                /// Both the int and the int? overloads only store the value. Passing null through
                /// the int? overload clears the id.
                /// </summary>
                public void SetViscosity(int? viscosity_id)
                {
                    this.viscosity_id = viscosity_id;
                }
                public void SetViscosity(int viscosity_id)
                {
                    this.viscosity_id = viscosity_id;
                }
                public int? GetViscosityId()
                {
                    return viscosity_id;
                }

                public void SetShrinkage(int shrinkage_id)
                {
                    this.shrinkage_id = shrinkage_id;
                }
                public void SetShrinkage(int? shrinkage_id)
                {
                    this.shrinkage_id = shrinkage_id;
                }
                public int? GetShrinkageId()
                {
                    return shrinkage_id;
                }

                /// <summary>
                /// Both overloads resolve material_id through a Materials collection; the second
                /// reaches it through vd.materials.
                /// </summary>
                public Material GetMaterial(Materials materials)
                {
                    return materials.GetMaterialById(material_id);
                }
                public Material GetMaterial(VelkaData vd)
                {
                    return vd.materials.GetMaterialById(material_id);
                }

                /// <summary>
                /// Without a viscosity id this returns null without touching vp; otherwise the
                /// lookup is left to GetMaterialViscoParameterById.
                /// </summary>
                public Material_visco_parameter GetViscosity(MaterialViscoParameters vp)
                {
                    if (!viscosity_id.HasValue) return null;
                    return vp.GetMaterialViscoParameterById(viscosity_id.Value);
                }
                /// <summary>
                /// Same result rule as the overload above, with the collection reached through vd.
                /// </summary>
                public Material_visco_parameter GetViscosity(VelkaData vd)
                {
                    Material_visco_parameter vp = null;
                    if (viscosity_id.HasValue)
                    {
                        vp = vd.materialViscoParameters.GetMaterialViscoParameterById(viscosity_id.Value);
                    }
                    return vp;
                }
            }

            [System.Serializable]
            public class MemberSectionParts
            {
                public List<MemberSection> section { get; private set; }
                public List<Node> node { get; private set; }
                /// <summary>
                /// Stores the given lists without copying them, so later changes the caller makes
                /// to those lists show through.
                /// </summary>
                public MemberSectionParts(List<MemberSection> section, List<Node> node)
                {
                    this.section = section;
                    this.node = node;
                }
            }

            #region STRUCTURE_MODIFCATION

            public enum e_type
            {
                Mass,
                Weight
            }
            #endregion
        }
    }
}
