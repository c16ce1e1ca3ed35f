/*
 * Builds and keeps the section tables of a model: member sections and surface sections, each held
 * in a list and found by id through dictionaries that map id to list position, with links from an
 * original section to the sections derived from it. The input constructor fills both tables in
 * order, rigid section first. For geometry sections it either reads stored results or, for phased
 * sections, runs FemTors in a temporary folder. Load0, Load1 and Load2 later append interpolated,
 * modified and load-derived member sections, and they rely on the tables the constructor has
 * built. The static helpers read stiffness, area and material data from a section to give weights,
 * a critical buckling force and temperature-load values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SolverMc;
using static SolverMi.XML;

using static SolverMc.Functions;
using static SolverMc.AnalysesInfo;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Sections
        {
            /// <summary>An empty table, filled by its caller (DeepClone_DeleteAllButOrgSectionGeometry).</summary>
            public Sections() { }

            /// <summary>
            /// Member sections get list positions 0, 1, 2, … with the rigid section at 0, so the
            /// first input section gets index 1. Surface sections start again from the rigid one,
            /// and ++index gives the input surface sections the indexes 1, 2, ….
            /// </summary>
            public Sections(ref solver_input si, ref VelkaData VD)
            {
                int index = 0;
                AddMemberSection(new Rigid_Section(IntStr.id_rigid_member_section, index++));
                // When the structure or its member_sections is missing, the member table holds
                // only the rigid section.
                if (si.structure?.member_sections?.member_section != null && si.structure.member_sections.member_section.Length > 0)
                {
                    List<int> sectionsOK = new List<int>();
                    List<AnInfo> infos;
                    // Info files of type Section for this model name count as computed results
                    // only when they report no error and have a blank tag. Their num values are
                    // section ids whose stored results may be reused.
                    if (TryGetInfoFiles(VD.workingFolder, out infos, SolverMc.AnalysesInfo.e_type.Section, VD.name))
                        sectionsOK = infos.Where(x => !x.error && string.IsNullOrWhiteSpace(x.tag)).Select(x => x.num.Value).ToList();

                    // The set gives constant-time id lookups inside the loop below.
                    HashSet<int> hSectionsOK = new HashSet<int>(sectionsOK);

                    for (int i = 0, len = si.structure.member_sections.member_section.Length; i < len; i++)
                    {
                        member_section_base memsec = si.structure.member_sections.member_section[i];
                        var memberSection = FillMemberSection(ref memsec, ref VD, index++);
                        if (memberSection is Section_geometry sg)
                        {
                            // A stored result is used only when the id is listed as OK and
                            // ReadResult succeeds. Because of short-circuit evaluation, ReadResult
                            // is not tried for ids that are not listed.
                            if (hSectionsOK.Contains(memberSection.id) && Section_geometry.ReadResult(sg, VD.workingFolder))
                            {
                                // Marks the section with a true flag and a fresh Guid.
                                // CreateSectionGeometryInterpolationTasks reads the first item of
                                // guid_info to decide whether a section still needs a task or can
                                // be a dependency.
                                sg.SetGuid(true, Guid.NewGuid());
                                sg.SetMaterials(VD.materials);
                            }
                            else
                            {
                                // A phased section with no usable stored result is computed here.
                                // Its materials are set, a mesh and a MATCSX file are written into
                                // a temporary folder, FemTors runs on them directly, and the
                                // folder is removed afterwards.
                                if (sg.phased_section)
                                {
                                    sg.SetMaterials(VD.materials);
                                    int ret = 0;
                                    string name = FemTors.CreateName(sg.id);
                                    // The Guid in the folder name keeps two runs for the same
                                    // section id from sharing a directory.
                                    string dir = Path.Combine(VD.workingFolder, string.Format("S{0}_{1}", sg.id,Guid.NewGuid()));
                                    string resultsFileBase = Path.Combine(dir, name);
                                    if (!Directory.Exists(dir))
                                        Directory.CreateDirectory(dir);
                                    FilesMy files = new FilesMy(dir);
                                    // Bit 10 of VD.set selects system value 0; without that bit,
                                    // value 1 is cast to Manager.e_system.
                                    Mesh.CreateFiles(name, sg, files, (Manager.e_system)(VD.set.BitIsSet(10) ? 0 : 1));
                                    // The material file must be added before WriteAllFiles so that
                                    // FemTors finds it next to the mesh files.
                                    files.AddFile(new FilesMy.File(name + ".MATCSX", Input.CreateMatcsString(sg, VD.materials)));
                                    files.WriteAllFiles();
                                    // The call runs with deg 6 and the section's own user_delta.
                                    // The geometry is changed only when the call reports success.
                                    if (FemTors.DirectCall(VD.programFolder, resultsFileBase, ref ret, out FemTors.IData data,
                                        phase: sg.phased_section, deg: 6, delt: sg.user_delta))
                                    {
                                        double[] props = data.GetPrurezInfo();
                                        // The section is shifted by the negated props[6] and
                                        // props[7] only when either value is larger than 1e-6 in
                                        // absolute value. For example, props[6] = 0.02 and
                                        // props[7] = 0 give Transform(-0.02, 0).
                                        if ((Math.Abs(props[6]) > 0.000001) || (Math.Abs(props[7]) > 0.000001))
                                            sg.Transform(-props[6], -props[7]);
                                    }
                                    // odstranění výsledků v FemTors
                                    Directory.Delete(dir, true);
                                }
                                else
                                {
                                    // A non-phased geometry section without stored results only
                                    // gets its materials here; this constructor starts no FemTors
                                    // run for it.
                                    sg.SetMaterials(VD.materials);
                                }
                            }
                        }
                        // Every input section is added, whether its result was read, computed or
                        // neither. Its index came from index++, so its stored index matches its
                        // position in the list.
                        AddMemberSection(memberSection);

                    }
                    // After all member sections are in, the cross-section setting of
                    // member_sections, together with its Specified flag, is applied to the
                    // materials as one global method type.
                    VD.materials.ModifyMemberSectionMethodTypeGlobally(Materials.Convert(si.structure.member_sections.member_section_cross_sectionSpecified, si.structure.member_sections.member_section_cross_section));
                }

                index = 0;
                // The rigid surface section is added without an index; the input surface sections
                // follow it.
                AddSurfaceSection(new SurfaceSection_rigid(IntStr.id_rigid_surface_section), VD.materials);
                if (si.structure?.surface_sections != null && si.structure.surface_sections.Count() > 0)
                {
                    for (int i = 0, len = si.structure.surface_sections.Count(); i < len; i++)
                    {
                        surface_section_base surfsec = si.structure.surface_sections[i];
                        // The pre-increment makes the first input surface section index 1.
                        var surfaceSection = CreateSurfaceSection(ref surfsec, ref VD, ++index);
                        AddSurfaceSection(surfaceSection, VD.materials);
                    }
                }
            }

            /// <summary>
            /// Appends interpolated member sections stored in the working folder for this model. It
            /// passes this table to the loader, so the constructor must have run first.
            /// </summary>
            public void Load0(VelkaData VD)
            {
                // interpolované průřezy v bodě
                List<Section_geometry> sections = LoadCalculatedInterpolatedMemberSections(this, VD.workingFolder, VD.name);
                if (sections.Count > 0)
                {
                    for (int i = 0, len = sections.Count; i < len; i++)
                    {
                        AddMemberSection(sections[i]);
                    }
                }
            }

            /// <summary>
            /// Appends modified member sections stored in the working folder in the same way as
            /// Load0.
            /// </summary>
            public void Load1(VelkaData VD)
            {
                List<Section_geometry> sections = LoadCalculatedModifiedMemberSections(this, VD.workingFolder, VD.name);
                if (sections.Count > 0)
                {
                    for (int i = 0, len = sections.Count; i < len; i++)
                    {
                        AddMemberSection(sections[i]);
                    }
                }
            }

            /// <summary>
            /// Appends the sections that VD.CreateModifiedSection derives from loads, leaving out
            /// any that duplicate an existing child of the same parent. New list positions continue
            /// from the current count.
            /// </summary>
            public void Load2(VelkaData VD)
            {
                // upravené průřezy ze zatížení
                int index = member_sections.Count;
                List<Section_geometry> modSections = VD.CreateModifiedSection();
                if (modSections.Count>0)
                {
                    // New ids start one past the largest id in use. For example, keys {0, 3, 7}
                    // give 8, then 9, and so on. Max throws on an empty table, which the input
                    // constructor avoids by adding the rigid section.
                    int id = member_sections_table.sections.Keys.Max(k => k) + 1;
                    for (int i = 0, len = modSections.Count; i < len; i++)
                    {
                        bool exists = false;
                        // Children are looked up under the parent id, or under the section's own
                        // id when it has no parent.
                        if (member_sections_table.sections_children.TryGetValue(modSections[i].id_org ?? modSections[i].id, out List<int> lsecs))
                        {
                            // The joined MATCSX text serves as the key for comparing material and
                            // geometry data.
                            string mttss = String.Join("", Input.CreateMatcsString(modSections[i], VD.materials));
                            foreach (var item in lsecs)
                            {
                                Section_geometry ss = (Section_geometry)GetMemberSectionById(item);
                                // An existing child counts as the same only if both its section2
                                // and its MATCSX text match.
                                if (ss.section2 == modSections[i].section2)
                                {
                                    // The stored matcsx text is used when it is not blank;
                                    // otherwise the text is rebuilt from the section and the
                                    // materials.
                                    string mtts = String.IsNullOrWhiteSpace(ss.matcsx) ? String.Join("", Input.CreateMatcsString(ss, VD.materials)) : ss.matcsx;
                                    if (mtts == mttss)
                                    {
                                        // EXIST >> NEXT
                                        exists = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (exists)
                            continue;
                        // The section gets its parent id, the next free id and the next list
                        // position, so AddMemberSection files it under that parent in
                        // sections_children.
                        modSections[i].SetIdIx(modSections[i].id_org.Value, id++, index++);
                        AddMemberSection(modSections[i]);
                    }
                }
            }

            /// <summary>
            /// Collects the ids of the start and end sections of every part of every member. When
            /// finite element data is given, it also collects the section of each 1D centre entry
            /// whose type is section. The set removes duplicates.
            /// </summary>
            public HashSet<int> GetUsedMemberSections(Members members, FiniteElementData finiteElementData)
            {
                HashSet<int> secUsedIds = new HashSet<int>(member_sections.Count);
                for (int i = 0; i < members.member.Count; i++)
                {
                    members.member[i].parts.ForEach(x => { secUsedIds.Add(x.start_section.id); secUsedIds.Add(x.end_section.id); });
                }
                if (finiteElementData != null)
                {
                    foreach (var item in finiteElementData.finite_element_data_1d_center)
                    {
                        if (item.type == FiniteElementData.FiniteElementData1dCenter.e_type.section)
                            secUsedIds.Add(item.section);
                    }
                }
                return secUsedIds;
            }
            /// <summary>
            /// Only Section_geometry entries get materials; all other kinds of member section are
            /// skipped.
            /// </summary>
            public void SetMaterials(Materials materials)
            {
                for (int i = 0; i < member_sections.Count; i++)
                {
                    var ssg = member_sections[i] as Section_geometry;
                    if (ssg != null)
                        ssg.SetMaterials(materials);
                }
            }

            /// <summary>
            /// Vytvoření geometrické interpolace na stěnách
            /// </summary>
            /// <param name="postCalcDep">Závislosti na dokončení této úlohy v postkroku</param>
            public List<Task> CreateSectionGeometryInterpolationTasks(MinorTask.TaskInfo ti, List<Guid> postCalcDep = null)
            {
                // Each interpolation entry that is still open and whose target section is not yet
                // marked gives one SectionTask. Its predecessors are the Guids of the two source
                // sections that are also unmarked.
                List<Task> ret = new List<Task>();
                foreach (var item in created_mem_secs_geom_interpolation)
                {
                    // AddMemberSection stores this flag as true when it records an interpolation
                    // entry.
                    if (item.Value.Item2)
                    {
                        var ssd = (Section_geometry)GetMemberSectionById(item.Value.Item1);
                        if (!ssd.guid_info.Item1)
                        {
                            // ret.Count numbers the tasks 0, 1, 2, … in the order they are
                            // created.
                            var dum = new SectionTask(ssd, ret.Count);

                            // A source id that is not in the table adds no dependency. A source
                            // that is found is cast to Section_geometry.
                            if (TryGetMemberSection(item.Key.Item1, out MemberSection ss1))
                            {
                                var ssg1 = (Section_geometry)ss1;
                                if (!ssg1.guid_info.Item1)
                                    dum.preList.Add(ssg1.guid_info.Item2);
                            }
                            if (TryGetMemberSection(item.Key.Item2, out MemberSection ss2))
                            {
                                var ssg2 = (Section_geometry)ss2;
                                if (!ssg2.guid_info.Item1)
                                    dum.preList.Add(ssg2.guid_info.Item2);
                            }

                            // Every created task gets the same post-calculation Guids.
                            if (postCalcDep != null)
                                postCalcDep.ForEach(x => dum.postList.Add(x));

                            ret.Add(dum);
                        }
                    }
                }
                return ret;
            }

            public bool IsSurfaceSectionPartialDeactivation()
            {
                // True when at least one surface section has a deactivation whose partial value is
                // set.
                return surface_sections.Any(x => (x.deactivation?.partial).HasValue);
            }

            public void ApplyAllAsignedSurfaceSectionPartialDeactivation()
            {
                for (int i = 0; i < surface_sections.Count; i++)
                {
                    // Each surface section applies its own partial deactivation.
                    surface_sections[i].ApplyPartialDeactivation();
                }
            }

            /// <summary>
            /// Gives the weight per unit area of a 2D element. A non-zero NCSS_s overrides the
            /// macro section id, and an id of zero or less gives 0. A laminated section sums
            /// thickness times specific weight over its active layers and ignores heigth. For
            /// example, layers 0.1 and 0.2 with specific weights 25 and 10 give 0.1·25 + 0.2·10 =
            /// 4.5. Any other section uses heigth times the specific weight of material 0.
            /// </summary>
            public static double GetSectionWeight(int elem_id, int section_macro_id, double heigth, FilPXDS.Elements_2D.Stiffness stiff, Sections sections, Materials mat, ElementsSpecialChar ESC, bool mass = false)
            {
                double sectionWeight = 0;
                int id = (stiff.NCSS_s != 0) ? stiff.NCSS_s : section_macro_id;
                if (id > 0)
                {
                    SurfaceSection bss = sections.GetSurfaceSectionById(id);
                    if (bss is SurfaceSection_laminated ssl)
                    {
                        for (int i = 0; i < ssl.layers.Count; i++)
                        {
                            if (!ssl.IsLayerDeactivation(i))
                            {
                                // The element-specific material comes from TakeMaterial with the
                                // surface water temperature. The layer sum always asks for weight
                                // (mass false), while the else branch passes the mass flag.
                                var mt = Material.TakeMaterial(2, elem_id, bss.GetMaterial(mat, i), mat, ref ESC, ESC.surface_temperature_water);
                                var dum = ssl.layers[i].thickness *
                                          mt.GetSpecificWeight(false, ElementsSpecialChar.GetWater(elem_id, ESC.surface_temperature_water));
                                sectionWeight += dum;
                            }
                        }
                    }
                    else
                    {
                        var mt = Material.TakeMaterial(2, elem_id, bss.GetMaterial(mat, 0), mat, ref ESC, ESC.surface_temperature_water);
                        sectionWeight = heigth * mt.GetSpecificWeight(mass, ElementsSpecialChar.GetWater(elem_id, ESC.surface_temperature_water));
                    }
                }
                return sectionWeight;
            }

            /// <summary>
            /// Builds a new table that holds only the original geometry sections, at new positions
            /// 0, 1, …. The same section objects are added to it, and no surface sections are
            /// copied. It throws if the id list contains a modified section that has a parent.
            /// </summary>
            public Sections DeepClone_DeleteAllButOrgSectionGeometry()
            {
                Sections ret = new Sections();
                List<int> sec_ids = GetOrgSectionGeometryIds();
                int index = 0;
                foreach (var secId in sec_ids)
                {
                    var sec = GetMemberSectionById(secId);
                    if ((sec.id_org != null) && sec.modified)
                        throw new Exception("Wrong OrgSectionGeometry ID list.");
                    // Passing index as specIxForTables makes the new tables point to positions in
                    // the new list instead of the section's own ix.
                    ret.AddMemberSection(sec, index++);
                }
                return ret;
            }

            public List<int> GetOrgSectionGeometryIds()
            {
                List<int> ret = new List<int>();
                foreach (var secId in member_sections_table.sections_geometry.Keys)
                {
                    // A geometry id is left out only when it is some section's child and that
                    // section is modified. Interpolated children, which are not modified, are
                    // kept.
                    if (!member_sections_table.sections_children.Values.Any(x => x.Contains(secId) && GetMemberSectionById(secId).modified))
                        ret.Add(secId);
                }
                return ret;
            }

            private int IdToIxMemberSection(int i)
            {
                // Throws when the id is unknown; TryGetMemberSection is the form that does not
                // throw.
                if (member_sections_table.sections.TryGetValue(i, out int x))
                    return x;
                else
                    throw new Exception("Member section ID=\"" + i.ToString() + "\" was not found!");
            }

            /// <summary>
            /// Correct only while every stored index equals the section's position in
            /// member_sections.
            /// </summary>
            public MemberSection GetMemberSectionById(int i) { return member_sections[IdToIxMemberSection(i)]; }
            public bool TryGetMemberSection(int i, out MemberSection sec)
            {
                bool ret = false;
                sec = null;
                if (member_sections_table.sections.TryGetValue(i, out int ix))
                {
                    sec = member_sections[ix];
                    ret = true;
                }
                return ret;
            }

            public void AddSurfaceSection(SurfaceSection ss, Materials mats)
            {
                // The list position and the id map are updated together. Dictionary.Add throws on
                // a duplicate id.
                surface_sections.Add(ss);
                surface_sections_Ids.Add(ss.id, surface_sections.Count - 1);
                if (ss.id_org != null)
                {
                    if (surface_section_children.ContainsKey(ss.id_org.Value))
                        surface_section_children[ss.id_org.Value].Add(ss.id);
                    else
                        surface_section_children.Add(ss.id_org.Value, new List<int>(1) { ss.id });
                }
                // For sections that report IsFemPnLinSection, the material id is stored under the
                // section id, and a later section with the same id overwrites it.
                if (ss.IsFemPnLinSection(mats))
                {
                    if (LCS_sectionId_materialId.ContainsKey(ss.id))
                        LCS_sectionId_materialId[ss.id] = ss.GetMaterialId();
                    else
                        LCS_sectionId_materialId.Add(ss.id, ss.GetMaterialId());
                }
            }

            public SurfaceSection GetSurfaceSectionById(int i) { return surface_sections[IdToIxSurfaceSection(i)]; }

            private int IdToIxSurfaceSection(int i)
            {
                if (surface_sections_Ids.TryGetValue(i, out int x))
                    return x;
                else
                    throw new Exception("Surface_section id: " + i.ToString() + "\" was not found!");
            }

            /// <summary>
            /// Needs a length above 0, a Section_stiffness or Section_geometry, and an isotropic
            /// material; any other input throws. Each axis gives an Euler force reduced for shear,
            /// π²EI/L² / (1 + π²EI/(L²·G·A)), with Av paired with Iu and Au with Iv. The smaller
            /// force is returned.
            /// </summary>
            public static double GetCriticalForceBuckling(double lenght, MemberSection membersection, Material material)
            {
                if (lenght <= 0)
                    throw new Exception("Wrong lenght member, member type buckling.");

                double crForce = 0;
                double Au, Av, Iu, Iv, E, G;
                bool shear_deactivation = false;

                if (membersection is Section_stiffness st)
                {
                    shear_deactivation = st.shear_deactivation;
                    Au = st.Au;
                    Av = st.Av;
                    Iu = st.Iu;
                    Iv = st.Iv;
                }
                else if (membersection is Section_geometry sg)
                {
                    shear_deactivation = sg.section_stiffness.shear_deactivation;
                    Au = sg.section_stiffness.Au;
                    Av = sg.section_stiffness.Av;
                    Iu = sg.section_stiffness.Iu;
                    Iv = sg.section_stiffness.Iv;
                }
                else if (membersection is Section_matrix)
                {
                    throw new Exception("Wrong member section for member type buckling.");
                }
                else
                    throw new Exception("Wrong member section for member type buckling.");

                if (material != null)
                {
                    if (material is Material_isotropic_base mib)
                    {
                        E = mib.E;
                        G = mib.G;
                    }
                    else
                        throw new Exception("Material for member type buckling.");
                }
                else
                {
                    throw new Exception("Material is null.");
                }
                if (!shear_deactivation)
                {
                    var Fcru = Math.Pow(Math.PI, 2) * E * Iu / (Math.Pow(lenght, 2)) /
                               (1 + Math.Pow(Math.PI, 2) * E * Iu / (Math.Pow(lenght, 2) * G * Av));
                    var Fcrv = Math.Pow(Math.PI, 2) * E * Iv / (Math.Pow(lenght, 2)) /
                               (1 + Math.Pow(Math.PI, 2) * E * Iv / (Math.Pow(lenght, 2) * G * Au));
                    crForce = Math.Min(Fcru, Fcrv);
                }
                else
                {
                    // With shear deactivated, only the pure Euler force about the weaker axis is
                    // used. For example, E = 210e9, min I = 1e-5 and L = 2 give π²·2.1e6/4 ≈
                    // 5.18e6.
                    crForce = Math.PI * Math.PI * E * Math.Min(Iu, Iv) / (lenght * lenght);
                }
                return crForce;
            }

            /// <summary>
            /// areaType picks A_mass for Mass, A_weight for Weight and Ax otherwise. A spring
            /// section supplies its own specific weight, a rigid section gives 0 for both values,
            /// and an unknown type returns false with area 0. A stiffness weight from a geometry
            /// section is kept when it is non-zero.
            /// </summary>
            public static bool TryGetAreaAndSpecificWeight(MemberSection membersection, e_type areaType, Materials materials,
                ElementsSpecialChar ESC, out double area, out double specific_weight, out double weight, bool mass = false, int elem_id = -1)
            {
                bool ret = true;
                weight = 0;
                Material mt = null;
                area = Double.NaN;
                specific_weight = Double.NaN;
                if (membersection is Section_stiffness st)
                {
                    mt = st.physical_properties.GetMaterial(materials);
                    area = (areaType == e_type.Mass) ? st.A_mass : ((areaType == e_type.Weight) ? st.A_weight : st.Ax);
                }
                else if (membersection is Section_geometry sg)
                {
                    mt = sg.section_stiffness.physical_properties.GetMaterial(materials);
                    area = (areaType == e_type.Mass) ? sg.section_stiffness.A_mass : ((areaType == e_type.Weight) ? sg.section_stiffness.A_weight : sg.section_stiffness.Ax);
                    weight = sg.section_stiffness.weight;
                }
                else if (membersection is Section_spring ss)
                {
                    specific_weight = ss.specific_weight;
                    area = (areaType == e_type.Mass) ? ss.A_mass : ((areaType == e_type.Weight) ? ss.A_weight : ss.Ax);
                }
                else if (membersection is Section_matrix sm)
                {
                    mt = sm.physical_properties.GetMaterial(materials);
                    area = (areaType == e_type.Mass) ? sm.A_mass : ((areaType == e_type.Weight) ? sm.A_weight : sm.Ax);
                }
                else if (membersection is Rigid_Section)
                {
                    area = 0;
                }
                else
                {
                    area = 0;
                    ret = false;
                }

                if (mt != null)
                {
                    // With a valid element and special characteristics, the element-specific
                    // material is taken first. The specific weight is then read from that
                    // material.
                    if (elem_id > 0 && ESC != null)
                    {
                        mt = Material.TakeMaterial(1, elem_id, mt, materials, ref ESC, ESC.member_temperature_water);
                        specific_weight = mt.GetSpecificWeight(mass, false);
                    }
                    else
                    {
                        // A thermal material takes its specific weight from the material of its
                        // first temperature entry.
                        if (mt is Material_thermal mtm)
                        {
                            specific_weight = materials.GetMaterialById(mtm.materials_temp.First().Item1).GetSpecificWeight(mass, false);
                        }
                        else
                            specific_weight = mt.GetSpecificWeight(mass, false);
                    }
                }
                else if (!(membersection is Section_spring))
                {
                    // With no material and no spring, as for a rigid section, the specific weight
                    // is 0, so the result stays valid.
                    specific_weight = 0;
                }
                // A NaN specific weight, for example from a spring that defines none, makes the
                // result false.
                if (Double.IsNaN(specific_weight))
                    ret = false;

                // The weight is derived only when no stored weight was set. For example, area 0.01
                // and specific weight 78.5 give 0.785.
                if (weight == 0)
                    weight = area * specific_weight;

                return ret;
            }

            /// <summary>
            /// Unlike TryGetAreaAndSpecificWeight, a spring section falls into the last branch here
            /// and returns false with area 0.
            /// </summary>
            public static bool TryGetAreaX(MemberSection membersection, out double area)
            {
                bool ret = true;
                area = Double.NaN;
                if (membersection is Section_stiffness st)
                {
                    area = st.Ax;
                }
                else if (membersection is Section_geometry sg)
                {
                    area = sg.section_stiffness.Ax;
                }
                else if (membersection is Section_matrix sm)
                {
                    area = sm.Ax;
                }
                else if (membersection is Rigid_Section)
                {
                    area = 0;
                }
                else
                {
                    area = 0;
                    ret = false;
                }
                return ret;
            }

            /// <summary>
            /// The material is taken from the start section only, while heights and widths come
            /// from both ends. An end section of another kind leaves its height and width as NaN.
            /// alfa is the smallest value in the material's anglesT array.
            /// </summary>
            public static bool TryGetCharakteristicForTemperatureForceMemberSection(MemberSection membersection_start, MemberSection membersection_end, Materials materials, out double alfa, out double height_start, out double height_end, out double width_start, out double width_end)
            {
                bool ret = true;

                alfa = Double.NaN;
                height_start = Double.NaN;
                height_end = Double.NaN;
                width_start = Double.NaN;
                width_end = Double.NaN;


                Material mt;

                if (membersection_start is Section_stiffness st)
                {
                    mt = st.physical_properties.GetMaterial(materials);
                    height_start = st.TempLoadHeight;
                    width_start = st.TempLoadWidth;
                }
                else if (membersection_start is Section_geometry sg)
                {
                    mt = sg.section_stiffness.physical_properties.GetMaterial(materials);
                    height_start = sg.section_stiffness.TempLoadHeight;
                    width_start = sg.section_stiffness.TempLoadWidth;
                }
                else if (membersection_start is Section_matrix sm)
                {
                    mt = sm.physical_properties.GetMaterial(materials);
                    height_start = sm.TempLoadHeight;
                    width_start = sm.TempLoadWidth;
                }
                else
                {
                    mt = null;
                }

                if (membersection_end is Section_stiffness)
                {
                    Section_stiffness stEnd = membersection_end as Section_stiffness;
                    height_end = stEnd.TempLoadHeight;
                    width_end = stEnd.TempLoadWidth;
                }
                else if (membersection_end is Section_geometry)
                {
                    Section_geometry sgEnd = membersection_end as Section_geometry;
                    height_end = sgEnd.section_stiffness.TempLoadHeight;
                    width_end = sgEnd.section_stiffness.TempLoadWidth;
                }
                else if (membersection_end is Section_matrix)
                {
                    Section_matrix smEnd = membersection_end as Section_matrix;
                    height_end = smEnd.TempLoadHeight;
                    width_end = smEnd.TempLoadWidth;
                }

                double[] anglesT = null;

                if (mt is Material_thermal mng)
                {
                    // A thermal material reads its parameters from the material of its first
                    // temperature entry.
                    materials.GetMaterialById(mng.materials_temp.First().Item1).TryGetMaterialParametres(out double E, out double poissonRatio, out double specific_weight, out anglesT, out double temperature,out StructureModification.SurfaceModification modif);
                }
                else
                {
                    mt.TryGetMaterialParametres(out double E, out double poissonRatio, out double specific_weight, out anglesT, out double temperature,out StructureModification.SurfaceModification modif);
                }
                alfa = anglesT.Min();

                if (Double.IsNaN(alfa) && Double.IsNaN(alfa) && Double.IsNaN(alfa))
                {
                    ret = false;
                }

                return ret;
            }

            /// <summary>
            /// Maps each input section class to its model class. A rigid input keeps its converted
            /// id and gets the given index, and a null or unknown input throws.
            /// </summary>
            private static MemberSection FillMemberSection(ref member_section_base RS, ref VelkaData VD, int index)
            {
                MemberSection memberSection = null;

                if (RS == null)
                    throw new System.Exception("Missing any stiffness in stiffnesses!");
                else if (RS is member_section_properties)
                    memberSection = new Section_stiffness(RS as member_section_properties, ref VD, index);
                else if (RS is member_section_geometry)
                    memberSection = new Section_geometry(RS as member_section_geometry, ref VD, index);
                else if (RS is member_stiffness_matrix)
                    memberSection = new Section_matrix(RS as member_stiffness_matrix, ref VD, index);
                else if (RS is member_section_rigid)
                {
                    member_section_rigid srRS = (RS as member_section_rigid);
                    memberSection = new Rigid_Section(ConvertUint(srRS.id), index);
                }
                else
                    throw new System.Exception("Unknown member section \"" + RS.GetType().ToString() + "\".");

                return memberSection;
            }

            /// <summary>
            /// Both variable and variable_direction inputs become SurfaceSection_variable, and a
            /// circle input becomes SurfaceSection_circle. A null or unknown input throws.
            /// </summary>
            private static SurfaceSection CreateSurfaceSection(ref surface_section_base RS, ref VelkaData VD, int index)
            {
                if (RS == null)
                {
                    throw new Exception("Missing any stiffness in surface_sections!");
                }
                surface_section_uniform sectU;
                surface_section_variable sectVaria;
                surface_section_variable_direction sectVariD;
                surface_section_variable_circle sectVariC;
                surface_section_stiffness_matrix sectSM;
                surface_section_laminated sectL;

                SurfaceSection sect = null;

                if ((sectU = RS as surface_section_uniform) != null)
                    sect = new SurfaceSection_uniform(sectU, ref VD, index);
                else if ((sectVaria = RS as surface_section_variable) != null)
                    sect = new SurfaceSection_variable(sectVaria, ref VD, index);
                else if ((sectVariD = RS as surface_section_variable_direction) != null)
                    sect = new SurfaceSection_variable(sectVariD, ref VD, index);
                else if ((sectVariC = RS as surface_section_variable_circle) != null)
                    sect = new SurfaceSection_circle(sectVariC, ref VD, index);
                else if ((sectSM = RS as surface_section_stiffness_matrix) != null)
                    sect = new SurfaceSection_matrix(sectSM, ref VD, index);
                else if ((sectL = RS as surface_section_laminated) != null)
                    sect = new SurfaceSection_laminated(sectL, ref VD, index);
                else
                    throw new Exception("Unknown surface section \"" + RS.GetType().ToString() + "\".");

                return sect;
            }

            /// <summary>
            /// specIxForTables replaces ss.ix only in the id tables; the section is always appended
            /// at the end of the list. Callers must pass an index equal to that end position, or
            /// lookups by id return the wrong section. A duplicate id throws in Dictionary.Add.
            /// </summary>
            public void AddMemberSection(MemberSection ss, int? specIxForTables = null)
            {
                member_sections.Add(ss);
                (int, int) sec = (ss.id, specIxForTables ?? ss.ix);
                member_sections_table.sections.Add(sec.Item1, sec.Item2);
                if (ss is Section_geometry sg)
                {
                    member_sections_table.sections_geometry.Add(sec.Item1, sec.Item2);
                    if (sg.id_org != null)
                    {
                        if (sg.section2 != null)
                            if (!sg.modified)
                                this.created_mem_secs_geom_interpolation.Add((sg.id_org.Value, sg.section2.Value.id, sg.section2.Value.factor), (sec.Item1, true));
                    }
                }

                // Any section that has a parent, geometry or not, is recorded under that parent
                // for the child lookups used by Load2 and GetOrgSectionGeometryIds.
                if (ss.id_org != null)
                {
                    if (member_sections_table.sections_children.ContainsKey(ss.id_org.Value))
                        member_sections_table.sections_children[ss.id_org.Value].Add(sec.Item1);
                    else
                        member_sections_table.sections_children.Add(ss.id_org.Value, new List<int>(1) { sec.Item1 });
                }
            }
        }
    }
}
