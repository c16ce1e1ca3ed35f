/*
 * Holds the parts of the section-geometry class that compare two sections, build folder and file
 * names, and exchange data with an external torsion calculation through text files.
 * CreateMatcsString writes the section's materials and deactivated items as lines of a MATCSX
 * text. SetDeactivationFromMatcsx reads that text back, rebuilding the shared deactivation field
 * from the entries written with a minus sign. WorkingFolderPath and CreateFemTorsName locate the
 * files that ReadResult, TryReadResultModifiedSection and Transform read, so id, id_org, section2,
 * modified and guid_info must be set before these are called.
 */
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;
using static SolverM.NewCommunication;
using System.IO;

namespace SolverM
{
    public partial class VelkaData
    {
        public partial class Section_geometry : MemberSection
        {
            /// <summary>
            /// Returns true when both sections share the same flags and section type and the same
            /// ids of nodes, lines, surfaces and physical groups. Each id list is sorted before
            /// comparison, so element order does not matter but duplicate ids do. Only ids are
            /// compared, so sections whose coordinates or materials differ can still be reported as
            /// similar.
            /// </summary>
            public static bool SimilarGeometry(Section_geometry s1, Section_geometry s2)
            {
                if (s1.phased_section != s2.phased_section)
                    return false;
                if (s1.shear_deactivation != s2.shear_deactivation)
                    return false;
                if (s1.shear_eccentricity_deactivation != s2.shear_eccentricity_deactivation)
                    return false;
                if (s1.section_type != s2.section_type)
                    return false;
                if (s1.nodes.node.Count != s2.nodes.node.Count)
                    return false;
                // The count check above lets this comparison fail fast; sorting makes, for
                // example, ids {3,1,2} and {1,2,3} equal.
                if (!s1.nodes.node.Select(x => x.id).OrderBy(x =>x).SequenceEqual(s2.nodes.node.Select(x => x.id).OrderBy(x => x)))
                    return false;
                if (s1.lines.line.Count != s2.lines.line.Count)
                    return false;
                if (!s1.lines.line.Select(x => x.id).OrderBy(x => x).SequenceEqual(s2.lines.line.Select(x => x.id).OrderBy(x => x)))
                    return false;
                if (s1.surfaces.surface.Count != s2.surfaces.surface.Count)
                    return false;
                if (!s1.surfaces.surface.Select(x => x.id).OrderBy(x => x).SequenceEqual(s2.surfaces.surface.Select(x => x.id).OrderBy(x => x)))
                    return false;
                if (s1.physical_nodes.Count != s2.physical_nodes.Count)
                    return false;
                if (!s1.physical_nodes.Select(x => x.id).OrderBy(x => x).SequenceEqual(s2.physical_nodes.Select(x => x.id).OrderBy(x => x)))
                    return false;
                if (s1.physical_lines.Count != s2.physical_lines.Count)
                    return false;
                if (!s1.physical_lines.Select(x => x.id).OrderBy(x => x).SequenceEqual(s2.physical_lines.Select(x => x.id).OrderBy(x => x)))
                    return false;
                if (s1.physical_surfaces.Count != s2.physical_surfaces.Count)
                    return false;
                if (!s1.physical_surfaces.Select(x => x.id).OrderBy(x => x).SequenceEqual(s2.physical_surfaces.Select(x => x.id).OrderBy(x => x)))
                    return false;
                // Openings count as equal when both are null. When exactly one side is null the
                // result is false.
                if (s1.openings != null || s2.openings != null)
                {
                    if (s1.openings == null && s2.openings != null) return false;
                    if (s1.openings != null && s2.openings == null) return false;
                    // The line ids of all openings on each side are pooled into one list, so only
                    // the combined set of opening line ids is compared, not which opening each
                    // line belongs to.
                    if (s1.openings.SurfaceOpening.Count != 0 || s2.openings.SurfaceOpening.Count != 0)
                    {
                        List<int> l1 = new List<int>();
                        List<int> l2 = new List<int>();
                        s1.openings.SurfaceOpening.ForEach(x => l1.AddRange(x.lines.Select(xx => xx.id)));
                        s2.openings.SurfaceOpening.ForEach(x => l2.AddRange(x.lines.Select(xx => xx.id)));
                        if (l1.Count != l2.Count)
                            return false;
                        else if (l1.Count != 0 || l2.Count != 0)
                            if (!l1.OrderBy(x => x).SequenceEqual(l2.OrderBy(x => x)))
                                return false;
                    }

                }

                return true;
            }


            /// <summary>
            ///     Info string for folder creation.
            /// </summary>
            /// <returns></returns>
            public string AnInfoString()
            {
                // An interpolated section gets a tag built from the source id, section2.Item1 and
                // section2.Item2 with three decimals. For example, id_org null, id 12 and section2
                // (5, 0.25) give "INTERPOLATED12_5_0.250". The decimal and group separators follow
                // the current culture.
                string info = section2 != null ? "INTERPOLATED" + (id_org ?? id) + "_" + section2.Value.Item1 + "_" + section2.Value.Item2.ToString("N3") : string.Empty;

                // The MODIFIED tag is only added when id_org is set; an underscore separates it
                // from an interpolation tag.
                info += id_org != null && modified ? (section2 != null ? "_" : string.Empty) + "MODIFIED" : string.Empty;

                // A non-empty tag is prefixed with id_org and id. Concatenating a null id_org adds
                // nothing, so the example above becomes
                // "SectionOrgCalc_12_INTERPOLATED12_5_0.250". Plain sections return an empty
                // string.
                if (!string.IsNullOrWhiteSpace(info))
                    info = "SectionOrgCalc" + id_org + "_" + id + "_" + info;

                return info;
            }

            /// <summary>
            /// Stores the flag and guid as a pair; WorkingFolderPath uses the guid (Item2) as the
            /// subfolder name for modified sections.
            /// </summary>
            public void SetGuid(bool calculated, Guid guid)
            {
                guid_info = new(calculated, guid);
            }

            /// <summary>
            /// Only stores the text; call SetDeactivationFromMatcsx afterwards to update the
            /// deactivation.
            /// </summary>
            public void SetMatcsx(string matcsx)
            {
                this.matcsx = matcsx;
            }

            /// <summary>
            /// Parses the MATCSX layout that CreateMatcsString writes. Row 0 is the version, row 1
            /// starts with the total item count, and each following row is "id type ...". An item
            /// is deactivated when its value field is negative. A null or blank text leaves the
            /// deactivation unchanged.
            /// </summary>
            public void SetDeactivationFromMatcsx()
            {
                if (!string.IsNullOrWhiteSpace(matcsx))
                {
                    List<int> surfaces = new List<int>();
                    List<int> lines = new List<int>();
                    List<int> nodes = new List<int>();

                    // Splitting on Environment.NewLine matches the line endings CreateMatcsString
                    // appends, and RemoveEmptyEntries drops the empty piece left after the last
                    // one.
                    string[] rows = matcsx.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                    string[] numbers;
                    int iTypCount = rows.Length;
                    numbers = rows[1].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                    if (!int.TryParse(numbers[0], out iTypCount))
                        throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (2).ToString() + " in MATCSX file: " + matcsx);
                    // Item rows start at row 2, so the loop bound is the total count plus 2. For
                    // example, a header of "5 2 1 2" reads rows 2 to 6.
                    iTypCount = iTypCount + 2;
                                          
                    for (int i = 2; i < iTypCount; i++)
                    {
                        numbers = rows[i].Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                        // The second field is the item type: 1 for surfaces, 2 for nodes, 3 for
                        // lines, as written by CreateMatcsString. Any other value throws.
                        if (!int.TryParse(numbers[1], out int itype))
                            throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);

                        switch (itype)
                        {
                            case 1: // Plochy
                                // Surface rows are "id 1 8 E ...", so the signed modulus is field
                                // 3. The "-" written before E for a deactivated surface makes it
                                // negative here.
                                if (!double.TryParse(numbers[3], out double dD_nove))
                                    throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                if (dD_nove < 0)
                                {
                                    if (!int.TryParse(numbers[0], out int SecId))
                                        throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                    surfaces.Add(SecId);
                                }
                                break;
                            case 2: // Nodes
                                // Node rows carry the area before the modulus ("id 2 5 area E
                                // ..."), so the signed value is field 4.
                                if (!double.TryParse(numbers[4], out double dD_nove_nodes))
                                    throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                if (dD_nove_nodes < 0)
                                {
                                    if (!int.TryParse(numbers[0], out int SecId))
                                        throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                    nodes.Add(SecId);
                                }
                                break;
                            case 3: // Lines
                                // Line rows carry the thickness before the modulus ("id 3 4
                                // thickness E ..."), so the signed value is also field 4.
                                if (!double.TryParse(numbers[4], out double dD_nove_lines))
                                    throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                if (dD_nove_lines < 0)
                                {
                                    if (!int.TryParse(numbers[0], out int SecId))
                                        throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                                    lines.Add(SecId);
                                }
                                break;
                            default:
                                throw new Exception("Trouble section(" + id.ToString() + ") in iTyp, line " + (i + 1).ToString() + " in MATCSX file: " + matcsx);
                        }
                    }
                    // A text with no negative entries clears the deactivation instead of keeping
                    // an empty object. Otherwise a new deactivation of type loaded replaces the
                    // previous one.
                    if (surfaces.Count > 0 || lines.Count > 0 || nodes.Count > 0)
                        deactivation = new StructureModification.DeactivationMemberSectionPhysicalPart(StructureModification.DeactivationMemberSectionPhysicalPart.e_type.loaded, nodes, lines, surfaces);
                    else
                        deactivation = null;
                }
            }

            public string CreateFemTorsName()
            {
                // Uses the original id when present, so modified or interpolated copies share the
                // torsion file name of their source section.
                return SolverMc.FemTors.CreateName(id_org ?? id);
            }

            public string WorkingFolderPath()
            {
                // Builds the folder from the section root plus the base id, then an "id_Item1"
                // folder for interpolated sections, then the section2 subfolder. Path.Combine
                // skips the empty component when section2 is null.
                var res = Path.Combine(SolverMc.Manager.WorkingFolders.Section + (id_org ?? id).ToString(), section2 != null ? (id_org ?? id).ToString() + "_" + section2.Value.Item1 : string.Empty, GetSection2SubfolderName());

                // Modified sections go one level deeper, into the modification folder named by the
                // stored guid, so each modification variant gets its own folder.
                if (modified)
                    res = Path.Combine(res, SolverMc.Manager.WorkingFolders.SectionModification, guid_info.Item2.ToString());
                return res;
            }

            /// <summary>
            /// Returns the MATCSX text as a list of lines: a version line, a count line, then one
            /// line per surface, node and line in that order. A "-" before the modulus marks a
            /// deactivated item. Any physical group whose material is not a Material_isotropic_base
            /// logs an error (when actions is given) and throws.
            /// </summary>
            public static List<string> CreateMatcsString(Section_geometry sectionGeometry, Materials materials, MyQueue<NewCommunication.Action> actions = null)
            {
                List<string> res = new List<string>();
                res.Add("3.0" + Environment.NewLine);
                // Placeholder row; it is replaced at the end once the counts are known, because
                // the counts are only known after all loops finish.
                res.Add("POCET_TEMP" + Environment.NewLine);

                int Nsurfaces = 0;
                int Nnodes = 0;
                int Nlines = 0;

                for (int pmi = 0; pmi < sectionGeometry.physical_surfaces.Count; pmi++)
                {
                    var dum = sectionGeometry.table.materials[sectionGeometry.physical_surfaces[pmi].physical_properties.GetMaterialId()] as Material_isotropic_base;
                        if (dum != null)
                        {
                            for (int si = 0; si < sectionGeometry.physical_surfaces[pmi].surfaces.Count(); si++)
                            {
                                int id = sectionGeometry.physical_surfaces[pmi].surfaces[si].id;
                                string isDeacivated = (sectionGeometry.deactivation != null && sectionGeometry.deactivation.surfaces.Contains(id)) ? "-" : "";
                                Nsurfaces++;
                                // The third value is E / (2G) - 1, the isotropic relation for
                                // Poisson's ratio. For example, E = 210000 and G = 80000 give
                                // 1.3125 - 1 = 0.3125.
                                res.Add(String.Format("{0} 1 8 {1}{2} {3} {4} 1 1 {5} 1 1", id, isDeacivated, dum.E, dum.E / (2 * dum.G) - 1, dum.G, dum.GetSpecificWeight(false, false)) + Environment.NewLine);
                            }
                        }
                    else
                    {
                        actions?.EnqueueMy(new AddTextToLogErr("Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        actions?.EnqueueMy(new AddTextToLog("WARNING -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        throw new Exception("Error -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\".");
                    }
                }
                for (int pmi = 0; pmi < sectionGeometry.physical_nodes.Count; pmi++)
                {

                    var dum = sectionGeometry.table.materials[sectionGeometry.physical_nodes[pmi].physical_properties.GetMaterialId()] as Material_isotropic_base;
                        if (dum != null)
                        {
                            for (int si = 0; si < sectionGeometry.physical_nodes[pmi].nodes.Count(); si++)
                            {
                                int id = sectionGeometry.physical_nodes[pmi].nodes[si].id;
                                string isDeacivated = (sectionGeometry.deactivation != null && sectionGeometry.deactivation.nodes.Contains(id)) ? "-" : "";
                                Nnodes++;
                                // Node rows take Poisson's ratio directly from the material's mi
                                // and add the cross-section area of the physical node before the
                                // modulus.
                                res.Add(String.Format("{0} 2 5 {1} {2}{3} {4} {5} {6}", id, sectionGeometry.physical_nodes[pmi].area, isDeacivated, dum.E, dum.mi, dum.G, dum.GetSpecificWeight(false, false)) + Environment.NewLine);
                            }
                        }
                    else
                    {
                        actions?.EnqueueMy(new AddTextToLogErr("Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        actions?.EnqueueMy(new AddTextToLog("WARNING -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        throw new Exception("Error -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\".");
                    }
                }
                for (int pmi = 0; pmi < sectionGeometry.physical_lines.Count; pmi++)
                {
                    var dum = sectionGeometry.table.materials[sectionGeometry.physical_lines[pmi].physical_properties.GetMaterialId()] as Material_isotropic_base;
                        if (dum != null)
                        {
                            for (int si = 0; si < sectionGeometry.physical_lines[pmi].lines.Count(); si++)
                            {
                                int id = sectionGeometry.physical_lines[pmi].lines[si].id;
                                string isDeacivated = (sectionGeometry.deactivation != null && sectionGeometry.deactivation.lines.Contains(id)) ? "-" : "";
                                Nlines++;
                                // Line rows put the physical line's thickness before the modulus
                                // and derive Poisson's ratio from E and G as for surfaces.
                                res.Add(String.Format("{0} 3 4 {1} {2}{3} {4} {5}", id, sectionGeometry.physical_lines[pmi].thickness, isDeacivated, dum.E, dum.E / (2 * dum.G) - 1, dum.GetSpecificWeight(false, false)) + Environment.NewLine);
                            }
                        }
                    else
                    {
                        actions?.EnqueueMy(new AddTextToLogErr("Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        actions?.EnqueueMy(new AddTextToLog("WARNING -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\"." + Environment.NewLine));
                        throw new Exception("Error -> Wrong material in Section_geometry ID = \"" + sectionGeometry.id.ToString() + "\".");
                    }
                }
                // The header holds the total and then the surface, node and line counts. For
                // example, 2 surfaces, 1 node and 2 lines give "5 2 1 2".
                // SetDeactivationFromMatcsx reads only the first number.
                res[1] = string.Format("{0} {1} {2} {3}", (Nsurfaces + Nnodes + Nlines), Nsurfaces, Nnodes, Nlines) + Environment.NewLine;
                return res;
            }

            /// <summary>
            ///     All materials used, with consideration of deactivations
            /// </summary>
            /// <returns></returns>
            public List<int> GetAllMaterials()
            {
                // A physical group's material is included when there is no deactivation or at
                // least one of its members stays active. With a deactivation set, a group with no
                // members is left out. The list is not deduplicated, so a material shared by
                // several groups appears several times.
                List<int> res = new List<int>();

                foreach (var pn in this.physical_nodes)
                {
                    if (deactivation == null || pn.nodes.Any(k => !deactivation.nodes.Contains(k.GetId())))
                        res.Add(pn.physical_properties.GetMaterialId());
                }

                foreach (var pl in this.physical_lines)
                {
                    if (deactivation == null || pl.lines.Any(k => !deactivation.lines.Contains(k.GetId())))
                        res.Add(pl.physical_properties.GetMaterialId());
                }

                foreach (var ps in this.physical_surfaces)
                {
                    if (deactivation == null || ps.surfaces.Any(k => !deactivation.surfaces.Contains(k.id)))
                        res.Add(ps.physical_properties.GetMaterialId());
                }

                return res;
            }

            /// <summary>
            /// Only a true value is forwarded to the section stiffness. Passing false clears the
            /// local flag but does not reset a stiffness that was already deactivated.
            /// </summary>
            public void SetWarpingDeactivation(bool deactivate)
            {
                warping_deactivation = deactivate;
                if (warping_deactivation && section_stiffness != null)
                    section_stiffness.SetWarpingDeactivation(true);
            }

            /// <summary>
            /// Reads the torsion output file from the given folder and, when it yields the 100
            /// section values, rotates 2D node coordinates by the negated value at index 24.
            /// Rotations below 1e-06 in magnitude are skipped. It returns true and sets alfa only
            /// when a rotation was applied; alfa stays 0 otherwise.
            /// </summary>
            public bool Transform(string folder, out double alfa) // trasforms nodes to main axis, is not recomputed in Femtors
            {
                bool res = false;
                alfa = 0;
                SolverMc.FemTors.IData.CreateIData(Path.Combine(folder, CreateFemTorsName()), SolverMc.FemTors.IData.e_file.Output, out SolverMc.FemTors.IData idata);
                if (idata != null)
                {
                    var section_properties = idata.GetPrurezInfo();
                    if (section_properties.Length == 100)// 100 length is read section properties
                    {
                        var alfa_section_return_rad = -section_properties[24];
                        // Only the first node's coordinate length is checked to decide whether the
                        // section is 2D.
                        if (Math.Abs(alfa_section_return_rad) > 1e-06 && nodes.node[0].coordinate.Length == 2)
                        {
                            nodes.Transform2D(alfa_section_return_rad);
                            alfa = alfa_section_return_rad;
                            res = true;
                        }
                    }
                }
                return res;
            }

            /// <summary>
            /// Applies the two values to the node coordinates without reading any file; like the
            /// other overload, it only acts when the first node has two coordinates.
            /// </summary>
            public bool Transform(double d1, double d2) // trasforms nodes to main axis, is not recomputed in Femtors
            {
                bool res = false;

                if (nodes.node[0].coordinate.Length == 2)
                {
                    nodes.Transform2D(d1, d2);
                    res = true;
                }
                return res;
            }

            public static bool TryReadResultModifiedSection(Section_geometry originalSection, string path, out Section_geometry section)
            {
                // Works on a deep clone so that a failed read leaves the original section
                // untouched; on failure the output is set to null.
                section = DeepClone<Section_geometry>(originalSection);
                var catalogue = Path.Combine(path, section.CreateFemTorsName());
                var res = ReadResultFromFile(section, catalogue);
                if (!res)
                {
                    section = null;
                    return res;
                }
                // The MATCSX file is expected next to the result files under the same base name;
                // reading it restores the deactivation that produced these results.
                var matcsx = File.ReadAllText(catalogue + ".MATCSX");
                section.SetMatcsx(matcsx);
                section.SetDeactivationFromMatcsx();
                return res;
            }

            public static bool ReadResult(Section_geometry sg, string root_folder)
            {
                // Uses the section's own working folder under root_folder, so WorkingFolderPath
                // must resolve to the folder the results were written to.
                var catalogue = Path.Combine(root_folder, sg.WorkingFolderPath(), sg.CreateFemTorsName());
                return ReadResultFromFile(sg, catalogue);
            }
        }
    }
}
