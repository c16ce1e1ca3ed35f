/*
 * Holds member cross-section data for the solver. A Sections container keeps lookup tables, and a
 * MemberSection hierarchy has geometry, matrix and spring variants that build, modify and report
 * their stiffness. A geometry section keeps an id-to-index Tables object, so NodeById, LineById
 * and the other lookups turn XML ids into list positions. SetMaterials fills its material table,
 * and ReadResultFromFile then uses that table to choose the material for the Section_stiffness it
 * builds from a FemTors output file. Matrix and spring sections store six diagonal stiffness terms
 * that modification factors scale in place, and the MemberSection base dispatches Modify,
 * GetMaterialIds and the warping queries by switching on the runtime type.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using SolverMc;
using static SolverMc.AnalysesInfo;
using static SolverM.VelkaData.StructureModification;

namespace SolverM {
    public partial class VelkaData {

        #region Sections

        [Serializable()]
        public partial class Sections {
            public MemberSectionTable member_sections_table { get; private set; } = new MemberSectionTable();
            public List<MemberSection> member_sections { get; private set; } = new List<MemberSection>();
            public List<SurfaceSection> surface_sections { get; private set; } = new List<SurfaceSection>();
            /// <summary>Key=id of parent surface section, Value=children member sections</summary>
            public Dictionary<int, List<int>> surface_section_children { get; private set; } = new Dictionary<int, List<int>>();
            public Dictionary<int, int> surface_sections_Ids { get; set; } = new Dictionary<int, int>();

            /// <summary>
            /// Keyed by the original section id plus a modification key. Equality and hashing come
            /// from ModCreatedSurfSecsKeyComparer, so that comparer, not the key type's own
            /// equality, decides whether two keys match.
            /// </summary>
            private Dictionary<(int org_section_id, ModCreatedSurfSecsKey mods), int> mod_created_surf_secs { get; set; } = new Dictionary<(int org_section_id, ModCreatedSurfSecsKey mods), int>(new ModCreatedSurfSecsKeyComparer());
            /// <summary>
            /// Maps an original section id, node id and factor to an int id paired with a flag. It
            /// uses default tuple equality, so the double factor must match exactly for a lookup to
            /// hit.
            /// </summary>
            private Dictionary<(int org_section_id, int node_id, double factor), (int id, bool isLeftSec)> created_mem_secs_geom_interpolation { get; set; } = new Dictionary<(int org_section_id, int node_id, double factor), (int id, bool isLeftSec)>();
            /// <summary>
            /// Like mod_created_surf_secs, but the key also holds an optional (line id, factor)
            /// pair, and the whole tuple is compared through ModCreatedMemberSecsKeyComparer.
            /// </summary>
            private Dictionary<(int org_section_id, (int line_id, double factor)? interpolationLineMods, ModCreatedMemberSecsKey mods), int> mod_created_mem_secs { get; set; } = new Dictionary<(int org_section_id, (int line_id, double factor)? interpolationLineMods, ModCreatedMemberSecsKey mods), int>(new ModCreatedMemberSecsKeyComparer());
            /// <summary>
            /// PLASTIC_CODE_VALUES: Order of materials in materials.xml Dictionary&lt;section id, material id&gt;
            /// </summary>
            public Dictionary<int, int> LCS_sectionId_materialId { get; set; } = new Dictionary<int, int>();
        }



        #endregion

        public partial class Section_geometry : MemberSection {

            /// <summary>
            /// Translates XML ids into zero-based positions in the arrays read from
            /// member_section_geometry. It also holds a per-section material cache keyed by
            /// material id.
            /// </summary>
            [Serializable()]
            private class Tables {
                public Dictionary<int, int> node { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, int> line { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, int> openings { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, int> surface { get; set; } = new Dictionary<int, int>();
                public Dictionary<int, int> initial_strain { get; set; } = new Dictionary<int, int>();
                /// <summary>
                /// Neither constructor fills this map. SetMaterials clears and rebuilds it, and
                /// ReadResultFromFile reads it to choose the stiffness material.
                /// </summary>
                public Dictionary<int, Material> materials { get; set; } = new Dictionary<int, Material>();

                /// <summary>
                /// Leaves every map empty, so every IdToIx lookup throws until the maps are filled.
                /// </summary>
                public Tables() { }
                /// <summary>
                /// Records each entity's array position under its id, converted with
                /// Convert.ToInt32. A null nodes, lines, openings, surfaces or initial_strains
                /// array leaves that map empty, but physical_properties is read without a check and
                /// must be present. A repeated id makes Dictionary.Add throw, so ids must be unique
                /// per kind. Example: nodes with ids 10, 4 and 7 give node = {10→0, 4→1, 7→2}.
                /// </summary>
                public Tables(ref SolverMi.XML.member_section_geometry RSG) {
                    if (RSG.nodes != null) {
                        for (int i = 0; i < RSG.nodes.Count(); i++) {
                            node.Add(Convert.ToInt32(RSG.nodes[i].id), i);
                        }
                    }
                    if (RSG.lines != null) {
                        for (int i = 0; i < RSG.lines.Count(); i++) {
                            line.Add(Convert.ToInt32(RSG.lines[i].id), i);
                        }
                    }
                    if (RSG.openings != null) {
                        for (int i = 0; i < RSG.openings.Count(); i++) {
                            openings.Add(Convert.ToInt32(RSG.openings[i].id), i);
                        }
                    }
                    if (RSG.surfaces != null) {
                        for (int i = 0; i < RSG.surfaces.Count(); i++) {
                            surface.Add(Convert.ToInt32(RSG.surfaces[i].id), i);
                        }
                    }
                    if (RSG.physical_properties.initial_strains != null) {
                        for (int i = 0; i < RSG.physical_properties.initial_strains.Count(); i++) {
                            initial_strain.Add(Convert.ToInt32(RSG.physical_properties.initial_strains[i].id), i);
                        }
                    }
                }
                /// <summary>
                /// Each IdToIx method returns the stored position, or throws a plain Exception
                /// naming the kind and id when the id is absent. The ById accessors below index
                /// their lists with the result.
                /// </summary>
                public int IdToIxNode(int i) { if (node.TryGetValue(i, out int v)) { return v; } else { throw new Exception("Section_geometry Node id: " + i.ToString() + "\" was not found!"); } }
                public int IdToIxLine(int i) { if (line.TryGetValue(i, out int v)) { return v; } else { throw new Exception("Section_geometry Line id: " + i.ToString() + "\" was not found!"); } }
                public int IdToIxSurface(int i) { if (surface.TryGetValue(i, out int v)) { return v; } else { throw new Exception("Section_geometry Surface id: " + i.ToString() + "\" was not found!"); } }
                public int IdToIxInitialStrain(int i) { if (initial_strain.TryGetValue(i, out int v)) { return v; } else { throw new Exception("Section_geometry Initial strain id: " + i.ToString() + "\" was not found!"); } }
                public int IdToIxOpening(int i) { if (openings.TryGetValue(i, out int v)) { return v; } else { throw new Exception("Section_geometry opening id: " + i.ToString() + "\" was not found!"); } }
            }

            /// <summary>
            /// Loads the mesh and FemTors output for file into sg and builds its Section_stiffness,
            /// returning true only when that stiffness was created. The mesh comes from the
            /// directory and extension-less name of file. When id_org is set, the text of file plus
            /// ".MATCSX" is handed to SetMatcsx. A stiffness is built only when GetPrurezInfo
            /// returns exactly 100 values and a material id could be chosen.
            /// </summary>
            public static bool ReadResultFromFile(Section_geometry sg, string file) {
                string dir = Path.GetDirectoryName(file);
                string name = Path.GetFileNameWithoutExtension(file);
                (int id, int z) main_m_id = (0, int.MaxValue);
                Nullable<int> stif_mat = null;
                bool ReadRes = false;

                sg.mesh = Mesh.LoadMesh(dir, name);
                SolverMc.FemTors.IData.CreateIData(file, SolverMc.FemTors.IData.e_file.Output, out SolverMc.FemTors.IData fd);
                sg.ecc = fd.ecc ?? default;
                if (sg.id_org != null) {
                    string pmatcsx = File.ReadAllText(file + ".MATCSX");
                    sg.SetMatcsx(pmatcsx);
                }
                if (fd != null) {
                    // This array is passed to the Section_stiffness constructor. Any length other
                    // than 100 skips building, and the method returns false.
                    double[] prurez = fd.GetPrurezInfo();
                    if (prurez.Length == 100) {
                        //change master material - i_mat
                        if (sg.physical_surfaces.Count > 0) {
                            sg.physical_surfaces.ForEach(x => {
                                // Active ids are the part's surface ids minus the deactivated
                                // ones. A part whose surfaces are all deactivated is skipped.
                                var sur_ids_full = x.surfaces.Select(xx => xx.id);
                                IEnumerable<int> sur_ids = null;
                                if (sg.deactivation != null) {
                                    sur_ids = sur_ids_full.Except(sg.deactivation.surfaces);
                                } else {
                                    sur_ids = sur_ids_full;
                                }
                                if (sur_ids != null && sur_ids.Count() > 0) {
                                    // The part with the lowest smallest-active-id wins, but only
                                    // if its material is in table.materials and is a
                                    // Material_isotropic_base. Example: part A has active ids
                                    // {5,7} and isotropic material 3, then part B has ids {2} and
                                    // a non-isotropic material 4. A sets (3,5); B's 2 is below 5
                                    // but fails the type test, so material 3 is kept.
                                    int curr_min_z = sur_ids.Min();
                                    if (main_m_id.z > curr_min_z && sg.table.materials.TryGetValue(x.physical_properties.GetMaterialId(), out Material mat)) { //basic isotropic material only
                                        if (mat is Material_isotropic_base mat_isot_base) {
                                            main_m_id = (mat_isot_base.id, curr_min_z);
                                        }
                                    }
                                }
                            });
                            // If no part qualified, id is still 0, and the first surface part's
                            // material id is used regardless of its type or deactivation. A chosen
                            // id of 0 or below also falls back this way. Because a part can
                            // qualify only when table.materials is filled, SetMaterials has to run
                            // before this method.
                            stif_mat = main_m_id.id > 0 ? main_m_id.id : sg.physical_surfaces.First().physical_properties.GetMaterialId();
                        } else if (sg.physical_lines.Count > 0) {
                            sg.physical_lines.ForEach(x => {
                                var l_ids_full = x.lines.Select(xx => xx.id);
                                IEnumerable<int> l_ids = null;
                                if (sg.deactivation != null) {
                                    l_ids = l_ids_full.Except(sg.deactivation.lines);
                                } else {
                                    l_ids = l_ids_full;
                                }
                                if (l_ids != null && l_ids.Count() > 0) {
                                    int curr_min_z = l_ids.Min();
                                    if (main_m_id.z > curr_min_z && sg.table.materials.TryGetValue(x.physical_properties.GetMaterialId(), out Material mat)) { //basic isotropic material only
                                        if (mat is Material_isotropic_base mat_isot_base) {
                                            main_m_id = (mat_isot_base.id, curr_min_z);
                                        }
                                    }
                                }
                            });
                            // Same fallback as for surfaces, using the first physical line's
                            // material.
                            stif_mat = main_m_id.id > 0 ? main_m_id.id : sg.physical_lines.First().physical_properties.GetMaterialId();
                        } else if (sg.physical_nodes.Count > 0) {
                            sg.physical_nodes.ForEach(x => {
                                var n_ids_full = x.nodes.Select(xx => xx.id);
                                IEnumerable<int> n_ids = null;
                                if (sg.deactivation != null) {
                                    n_ids = n_ids_full.Except(sg.deactivation.nodes);
                                } else {
                                    n_ids = n_ids_full;
                                }
                                if (n_ids != null && n_ids.Count() > 0) {
                                    int curr_min_z = n_ids.Min();
                                    if (main_m_id.z > curr_min_z && sg.table.materials.TryGetValue(x.physical_properties.GetMaterialId(), out Material mat)) { //basic isotropic material only
                                        if (mat is Material_isotropic_base mat_isot_base) {
                                            main_m_id = (mat_isot_base.id, curr_min_z);
                                        }
                                    }
                                }
                            });
                            stif_mat = main_m_id.id > 0 ? main_m_id.id : sg.physical_nodes.First().physical_properties.GetMaterialId();
                        }
                        // stif_mat stays null only when the section has no physical surfaces,
                        // lines or nodes.
                        if (stif_mat != null) {
                            // The angle passed is the negation of fd.transformed_alfa. The new
                            // stiffness then takes over the section's current warping_deactivation
                            // flag.
                            sg.section_stiffness = new Section_stiffness(sg, prurez, -fd.transformed_alfa, sg.id, sg.ix, stif_mat.Value);
                            sg.section_stiffness.SetWarpingDeactivation(sg.warping_deactivation);
                            ReadRes = true;
                        }
                    }
                }
                return ReadRes;
            }
            /// <summary>Reads missing ecc data from parent</summary>
            public void LoadEccFromParent(MinorTask.TaskInfo ti) {
                // Acts only on phased sections that have an original section id; otherwise ecc is
                // left as is. If the original section's analysis info cannot be loaded, nothing
                // changes, but a loaded info whose folder is missing throws. ecc is then read from
                // the FemTors output file named by CreateFemTorsName in that folder, and is set to
                // default when the file gives none.
                if (phased_section) {
                    if (id_org != null) {
                        if (AnInfo.TryLoadAnInfo(ti.RootWorkingFolder, e_type.Section, ti.name, id_org.Value, out AnInfo section_anInfo, false)) {
                            string org_section_folder = section_anInfo.folder;
                            if (!Directory.Exists(org_section_folder)) {
                                throw new Exception("Missing section folder: " + org_section_folder + " !");
                            }
                            SolverMc.FemTors.IData.CreateIData(Path.Combine(org_section_folder, CreateFemTorsName()), SolverMc.FemTors.IData.e_file.Output, out SolverMc.FemTors.IData fd);
                            ecc = fd.ecc ?? default;
                        }
                    }
                }
            }
            /// <summary>
            /// Merges deactivation lists into deactivation by set union per kind, so duplicates
            /// collapse. With no existing deactivation, the first entry is deep-cloned and the loop
            /// starts at the second, so later unions never rewrite the caller's object. Example:
            /// current nodes {1,2} and incoming {2,3} give {1,2,3}. A null or empty list changes
            /// nothing.
            /// </summary>
            public void AddDeactivation(List<StructureModification.DeactivationMemberSectionPhysicalPart> d) {
                int j = 0;
                if (d != null && d.Count > 0) {
                    if (deactivation == null) {
                        deactivation = VelkaData.DeepClone(d[0]);
                        j = 1;
                    }
                    for (int i = j; i < d.Count; i++) {
                        deactivation.nodes = deactivation.nodes.Union(d[i].nodes).ToList();
                        deactivation.lines = deactivation.lines.Union(d[i].lines).ToList();
                        deactivation.surfaces = deactivation.surfaces.Union(d[i].surfaces).ToList();
                    }
                }
            }
            /// <summary>
            /// Each ById accessor maps the id through table and indexes the matching list, so an
            /// unknown id throws from the IdToIx method. GetOpeningById instead asks the openings
            /// collection directly.
            /// </summary>
            public Node NodeById(int i) { return nodes.node[table.IdToIxNode(i)]; }
            public Line LineById(int i) { return lines.line[table.IdToIxLine(i)]; }
            public Surface SurfaceById(int i) { return surfaces.surface[table.IdToIxSurface(i)]; }
            public InitialStrain InitialStrainById(int i) { return initial_strains[table.IdToIxInitialStrain(i)]; }
            public Opening_surface GetOpeningById(int i) { return openings.GetSurfaceOpeningById(i); }

            #region Stiffness

            /// <summary>
            /// Replaces the stiffness without touching its warping flag, unlike ReadResultFromFile,
            /// which copies warping_deactivation into it.
            /// </summary>
            public void SetSectionStiffness(Section_stiffness s) { section_stiffness = s; }

            #endregion

            #region Modification

            /// <summary>
            /// Also reached through MemberSection.Modify's dispatch, so a MemberSectionModification
            /// on a geometry section always throws.
            /// </summary>
            public override void Modify(MemberSectionModification m, bool doModif = true) {
                throw new Exception("Stiffness modification for geometry section is not supported yet!");
            }
            /// <summary>
            /// A creep value other than null or 1.0 replaces every surface, node and line material
            /// id with the id that materials.ModifyMaterial returns for that creep. Whenever m is
            /// non-null, the material table is then rebuilt so table.materials holds the new ids. A
            /// null m changes nothing.
            /// </summary>
            public void Modify(MemberModification m, Materials materials) {
                if (m != null) {
                    if (m.creep != null && m.creep != 1.0) {
                        for (int i = 0; i < physical_surfaces.Count; i++) {
                            physical_surfaces[i].physical_properties.SetMaterial(materials.ModifyMaterial(m.creep.Value, physical_surfaces[i].physical_properties.GetMaterialId()));
                        }
                        for (int i = 0; i < physical_nodes.Count; i++) {
                            physical_nodes[i].physical_properties.SetMaterial(materials.ModifyMaterial(m.creep.Value, physical_nodes[i].physical_properties.GetMaterialId()));
                        }
                        for (int i = 0; i < physical_lines.Count; i++) {
                            physical_lines[i].physical_properties.SetMaterial(materials.ModifyMaterial(m.creep.Value, physical_lines[i].physical_properties.GetMaterialId()));
                        }
                    }
                    SetMaterials(materials);
                }
            }
            /// <summary>
            /// Clears and rebuilds the material cache from the ids used by physical surfaces, then
            /// nodes, then lines. Each id is fetched once, so a material shared by several parts
            /// appears a single time.
            /// </summary>
            public void SetMaterials(Materials materials) {
                table.materials.Clear();
                int mat_id;
                for (int i = 0; i < physical_surfaces.Count; i++) {
                    mat_id = physical_surfaces[i].physical_properties.GetMaterialId();
                    if (!table.materials.ContainsKey(mat_id)) {
                        table.materials.Add(mat_id, materials.GetMaterialById(mat_id));
                    }
                }
                for (int i = 0; i < physical_nodes.Count; i++) {
                    mat_id = physical_nodes[i].physical_properties.GetMaterialId();
                    if (!table.materials.ContainsKey(mat_id)) {
                        table.materials.Add(mat_id, materials.GetMaterialById(mat_id));
                    }
                }
                for (int i = 0; i < physical_lines.Count; i++) {
                    mat_id = physical_lines[i].physical_properties.GetMaterialId();
                    if (!table.materials.ContainsKey(mat_id)) {
                        table.materials.Add(mat_id, materials.GetMaterialById(mat_id));
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Base of all member sections. id and ix identify it, and id_org names the section it was
        /// derived from when set. The type switches below route calls to the concrete section kind
        /// and throw for kinds they do not list.
        /// </summary>
        [Serializable()]
        public class MemberSection {
            /// <summary>
            /// SetIdIx writes this flag; the constructors leave it false.
            /// </summary>
            public bool modified = false;
            /// <summary>
            /// Plastic hinge values, or null when none were read or after nonlinearities are
            /// deactivated. Section_matrix's XML constructor fills it from plastic_code_values.
            /// </summary>
            public (double normal, double shear_u, double shear_v, double torsion, double bending_u, double bending_v, double? moments_of_bending_ratio)? plastic_hinges { get; protected set; } = null;
            public int id { get; private set; }
            public int ix { get; private set; }
            public int? id_org { get; private set; }

            public MemberSection() { }
            public MemberSection(int Iid, int Iix) {
                this.id = Iid;
                this.ix = Iix;
            }
            /// <summary>
            /// Overwrites id_org, id, ix and the modified flag together.
            /// </summary>
            public void SetIdIx(int id_org, int id, int ix, bool modified = false) {
                this.modified = modified;
                this.id_org = id_org;
                this.id = id;
                this.ix = ix;
            }

            #region Modification
            /// <summary>
            /// Dispatches on the runtime type. Because Section_spring derives from Section_matrix,
            /// a spring falls into the Section_matrix case, and M3.Modify then runs
            /// Section_spring's override through virtual dispatch.
            /// </summary>
            public virtual void Modify(StructureModification.MemberSectionModification m, bool doModif = true) {
                switch (this) {
                    case Section_geometry M1: M1.Modify(m, doModif); break;
                    case Section_stiffness M2: M2.Modify(m); break;
                    case Section_matrix M3: M3.Modify(m); break;
                    default: throw new Exception("Unknown MemberSection type \"" + this.GetType().ToString() + "\".");
                }
            }
            /// <summary>
            /// For geometry sections, only surface materials are listed, one per physical surface
            /// with repeats kept; line and node materials are not included. The Section_spring case
            /// must precede Section_matrix because a spring is also a matrix. It uses the
            /// physical_properties declared on Section_spring and adds nothing when that is null.
            /// </summary>
            public virtual List<int> GetMaterialIds() {
                List<int> ret = new List<int>();
                switch (this) {
                    case Section_geometry M1: ret.AddRange(M1.physical_surfaces.Select(x => x.physical_properties.GetMaterialId())); break;
                    case Section_stiffness M2: ret.Add(M2.physical_properties.GetMaterialId()); break;
                    case Section_spring M4: if (M4.physical_properties != null) { ret.Add(M4.physical_properties.GetMaterialId()); } break;
                    case Section_matrix M3: ret.Add(M3.physical_properties.GetMaterialId()); break;
                    default: throw new Exception("Unknown MemberSection type \"" + this.GetType().ToString() + "\".");
                }
                return ret;
            }
            /// <summary>
            /// Deactivating nonlinearities discards the plastic hinge values and leaves the other
            /// section data unchanged.
            /// </summary>
            public virtual void Modify(StructureModification.DeactivationNonlinearities m) {
                if (plastic_hinges != null) {
                    plastic_hinges = null;
                }
            }
            #endregion

            /// <summary>
            /// Geometry and stiffness sections report the inverse of their warping_deactivation
            /// flag. Rigid and matrix sections, springs included, always report false.
            /// </summary>
            public bool IsWarpingActive() {
                bool ret = false;
                switch (this) {
                    case Section_geometry g: ret = !g.warping_deactivation; break;
                    case Section_stiffness s: ret = !s.warping_deactivation; break;
                    case Rigid_Section r: ret = false; break;
                    case Section_matrix m: ret = false; break;
                    default: throw new Exception("Unknown MemberSection type \"" + this.GetType().ToString() + "\".");
                }
                return ret;
            }
            /// <summary>
            /// Sets the flag only on geometry and stiffness sections. Rigid and matrix kinds accept
            /// the call and do nothing; other kinds throw.
            /// </summary>
            public void DeactivateWarping() {
                switch (this) {
                    case Section_geometry g: g.SetWarpingDeactivation(true); break;
                    case Section_stiffness s: s.SetWarpingDeactivation(true); break;
                    case Rigid_Section r: break;
                    case Section_matrix m: break;
                    default: throw new Exception("Unknown MemberSection type \"" + this.GetType().ToString() + "\".");
                }
            }
        }
        /// <summary>
        /// Section given directly by six diagonal stiffness terms. matrix[0..5] hold d11 to d66, in
        /// the order of the Ax, Au, Av, Ix, Iu and Iv factors in Modify. A keeps the read axial
        /// area, while Ax, A_weight and A_mass are scaled by Modify.
        /// </summary>
        [Serializable()]
        public class Section_matrix : MemberSection {
            public VelkaData.Sections.PhysicalProperties physical_properties { get; private set; }
            public double A { get; protected set; } = 0.0;
            public double Ax { get; protected set; } = 0.0;
            public double A_weight { get; protected set; } = 0.0;
            public double A_mass { get; protected set; } = 0.0;
            public double beta { get; private set; }
            public double[] matrix { get; private set; } = new double[6];
            /// <summary>
            /// NaN marks a temperature load dimension that the XML did not specify.
            /// </summary>
            public double TempLoadWidth { get; private set; } = double.NaN;
            public double TempLoadHeight { get; private set; } = double.NaN;

            public Section_matrix(int Iid, int Iix) : base(Iid, Iix) { }
            /// <summary>
            /// Reads plastic code values when present, leaving moments_of_bending_ratio null unless
            /// its Specified flag is set. The material is looked up by its XML id, and a viscosity
            /// parameter is attached only when one is specified. Ax and A_mass start equal to A and
            /// A_weight.
            /// </summary>
            public Section_matrix(SolverMi.XML.member_stiffness_matrix RFS, ref VelkaData VD, int i) : base(Convert.ToInt32(RFS.id), i) {
                if (RFS.plastic_code_values != null) {
                    double normal = RFS.plastic_code_values.normal;
                    double shear_u = RFS.plastic_code_values.shear_u;
                    double shear_v = RFS.plastic_code_values.shear_v;
                    double torsion = RFS.plastic_code_values.torsion;
                    double bending_u = RFS.plastic_code_values.bending_u;
                    double bending_v = RFS.plastic_code_values.bending_v;
                    double? moments_of_bending_ratio = RFS.plastic_code_values.moments_of_bending_ratioSpecified ? (double?)RFS.plastic_code_values.moments_of_bending_ratio : null;
                    plastic_hinges = (normal, shear_u, shear_v, torsion, bending_u, bending_v, moments_of_bending_ratio);
                }
                Material m = VD.materials.GetMaterialById(Convert.ToInt32(RFS.material));
                physical_properties = new VelkaData.Sections.PhysicalProperties(m.id, null, null);
                if (RFS.material_visco_parameterSpecified) {
                    Material_visco_parameter vp = VD.materialViscoParameters.GetMaterialViscoParameterById(ConvertUint(RFS.material_visco_parameter));
                    physical_properties.SetViscosity(vp.id);
                }
                A = RFS.axial_area;
                Ax = A;
                A_weight = RFS.area_for_self_weight;
                A_mass = A_weight;
                beta = RFS.stiffness_matrix.inclination_of_main_axes;
                matrix[0] = RFS.stiffness_matrix.d11;
                matrix[1] = RFS.stiffness_matrix.d22;
                matrix[2] = RFS.stiffness_matrix.d33;
                matrix[3] = RFS.stiffness_matrix.d44;
                matrix[4] = RFS.stiffness_matrix.d55;
                matrix[5] = RFS.stiffness_matrix.d66;
                if (RFS.depth_for_temperature_loadSpecified) {
                    TempLoadHeight = RFS.depth_for_temperature_load;
                }
                if (RFS.width_for_temperature_loadSpecified) {
                    TempLoadWidth = RFS.width_for_temperature_load;
                }
            }
            /// <summary>
            /// Scales each stiffness term by its factor times creep, using 1 for creep when it is
            /// absent. Ax, A_weight and A_mass take their factors without creep. Example: factor_Ix
            /// 0.5 and creep 0.8 turn matrix[3] = 100 into 40, while Ax changes by factor_Ax alone.
            /// A non-null material_id replaces the material.
            /// </summary>
            public void Modify(MemberModification m, int? material_id) {
                double c = m.creep != null ? m.creep.Value : 1;
                matrix[0] *= m.factor_Ax * c;
                matrix[1] *= m.factor_Au * c;
                matrix[2] *= m.factor_Av * c;
                matrix[3] *= m.factor_Ix * c;
                matrix[4] *= m.factor_Iu * c;
                matrix[5] *= m.factor_Iv * c;
                Ax *= m.factor_Ax;
                A_weight *= m.factor_weight;
                A_mass *= m.factor_mass;
                if (material_id != null) {
                    physical_properties.SetMaterial(material_id.Value);
                }
            }
            /// <summary>
            /// Same stiffness and Ax scaling, but with no creep and no weight, mass or material
            /// changes. doModif is not read.
            /// </summary>
            public override void Modify(MemberSectionModification m, bool doModif = true) {
                matrix[0] *= m.factor_Ax;
                matrix[1] *= m.factor_Au;
                matrix[2] *= m.factor_Av;
                matrix[3] *= m.factor_Ix;
                matrix[4] *= m.factor_Iu;
                matrix[5] *= m.factor_Iv;
                Ax *= m.factor_Ax;
            }
        }
        /// <summary>
        /// Spring member whose only stiffness term is the diagram value in matrix[0]. The other
        /// five terms stay 0, so the Au to Iv factors leave them at 0.
        /// </summary>
        [Serializable()]
        public class Section_spring : Section_matrix {
            /// <summary>
            /// Hides the property of the same name on Section_matrix. Code typed as Section_spring,
            /// such as GetMaterialIds's spring case and Modify below, reads this one.
            /// </summary>
            public VelkaData.Sections.PhysicalProperties physical_properties { get; private set; }
            public Spring_function component { get; set; }
            public Function function { get; set; }
            public double specific_weight { get; private set; }

            /// <summary>
            /// specific_weight and area_for_self_weight must come together. With both, A is set to
            /// 1 and the self-weight and mass areas to the given area; one alone throws; with
            /// neither, the areas stay 0.
            /// </summary>
            public Section_spring(SolverMi.XML.member_type_spring MB, VelkaData VD, int Iid, int Iindex) : base(Iid, Iindex) {
                if (MB.specific_weightSpecified && MB.area_for_self_weightSpecified) {
                    specific_weight = MB.specific_weight;
                    A = 1.0;
                    Ax = A;
                    A_weight = MB.area_for_self_weight;
                    A_mass = A_weight;
                } else if (!MB.specific_weightSpecified && MB.area_for_self_weightSpecified) {
                    throw new Exception("Missing specific_weight attribute!");
                } else if (MB.specific_weightSpecified && !MB.area_for_self_weightSpecified) {
                    throw new Exception("Missing area_for_self_weight attribute!");
                }
                // The diagram must exist, carry a value and have rigid set to false; otherwise
                // construction throws.
                if (MB.diagram != null) {
                    if (MB.diagram.valueSpecified && MB.diagram.rigid == false) {
                        matrix[0] = MB.diagram.value;
                    } else {
                        throw new Exception("Missing value attribute or rigid attribute is not false!");
                    }
                    component = (Spring_function)VelkaData.CreateSpringComponent(MB.diagram, direction.none, VD, true, true);
                    // nfunction is 1-based, hence the -1 when indexing the function list.
                    function = VD.functions.function[component.nfunction.Value - 1];
                } else {
                    throw new Exception("Missing diagram element!");
                }
            }
            /// <summary>
            /// Matches Section_matrix.Modify and also scales the spring function by factor_Ax times
            /// creep. The material is replaced only when physical_properties is non-null.
            /// </summary>
            public void Modify(MemberModification m, int? material_id) {
                double c = m.creep != null ? m.creep.Value : 1;
                matrix[0] *= m.factor_Ax * c;
                matrix[1] *= m.factor_Au * c;
                matrix[2] *= m.factor_Av * c;
                matrix[3] *= m.factor_Ix * c;
                matrix[4] *= m.factor_Iu * c;
                matrix[5] *= m.factor_Iv * c;
                Ax *= m.factor_Ax;
                A_weight *= m.factor_weight;
                A_mass *= m.factor_mass;
                if (material_id != null) {
                    physical_properties?.SetMaterial(material_id.Value);
                }
                function.Modify(m.factor_Ax * c);
            }
            /// <summary>
            /// Scales the spring function by factor_Ax alone, without creep, after the same
            /// stiffness scaling.
            /// </summary>
            public override void Modify(MemberSectionModification m, bool doModif = true) {
                matrix[0] *= m.factor_Ax;
                matrix[1] *= m.factor_Au;
                matrix[2] *= m.factor_Av;
                matrix[3] *= m.factor_Ix;
                matrix[4] *= m.factor_Iu;
                matrix[5] *= m.factor_Iv;
                Ax *= m.factor_Ax;
                function.Modify(m.factor_Ax);
            }
        }
    }
}
