/*
 * Carries model data into the PXDS solver structures and reads 1D element tables back from a
 * binary PXDS file. FillData walks members, geotechnical solids, mass-reduction nodes, nodal
 * constraints and hanging nodes, and writes ids, tables or calculated data into a FilPXDS instance
 * or output lists. SectionChange depends on ReadData.ElementsR_1D.TryRead, which loads an earlier
 * analysis's PXDS file, so each element's current section offset can be stored relative to the
 * offset recorded there. ReadData decodes a 1024-byte header of 256 int slots, each holding an
 * address, count or record size, and then slices fixed-size records out of the byte array.
 */
using static SolverM.MinorTask;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolverM
{
    public partial class FilPXDS
    {
        #region TR2 (Loads, Mass, Constraints, Dampers)
        public partial class FillData
        {
            #region to_input
            /// <summary>
            /// Builds the section-change table for 1D elements whose nonlinear section is phased
            /// and has section_diffs. Each element gets an id for its pair (offset against the
            /// earlier analysis, current diff), and equal pairs share one id. The ids go into
            /// filePXDS.element_1D.section_change_type_id, and the table goes into
            /// element_1D_section_change.
            /// </summary>
            public static void SectionChange(VelkaData.Dependency dependency, TaskInfo ti, VelkaData.Mesh mesh, VelkaData vd, FilPXDS filePXDS)
            {
                // The earlier file is WorkingFolder/name.PXDS followed by the first dependency
                // analysis id formatted with nDigitsFormat. It is kept only if it reads and holds
                // at least one section change. Otherwise readPxds is null, and every element below
                // gets a zero offset.
                ReadData.ElementsR_1D readPxds;
                if (dependency != null && ReadData.ElementsR_1D.TryRead(Path.Combine(ti.WorkingFolder, ti.name + ".PXDS" + dependency.analysisId[0].Item1.ToString(ti.nDigitsFormat)), out readPxds) && readPxds.element_1D_section_change.Count > 0)
                {
                }
                else
                    readPxds = null;

                // Maps each distinct pair to an id starting at 1, in the order pairs are first
                // met. Tuple keys compare doubles exactly, so offsets that differ by any amount
                // get separate ids.
                Dictionary<((double, double, double, double, double, int), (double, double, double, double, double, int)), int> list = new Dictionary<((double, double, double, double, double, int), (double, double, double, double, double, int)), int>();
                for (int i = 0; i < vd.members.member.Count; i++)
                {
                    var id = vd.members.member[i].id;
                    var macro_1d = mesh.mto.GetMacro1d(id);
                    // The element range of a member macro is inclusive at both ends.
                    for (int e_ix = macro_1d.firstElem; e_ix <= macro_1d.lastElem; e_ix++)
                    {
                        {
                            if (filePXDS.element_1D.stiffness_type_id.TryGetValue(e_ix, out int id_stiffness))
                            {
                                var element_data = FilPXDS.Elements_1D.GetStiffnesByValue(filePXDS.element_1D.stiffness, id_stiffness);
                                // A nonlinear_section_number of zero or less means the element has
                                // no nonlinear section, and the element is skipped.
                                if (element_data.nonlinear_section_number > 0)
                                {
                                    // The explicit cast throws InvalidCastException if the section
                                    // found is not a Section_geometry.
                                    VelkaData.Section_geometry section_geometry = (VelkaData.Section_geometry)vd.sections.GetMemberSectionById(element_data.nonlinear_section_number);
                                    if (section_geometry.section_stiffness.section_diffs != null && section_geometry.phased_section == true)
                                    {
                                        (double, double, double, double, double, int) pozice = (0, 0, 0, 0, 0, 0);
                                        (double, double, double, double, double, int)? diff = section_geometry.section_stiffness.section_diffs;
                                        // When the fifth component, the angle, is nonzero beyond
                                        // 1e-12, the first two components are passed through
                                        // Functions.Transform with the negated angle. Components
                                        // three to six are kept unchanged.
                                        if (diff != null && Math.Abs(diff.Value.Item5) > 1e-12)
                                        {
                                            (double, double) new1 = Functions.Transform(diff.Value.Item1, diff.Value.Item2, -diff.Value.Item5);
                                            diff = (new1.Item1, new1.Item2, diff.Value.Item3, diff.Value.Item4, diff.Value.Item5, diff.Value.Item6);
                                        }
                                        // An offset is computed only when the earlier file
                                        // assigned a section change to this same element index.
                                        if (readPxds != null && readPxds.element_1D_section_change.Count > 0 && readPxds.section_change_type_id.TryGetValue(e_ix, out int id_section_change))
                                        {
                                            int na;
                                            // na becomes the nonlinear section number of the
                                            // element's stiffness type in the earlier file.
                                            // element_1D_stiffness_type_id already holds
                                            // zero-based list indexes, so it can index
                                            // element_1D_stiffness directly.
                                            if (readPxds.element_1D_stiffness_type_id.TryGetValue(e_ix, out int id_stiffness_original))
                                                na = readPxds.element_1D_stiffness[id_stiffness_original].nonlinear_section_number;
                                            else
                                                na = 0;//novy ve variante
                                            var org = readPxds.element_1D_section_change[id_section_change].Item2;
                                            // The first five components are subtracted; the sixth
                                            // carries na. Example: diff (0.10, 0, 0, 0, 0, k)
                                            // against org (0.04, 0, 0, 0, 0, m) gives novy (0.06,
                                            // 0, 0, 0, 0, na).
                                            var novy = (diff.Value.Item1 - org.Item1, diff.Value.Item2 - org.Item2, diff.Value.Item3 - org.Item3, diff.Value.Item4 - org.Item4, diff.Value.Item5 - org.Item5, na);
                                            // If any of the five differences exceeds 1e-12, the
                                            // offset is used. Otherwise all offsets stay zero and
                                            // only a nonzero na is kept, so unchanged elements
                                            // with the same na share one id.
                                            if ((Math.Abs(novy.Item1) > 1e-12 || Math.Abs(novy.Item2) > 1e-12 || Math.Abs(novy.Item3) > 1e-12 || Math.Abs(novy.Item4) > 1e-12 || Math.Abs(novy.Item5) > 1e-12))
                                            {
                                                pozice = novy;
                                            }
                                            else if (na != 0)
                                                pozice.Item6 = na;
                                        }
                                        ((double, double, double, double, double, int), (double, double, double, double, double, int)) pair = (pozice, diff.Value);
                                        // Dictionary.Add on the element map throws if the element
                                        // already has a section-change id. Each e_ix must
                                        // therefore reach this point at most once.
                                        if (list.TryGetValue(pair, out int section_change_id))
                                        {
                                            filePXDS.element_1D.section_change_type_id.Add(e_ix, section_change_id);
                                        }
                                        else
                                        {
                                            // Count + 1 numbers new pairs 1, 2, 3… Example: pairs
                                            // A, B, A, C give ids 1, 2, 1, 3.
                                            section_change_id = list.Count + 1;
                                            list.Add(pair, section_change_id);
                                            filePXDS.element_1D.section_change_type_id.Add(e_ix, section_change_id);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The table is written only after every element is processed, so each distinct
                // pair appears once under its id.
                foreach (var item in list)
                {
                    filePXDS.element_1D.element_1D_section_change.Add(item.Value, item.Key);
                }
            }
            /// <summary>
            /// For Pasternak or Soilin settings, sets stiffness type 0 on every 3D element of every
            /// solid in the geotechnical model's solid groups. Assign-stiffness and solids settings
            /// leave the types as they are. Any other settings type throws. Nothing happens when
            /// either argument is null.
            /// </summary>
            public static void GeotechnicalModify(VelkaData.Geotechnical_models geo_mod, VelkaData.AnalysisGeotechnicalSettings geo_set, VelkaData.Mesh mesh, FilPXDS pxds_read)
            {
                if (geo_set != null && geo_mod != null)
                {

                    if (geo_set is VelkaData.GeotechnicalPasternakSettings ||
                        geo_set is VelkaData.GeotechnicalSoilinSettings)
                    {
                        for (int i = 0; i < geo_mod.solidGroups.Count; i++)
                            for (int q = 0; q < geo_mod.solidGroups[i].solids.Count; q++)
                            {
                                var macro_solid = mesh.mto.GetMacro3d(geo_mod.solidGroups[i].solids[q]);
                                // The element range is inclusive. Example: firstElem 10 and
                                // lastElem 14 give no = 5, covering elements 10 to 14.
                                int no = macro_solid.lastElem - macro_solid.firstElem + 1;
                                for (int e_ix = 0; e_ix < no; e_ix++)
                                {
                                    var seekElem = macro_solid.firstElem + e_ix;
                                    pxds_read.element_3D.stiffness_type_id[seekElem] = 0;
                                }
                            }
                    }
                    else if (geo_set is VelkaData.GeotechnicalAssignStiffnessSettings ||
                        geo_set is VelkaData.GeotechnicalSolidsSettings)
                    {
                    }
                    else throw new Exception("unknow type: " + geo_set.GetType().ToString() + " !!");
                }
            }
            /// <summary>
            /// For a ReductionMassToNode reduction, creates one ReductionMasstoNode per node data
            /// item. It then fills reduction_data_node, which has one slot per mesh node indexed by
            /// node id minus 1. A result node's slot holds its own id negated. A node collected by
            /// a reduction holds the id of its nearest result node, and zero means unassigned. Any
            /// other reduction type, or null, leaves pxds_read unchanged.
            /// </summary>
            public static void ReductionMasstoNode(VelkaData.ReductionForModalAnalysis reduction, VelkaData.mass_matrix_type? matrix_type, VelkaData.Mesh mesh, FilPXDS pxds_read)
            {
                if (reduction != null && reduction is VelkaData.ReductionMassToNode)
                {
                    VelkaData.ReductionMassToNode reductionMasstoNode = (VelkaData.ReductionMassToNode)reduction;
                    for (int i = 0; i < reductionMasstoNode.node_data.Count(); i++)
                    {
                        pxds_read.reductionmasstonode.Add(new ReductionMasstoNode(reductionMasstoNode.node_data[i], mesh));
                    }

                    // A new int array starts at all zeros, and zero marks a node with no result
                    // node yet.
                    pxds_read.reduction_data_node = new int[mesh.xyz.count];
                    for (int i = 0; i < pxds_read.reductionmasstonode.Count(); i++)
                    {
                        // The negative id marks this node as a result node. This overwrites any
                        // earlier positive assignment of this node, and later passes never
                        // reassign a negative slot.
                        pxds_read.reduction_data_node[pxds_read.reductionmasstonode[i].node_id_result - 1] = -pxds_read.reductionmasstonode[i].node_id_result;

                        foreach (var item in pxds_read.reductionmasstonode[i].nodes_new)
                        {
                            // Nodes not yet claimed go to the current result node.
                            if (pxds_read.reduction_data_node[item - 1] == 0)
                            {
                                pxds_read.reduction_data_node[item - 1] = pxds_read.reductionmasstonode[i].node_id_result;
                            }
                            else if (pxds_read.reduction_data_node[item - 1] > 0)
                            {
                                // A node claimed by two reductions goes to the nearer result node,
                                // and a tie keeps the earlier one. Example: node 7 lies at
                                // distance 2.0 from result node 3 and 1.5 from result node 5, so
                                // its slot becomes 5.
                                var vzdalenost = mesh.CalcDistance(item, pxds_read.reduction_data_node[item - 1]);
                                if (mesh.CalcDistance(item, pxds_read.reductionmasstonode[i].node_id_result) < vzdalenost)
                                {
                                    pxds_read.reduction_data_node[item - 1] = pxds_read.reductionmasstonode[i].node_id_result;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Appends the member warping connections generated from the mesh, then every nodal
            /// constraint of the contacts in list order. A constraint not yet calculated is loaded
            /// from the task's files first, and the method throws, naming its id, if that load
            /// fails.
            /// </summary>
            public static void NodalConstraint(VelkaData.Contacts contacts, List<VelkaData.NodalConstraint> nodalConstraints_output, VelkaData.Mesh mesh, TaskInfo taskInfo)
            {
                nodalConstraints_output.AddRange(contacts.Get_member_warping_connections(mesh));
                if (contacts.nodalConstraints != null)
                {
                    var NodalConstraints = contacts.nodalConstraints;
                    for (int i = 0; i < NodalConstraints.Count; i++)
                    {
                        if ((NodalConstraints[i].calculated == false))
                        {
                            if (!NodalConstraints[i].LoadFromFile(taskInfo.name, taskInfo.RootWorkingFolder))
                                throw new Exception("Nodal Constraint id=" + NodalConstraints[i].id.ToString() + " is not calculated");

                        }
                        nodalConstraints_output.Add(NodalConstraints[i]);
                    }
                }
            }
            /// <summary>
            /// Runs only when fileTR has non-empty integrated nodes. It copies their spherical
            /// region to the output every time, but calls Calculate only when the output is not
            /// already calculated, so repeated calls do not recompute.
            /// </summary>
            public static void HangingNodes(VelkaData vd, FileTR fileTR, VelkaData.HangingNodes hangingNodes_output, VelkaData.Mesh mesh, TaskInfo taskInfo)
            {
                if (fileTR.integrated_nodes != null && !fileTR.integrated_nodes.IsEmpty())
                {
                    hangingNodes_output.spherical_approximation_region = fileTR.integrated_nodes.sphregion;
                    if (!hangingNodes_output.calculated)
                    {

                        hangingNodes_output.Calculate(vd, mesh, fileTR);
                    }
                }
            }
            /// <summary>
            /// Adds one data entry per 2D-to-2D hanging node set, in list order. Already calculated
            /// sets give their stored data. Other sets are calculated now, and the freshly produced
            /// data is added.
            /// </summary>
            public static void HangingNodes2dTo2d(VelkaData.Contacts contacts, FileTR fileTR, List<VelkaData.HangingNodesSvar.Data> hangingNodesSvar_output, VelkaData.Mesh mesh, TaskInfo taskInfo)
            {
                if (contacts.hanging_nodes_svar.Count > 0)
                {
                    for (int i = 0; i < contacts.hanging_nodes_svar.Count; i++)
                    {
                        if (contacts.hanging_nodes_svar[i].calculated)
                        {
                            hangingNodesSvar_output.Add(contacts.hanging_nodes_svar[i].data);
                        }
                        else
                        {
                            contacts.hanging_nodes_svar[i].Calculate(mesh, fileTR, out VelkaData.HangingNodesSvar.Data data);
                            hangingNodesSvar_output.Add(data);
                        }
                    }
                }
            }
            #endregion to_input
        }
        #endregion TR2 (Loads, Mass, Constraints, Dampers)
        #region coonect PXDS
        /// <summary>
        /// beru matice tuhostí z PXDS A VSTUP (nyní TMP)
        /// abych porovnal, jestli jsou stejné a když jsou stejné tak nevypisuju soubor PXDS+number
        /// </summary>
        [Serializable]
        public partial class ReadData
        {
            /// <summary>
            /// 256 four-byte ints match the 1024 header bytes that TryRead converts into
            /// header_array.
            /// </summary>
            public int[] header_array = new int[256];


            public VelkaData.model_type model_type { get; private set; }
            /// <summary>
            /// 1D Elementy ČTENÉ z PXDS
            /// </summary>
            public ElementsR_1D element_1D { get; private set; } = new ElementsR_1D();
            /// <summary>
            /// 2D Elementy ČTENÉ z PXDS
            /// </summary>
            public ElementsR_2D element_2D { get; private set; } = new ElementsR_2D();
            /// <summary>
            /// 3D Elementy ČTENÉ z PXDS
            /// </summary>
            public ElementsR_3D element_3D { get; private set; } = new ElementsR_3D();



            /// <summary>
            /// Reads no1 consecutive int32 values from the address in header slot pozition_adress.
            /// The result maps element number, counted from 1, to the raw stored value. No offset
            /// is subtracted here, unlike ReadStiffness. An address of zero or less returns an
            /// empty dictionary. Example: address 2048 and count 3 read bytes 2048 to 2059 into
            /// keys 1, 2 and 3.
            /// </summary>
            public static Dictionary<int, int> StiffnessTypeID(int[] header_array, byte[] array, int pozition_adress, int pozition_number)
            {
                var ven = new Dictionary<int, int>();
                int adress1 = header_array[pozition_adress];
                int no1 = header_array[pozition_number];
                if (adress1 > 0)
                {
                    for (int i = 0; i < no1; i++)
                    {
                        var stiffness_type_id = BitConverter.ToInt32(array, adress1 + i * 4);
                        ven.Add(i + 1, stiffness_type_id);
                    }
                }
                return ven;
            }

            /// <summary>
            /// Reads no records of 8 bytes each: an int32 key followed by an int32 value, appended
            /// to ven. Dictionary.Add throws if a key is already present in ven or repeats in the
            /// table.
            /// </summary>
            public static void TableType(int[] header_array, byte[] array, Dictionary<int, int> ven, int pozition_adress, int pozition_number)
            {
                var adress = header_array[pozition_adress];
                var no = header_array[pozition_number];
                for (int i = 0; i < no; i++)
                {
                    ven.Add(BitConverter.ToInt32(array, adress + i * 8), BitConverter.ToInt32(array, adress + 4 + i * 8));
                }
            }

            /// <summary>
            /// Maps the header's model code 1 to 5 onto a model type, and throws for any other
            /// code.
            /// </summary>
            public static VelkaData.model_type GetModelTypeByInt(int model_type)
            {
                switch (model_type)
                {
                    case 1:
                        return VelkaData.model_type.PLATE;
                    case 2:
                        return VelkaData.model_type.WALL_XY;
                    case 3:
                        return VelkaData.model_type.SHELL;
                    case 4:
                        return VelkaData.model_type.WARPING;
                    case 5:
                        return VelkaData.model_type.MEMBRANE;
                    default:
                        throw new Exception("Unknow model type!!!");
                }
            }
            public partial class ElementsR_1D
            {
                /// <summary>
                /// Returns false only when the file is missing and no bytes were supplied. Supplied
                /// data takes precedence over the file. The header is the first 1024 bytes, and its
                /// PX_MODEL slot must hold a known model code or GetModelTypeByInt throws.
                /// </summary>
                public static bool TryRead(string file, out ElementsR_1D read_1d, byte[] data = null)
                {
                    read_1d = null;
                    if (!File.Exists(file) && data == null)
                    {
                        return false;
                    }
                    byte[] array = data != null ? data : SolverMc.Functions.ReadBinaryFile(file, FileShare.ReadWrite);
                    var header_array = SolverMc.Functions.ConvertByteToArrayInt(array.Take(1024).ToArray());
                    var model_type = GetModelTypeByInt(header_array[Header.e_ix.PX_MODEL.GetHashCode()]);
                    return TryRead(header_array, array, model_type, out read_1d);
                }
                /// <summary>
                /// Fills a new ElementsR_1D with the stiffness table and assignments first, then
                /// the section-change table and assignments. It returns true once both readers
                /// finish; no reader reports failure through the return value.
                /// </summary>
                public static bool TryRead(int[] header_array, byte[] data_bin, VelkaData.model_type model_type, out ElementsR_1D read_1d)
                {
                    bool readOK = true;
                    read_1d = new ElementsR_1D();
                    read_1d.ReadStiffness(header_array, data_bin, model_type);
                    read_1d.ReadSectionChange(header_array, data_bin, model_type);
                    return readOK;
                }
                /// <summary>
                /// čte typy tuhostí a přiděluje k nim Element
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="data_bin"></param>
                /// <param name="model_type"></param>
                void ReadStiffness(int[] header_array, byte[] data_bin, VelkaData.model_type model_type)
                {
                    // The type table holds one int32 per beam, with PX_NBEAM beams. Nothing is
                    // read when there are no beams or the address is negative, so the table and
                    // map keep their defaults.
                    int adress1 = header_array[Header.e_ix.PX_1D_TUH_TYP_TAB.GetHashCode()];
                    int no1 = header_array[Header.e_ix.PX_NBEAM.GetHashCode()];
                    if (no1 < 1 || adress1 < 0) return;
                    var stifness_type_id = SolverMc.Functions.ConvertByteToArrayInt(data_bin.Skip(adress1).Take(no1 * 4).ToArray());
                    // The stiffness list is rebuilt before the per-element map is filled, so each
                    // stored index points into the list just read.
                    Element1DStiffness(header_array, data_bin, model_type);
                    for (int i = 0; i < no1; i++)
                    {
                        // Stored values count from 1, and zero or less means no stiffness type.
                        // Keys count from 1, values from 0. Example: element 5 storing 3 maps to
                        // index 2 of element_1D_stiffness.
                        if (stifness_type_id[i] > 0) element_1D_stiffness_type_id.Add(i + 1, stifness_type_id[i] - 1);
                    }
                }
                /// <summary>
                /// čte seznam typů tuhostí 1D elementu
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                /// <param name="model_type"></param>
                public void Element1DStiffness(int[] header_array, byte[] array, VelkaData.model_type model_type)
                {
                    // Record size, table address and record count all come from header slots.
                    // Record i starts at the table address plus i times the record size.
                    int adress = header_array[Header.e_ix.PX_1D_TUH_BYTE.GetHashCode()];
                    int adress5 = header_array[Header.e_ix.PX_1D_TUH_TAB.GetHashCode()];
                    int no = header_array[Header.e_ix.PX_1D_TUH_POC.GetHashCode()];
                    // Math.Max keeps a negative count from reaching the List capacity, which would
                    // throw.
                    element_1D_stiffness = new List<Elements_1D.Stiffness>(Math.Max(no, 0));
                    for (int i = 0; i < no; i++)
                    {
                        element_1D_stiffness.Add(new Elements_1D.Stiffness(model_type, array.Skip(adress5 + i * adress).Take(adress).ToArray()));
                    }
                }
                /// <summary>
                /// čte typy změn průřezu a přiděluje k nim Element
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="data_bin"></param>
                /// <param name="model_type"></param>
                void ReadSectionChange(int[] header_array, byte[] data_bin, VelkaData.model_type model_type)
                {
                    // Same layout as ReadStiffness, but for section-change types.
                    int adress1 = header_array[Header.e_ix.PX_CSS_CHANGE_TYP_TAB.GetHashCode()];
                    int no1 = header_array[Header.e_ix.PX_NBEAM.GetHashCode()];
                    if (no1 < 1 || adress1 < 0) return;
                    var stifness_type_id = SolverMc.Functions.ConvertByteToArrayInt(data_bin.Skip(adress1).Take(no1 * 4).ToArray());
                    // Element1DSectionChange clears section_change_type_id, so it must run before
                    // the loop fills it. Reversing the order would empty the map just built.
                    Element1DSectionChange(header_array, data_bin, model_type);
                    for (int i = 0; i < no1; i++)
                    {
                        // Keys are element numbers counted from 1; values are zero-based indexes
                        // into element_1D_section_change. Example: element 4 storing 2 maps to
                        // index 1.
                        if (stifness_type_id[i] > 0) section_change_type_id.Add(i + 1, stifness_type_id[i] - 1);
                    }
                }
                /// <summary>
                /// čte seznam změn průřezu 1D elementu
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                /// <param name="model_type"></param>
                public void Element1DSectionChange(int[] header_array, byte[] array, VelkaData.model_type model_type)
                {
                    // The section-change table is read only when its address is -1 or higher.
                    int adress5 = header_array[Header.e_ix.PX_CSS_CHANGE_TAB.GetHashCode()];
                    if (adress5 > -1)
                    {
                        int no = header_array[Header.e_ix.PX_CSS_CHANGE_POC.GetHashCode()];
                        // Each 128-byte record holds a 56-byte block of doubles, an 8-byte int
                        // block, a second 56-byte double block and a second 8-byte int block. From
                        // each block only the first five doubles or the first int are used.
                        int sizeByte = 128;//byte
                        int sizeByte1 = 56;
                        int sizeByte2 = 8;
                        section_change_type_id.Clear();
                        for (int i = 0; i < no; i++)
                        {
                            // Record i starts at the table address plus 128 times i. Example: i =
                            // 2 starts 256 bytes in, with its blocks at offsets +0, +56, +64 and
                            // +120.
                            var doubles1 = Functions.ConvertByteToArrayDouble(array.Skip(adress5 + i * sizeByte).Take(sizeByte1).ToArray());
                            var ints1 = Functions.ConvertByteToArrayInt(array.Skip(adress5 + i * sizeByte + sizeByte1).Take(sizeByte2).ToArray());
                            var doubles2 = Functions.ConvertByteToArrayDouble(array.Skip(adress5 + i * sizeByte + sizeByte1 + sizeByte2).Take(sizeByte1).ToArray());
                            var ints2 = Functions.ConvertByteToArrayInt(array.Skip(adress5 + i * sizeByte + 2 * sizeByte1 + sizeByte2).Take(sizeByte2).ToArray());
                            // The fifth double of each half is converted from degrees to radians.
                            // The list is appended to, not cleared, and SectionChange uses the
                            // second half as the original diff.
                            element_1D_section_change.Add(
                                (((doubles1[0]
                                , doubles1[1]
                                , doubles1[2]
                                , doubles1[3]
                                , doubles1[4] * (Math.PI / 180)
                                , ints1[0])
                                 , (doubles2[0]
                                , doubles2[1]
                                , doubles2[2]
                                , doubles2[3]
                                , doubles2[4] * (Math.PI / 180)
                                , ints2[0]))
                            ));
                        }
                    }
                }
                /// <summary>
                /// čte seznam typů podloží 1D elementu
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                /// <param name="model_type"></param>
                public void Element1DSubsoil(int[] header_array, byte[] array, VelkaData.model_type model_type, List<Elements_1D.Subsoil> ven)
                {
                    // Appends one Subsoil per record. Record size, address and count come from the
                    // PX_1D_SUBS header slots, and record i starts at address plus i times size.
                    int adress = header_array[Header.e_ix.PX_1D_SUBS_BYTE.GetHashCode()];
                    int adress5 = header_array[Header.e_ix.PX_1D_SUBS_TAB.GetHashCode()];
                    int no = header_array[Header.e_ix.PX_1D_SUBS_POC.GetHashCode()];
                    for (int i = 0; i < no; i++)
                    {
                        ven.Add(new Elements_1D.Subsoil(model_type, array.Skip(adress5 + i * adress).Take(adress).ToArray()));
                    }
                }
                /// <summary>
                /// čte seznam typů Releas 0D elementů
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                public void Element1DReleaseTable(int[] header_array, byte[] array, Dictionary<int, FilePKON.Contact0D.Contact0dData> ven, int pozition_adress, int pozition_number)
                {
                    // Unlike the other tables, records here have a fixed size of 10 bytes and are
                    // keyed from 0. Dictionary.Add throws if ven already holds one of those keys.
                    int adress5 = header_array[pozition_adress];
                    int no = header_array[pozition_number];
                    int adress = 10;
                    for (int i = 0; i < no; i++)
                    {
                        ven.Add(i, new FilePKON.Contact0D.Contact0dData(array.Skip(adress5 + adress * i).Take(adress).ToArray()));
                    }
                }


                /// <summary>
                /// čte seznam typů Releas v koncích 1D elementů
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                /// <param name="model_type"></param>
                public void Element1DRelease(int[] header_array, byte[] array, VelkaData.model_type model_type, List<Elements_1D.Release> ven)
                {
                    // Appends one Release per record of the end-release table, using the PX_1D_REL
                    // size, address and count slots.
                    int adress = header_array[Header.e_ix.PX_1D_REL_BYTE.GetHashCode()];
                    int adress5 = header_array[Header.e_ix.PX_1D_REL_TAB.GetHashCode()];
                    int no = header_array[Header.e_ix.PX_1D_REL_POC.GetHashCode()];
                    for (int i = 0; i < no; i++)
                    {
                        ven.Add(new Elements_1D.Release(model_type, array.Skip(adress5 + i * adress).Take(adress).ToArray()));
                    }
                }
                /// <summary>
                /// čte seznam typů excentricit 1D elementů
                /// </summary>
                /// <param name="header_array"></param>
                /// <param name="array"></param>
                /// <param name="model_type"></param>
                public void Element1DEccentricity(int[] header_array, byte[] array, VelkaData.model_type model_type, List<Elements_1D.Eccentricity> ven)
                {
                    // Appends one Eccentricity per record, using the PX_1D_EXC size, address and
                    // count slots.
                    int adress = header_array[Header.e_ix.PX_1D_EXC_BYTE.GetHashCode()];
                    int adress5 = header_array[Header.e_ix.PX_1D_EXC_TAB.GetHashCode()];
                    int no = header_array[Header.e_ix.PX_1D_EXC_POC.GetHashCode()];
                    for (int i = 0; i < no; i++)
                    {
                        ven.Add(new Elements_1D.Eccentricity(model_type, array.Skip(adress5 + i * adress).Take(adress).ToArray()));
                    }
                }
            }
        }
        #endregion connect PXDS
    }
}
