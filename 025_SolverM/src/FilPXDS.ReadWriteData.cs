/*
 * Reads 1D rotation records out of a byte buffer and holds parsed 1D, 2D and 3D element data
 * together with their id maps. It also writes binary tables for nodal constraints, hanging nodes,
 * mass reductions and id maps. Each writer skips empty input, notes the stream position where its
 * table starts, writes fixed-layout records through the BinaryWriter, then stores that position,
 * and usually a record count, into header_array at a slot picked by a Header.e_ix value. The
 * reader uses the same kind of slots (table position, record count, record size) to find each
 * record. Because every table position comes from BaseStream.Position, the caller's call order
 * sets where each table lands in the file. The preprocessor symbols defined at the top apply only
 * to this file.
 */
#define void
#define create_constraint
#define project3d
using SolverMc;
using Newtonsoft.Json;
using SolverMi;
using Newtonsoft.Json.Linq;
using Serilog;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using static SolverMc.Functions;
#pragma warning disable IDE0090
#pragma warning disable IDE0017
namespace SolverM
{
    public partial class FilPXDS
    {
        #region Read
        public partial class ReadData
        {
            public partial class ElementsR_1D
            {
                /// <summary>
                /// Appends one Rotation per record to ven and never clears it, so a second call
                /// adds duplicates. Record i is the slice starting at the table position plus i
                /// times the record size. For example, with a table at 1024 and a record size of
                /// 40, record 2 is bytes 1104 to 1143. Each slice is copied into its own array
                /// before it is given to the Rotation constructor along with model_type.
                /// </summary>
                public void Element1DRotation(int[] header_array, byte[] array, VelkaData.model_type model_type, List<SolverM.FilPXDS.Elements_1D.Rotation> ven)
                {
                    // The enum value, taken through GetHashCode, is the index into header_array.
                    // The three header slots give the record size in bytes, the table's start
                    // position, and the record count.
                    var size_of_record = header_array[FilPXDS.Header.e_ix.PX_1D_ROT_BYTE.GetHashCode()];
                    var pozition_table = header_array[FilPXDS.Header.e_ix.PX_1D_ROT_TAB.GetHashCode()];
                    var number_of_records = header_array[FilPXDS.Header.e_ix.PX_1D_ROT_POC.GetHashCode()];
                    // A count of zero or less adds nothing.
                    for (int i = 0; i < number_of_records; i++)
                    {
                        ven.Add(new SolverM.FilPXDS.Elements_1D.Rotation(model_type, array.Skip(pozition_table + i * size_of_record).Take(size_of_record).ToArray()));
                    }
                }

                /// <summary>
                /// These collections start out empty and have private setters, so callers can fill
                /// them but cannot replace them.
                /// </summary>
                public List<SolverM.FilPXDS.Elements_1D.Stiffness> element_1D_stiffness { get; private set; } = new List<SolverM.FilPXDS.Elements_1D.Stiffness>();
                public List<SolverM.FilPXDS.Elements_1D.Subsoil> element_1D_subsoill { get; private set; } = new List<SolverM.FilPXDS.Elements_1D.Subsoil>();
                public List<SolverM.FilPXDS.Elements_1D.Release> element_1D_release { get; private set; } = new List<SolverM.FilPXDS.Elements_1D.Release>();
                public List<SolverM.FilPXDS.Elements_1D.Eccentricity> element_1D_eccentricity { get; private set; } = new List<SolverM.FilPXDS.Elements_1D.Eccentricity>();
                public List<SolverM.FilPXDS.Elements_1D.Rotation> element_1D_rotation { get; private set; } = new List<SolverM.FilPXDS.Elements_1D.Rotation>();
                /// <summary>
                /// Each entry pairs two tuples of the same shape: three offsets, two further values
                /// and an int.
                /// </summary>
                public List<((double dx, double dy, double dz, double urw, double frp, int),
                        (double dx, double dy, double dz, double urw, double frp, int))> element_1D_section_change
                                                                { get; private set; } = new List<((double dx, double dy, double dz, double urw, double frp, int),
                        (double dx, double dy, double dz, double urw, double frp, int))>();

                /// <summary>
                /// These are int-to-int lookups, apart from the release map, whose values are
                /// Contact0dData.
                /// </summary>
                public Dictionary<int, int> element_1D_stiffness_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> element_1D_subsoil_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, FilePKON.Contact0D.Contact0dData> element_1D_release_type_id { get; private set; } = new Dictionary<int, FilePKON.Contact0D.Contact0dData>();
                public Dictionary<int, int> element_1D_eccentricity_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> element_1D_rotation_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> section_change_type_id { get; private set; } = new Dictionary<int, int>();
            }

            public class ElementsR_2D
            {
                /// <summary>
                /// The 2D parsed lists start out empty and cannot be replaced from outside.
                /// </summary>
                public List<SolverM.FilPXDS.Elements_2D.Stiffness> stiffness { get; private set; } = new List<SolverM.FilPXDS.Elements_2D.Stiffness>();
                public List<SolverM.FilPXDS.Elements_2D.Subsoil> subsoil { get; private set; } = new List<SolverM.FilPXDS.Elements_2D.Subsoil>();
                public List<SolverM.FilPXDS.Elements_2D.Release> release { get; private set; } = new List<SolverM.FilPXDS.Elements_2D.Release>();
                public List<SolverM.FilPXDS.Elements_2D.Eccentricity> eccentricity { get; private set; } = new List<SolverM.FilPXDS.Elements_2D.Eccentricity>();

                public Dictionary<int, int> stiffness_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> subsoil_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> release_type_id { get; private set; } = new Dictionary<int, int>();
                public Dictionary<int, int> eccentricity_type_id { get; private set; } = new Dictionary<int, int>();

                /// <summary>
                /// Unlike the properties above, these two are plain public fields, so callers can
                /// also reassign them.
                /// </summary>
                public Dictionary<int, int> element_id_type_id_2D = new Dictionary<int, int>();
                public Dictionary<int, int> type_id_2D_element_id_first = new Dictionary<int, int>();
            }
            public class ElementsR_3D
            {
                /// <summary>
                /// The 3D counterpart holds only stiffness, a stiffness map, and the two
                /// element/type lookups.
                /// </summary>
                public List<SolverM.FilPXDS.Elements_3D.Stiffness> stiffness { get; private set; } = new List<SolverM.FilPXDS.Elements_3D.Stiffness>();
                public Dictionary<int, int> stiffness_type_id { get; private set; } = new Dictionary<int, int>();

                public Dictionary<int, int> element_id_type_id_3D = new Dictionary<int, int>();
                public Dictionary<int, int> type_id_3D_element_id_first = new Dictionary<int, int>();
            }



        }
        #endregion

        #region Write
        /// <summary>
        /// Holds the static writers. Each writer takes header_array by ref and records where its
        /// table was written.
        /// </summary>
        [Serializable]
        public class WriteData
        {
            /// <summary>
            /// Emits no bytes. For each value it only checks that model_type is one of the five
            /// supported kinds, and throws otherwise. When the dictionary is nonempty, it then
            /// stores the current stream position and the entry count in the 1D TUH header slots.
            /// </summary>
            public static void Void(BinaryWriter br, ref int[] header_array, Dictionary<int, SolverM.FilPXDS.Elements_1D.Stiffness> element_1D_stiffness, VelkaData.model_type model_type)
            {
                // Captured before the loop so that the header points at where this table would
                // begin.
                var pozition_first_byte = br.BaseStream.Position;

                var number_of_sections = element_1D_stiffness.Count;
                if (element_1D_stiffness != null && element_1D_stiffness.Count > 0)
                {
                    foreach (var value in element_1D_stiffness.Values)
                    {
                        switch (model_type)
                        {
                            case VelkaData.model_type.PLATE: break;
                            case VelkaData.model_type.WALL_XY: break;
                            case VelkaData.model_type.SHELL: break;
                            case VelkaData.model_type.WARPING: break;
                            case VelkaData.model_type.MEMBRANE: break;
                            default: throw new Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                        }
                    }
                
                    header_array[FilPXDS.Header.e_ix.PX_1D_TUH_TAB.GetHashCode()] = (int)pozition_first_byte;
                    header_array[FilPXDS.Header.e_ix.PX_1D_TUH_POC.GetHashCode()] = number_of_sections;
                }
                return;
            }

            /// <summary>
            /// Writes one int per element id from 1 to number_sum_elem, in id order, so the reader
            /// can index the table directly by id. An id missing from list_type is written as 0 and
            /// is also added to list_type, which grows the caller's dictionary. For example, with
            /// number_sum_elem 3 and list_type {1:7, 3:9}, it writes 7, 0, 9 and adds 2:0. Only the
            /// table position is stored; the pozition_table argument is the header slot index, not
            /// a byte position.
            /// </summary>
            public static void DictValue(BinaryWriter br, ref int[] header_array, Dictionary<int, int> list_type,
                int pozition_table,
                int number_sum_elem)
            {
                var first_byte_pozition = br.BaseStream.Position;

                var number_of_section = list_type.Count;
                // With number_sum_elem zero or negative, nothing is written and the header slot
                // keeps its old value.
                if (number_sum_elem > 0)
                {
                    for (int i = 0; i < number_sum_elem; i++)
                    {
                        if (!list_type.TryGetValue(i + 1, out var id_label))
                        {
                            id_label = 0;
                            list_type.Add(i + 1, id_label);
                        }
                        br.Write(id_label);
                    }
                    header_array[pozition_table] = (int)first_byte_pozition;
                }
                return;
            }

            /// <summary>
            /// Writes key/value int pairs in the dictionary's enumeration order. It then stores the
            /// start position and the pair count at the two given header slot indices.
            /// </summary>
            public static void DictKeyValue(BinaryWriter br,ref int[] header_array, Dictionary<int,int> list_type,
                int pozition_table,
                int pozition_number)
            {
                var pozition_first_byte = br.BaseStream.Position;

                var number_of_element = list_type.Count;

                // Nothing is written while the stream is still at position 0, so this table can
                // only follow earlier output. Otherwise a recorded position of 0 could not be told
                // apart from an unset slot.
                if (list_type != null && list_type.Count > 0 && pozition_first_byte > 0)
                {

                    foreach (var element in list_type)
                    {
                        br.Write(element.Key);
                        br.Write(element.Value);
                    }

                    header_array[pozition_table] = (int)pozition_first_byte;
                    header_array[pozition_number] = number_of_element;
                }
                return;
            }

            /// <summary>
            /// Write Nodal Constraints.
            /// </summary>
            public static void NodalConstraint(BinaryWriter br, ref int[] header_array, List<VelkaData.NodalConstraint> nodal_constraints, VelkaData.model_type model_type)
            {
                // Each record holds an int type, then one float per degree of freedom for the
                // model type, then an int node count, then the node path, and finally a nine-value
                // transformation matrix.
                if (nodal_constraints != null && nodal_constraints.Count > 0)
                {
                    var nodes_start = br.BaseStream.Position;
                    // The loop indexes this copy of the list, not the argument.
                    List<VelkaData.NodalConstraint> nc_to_write = new List<VelkaData.NodalConstraint>(nodal_constraints);
                    int number_of_nc = nc_to_write.Count;
                    // i is declared outside the loop because the local function below captures it,
                    // so that function always reads the constraint currently being written.
                    int i = 0;
                    // The identity matrix, used when a constraint has no rotation.
                    double[] info_array = { 1, 0, 0, 0, 1, 0, 0, 0, 1 };

                    // Writes the stored value for dir as a float, or 0 when the constraint leaves
                    // that direction unset, so every record has the same width for its model type.
                    void TryGetDirectionWriteType(VelkaData.direction dir)
                    {
                        if (nc_to_write[i].vazby.TryGetValue(dir, out var val))
                            br.Write((float)val);
                        else
                            br.Write((float)0);
                    }

                    while (i < number_of_nc)
                    {
                        br.Write((int)nc_to_write[i].typ);

                        // The number of floats depends on the model type: 3 for PLATE, WALL_XY and
                        // MEMBRANE, 6 for SHELL and 7 for WARPING. Any other model type throws
                        // before the node count is written.
                        switch (model_type)
                        {
                            case VelkaData.model_type.PLATE:
                                TryGetDirectionWriteType(VelkaData.direction.x);
                                TryGetDirectionWriteType(VelkaData.direction.phi_x);
                                TryGetDirectionWriteType(VelkaData.direction.phi_y);
                                break;
                            case VelkaData.model_type.WALL_XY:
                                TryGetDirectionWriteType(VelkaData.direction.x);
                                TryGetDirectionWriteType(VelkaData.direction.y);
                                TryGetDirectionWriteType(VelkaData.direction.phi_z);
                                break;
                            case VelkaData.model_type.SHELL:
                                TryGetDirectionWriteType(VelkaData.direction.x);
                                TryGetDirectionWriteType(VelkaData.direction.y);
                                TryGetDirectionWriteType(VelkaData.direction.z); 
                                TryGetDirectionWriteType(VelkaData.direction.phi_x);
                                TryGetDirectionWriteType(VelkaData.direction.phi_y);
                                TryGetDirectionWriteType(VelkaData.direction.phi_z);
                                break;
                            case VelkaData.model_type.WARPING:
                                TryGetDirectionWriteType(VelkaData.direction.x);
                                TryGetDirectionWriteType(VelkaData.direction.y);
                                TryGetDirectionWriteType(VelkaData.direction.z);
                                TryGetDirectionWriteType(VelkaData.direction.phi_x);
                                TryGetDirectionWriteType(VelkaData.direction.phi_y);
                                TryGetDirectionWriteType(VelkaData.direction.phi_z);
                                TryGetDirectionWriteType(VelkaData.direction.dof_7);
                                break;
                            case VelkaData.model_type.MEMBRANE:
                                TryGetDirectionWriteType(VelkaData.direction.x);
                                TryGetDirectionWriteType(VelkaData.direction.y);
                                TryGetDirectionWriteType(VelkaData.direction.z);
                                break;
                            default:
                                throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                        }
                        int number_of_nodes = nc_to_write[i].nodes_path.Count;
                        // The count covers the whole path, including a central node written
                        // separately below.
                        br.Write(number_of_nodes);

                        //write central node
                        int central_node_id = 0;
                        // A central node must be the first node in the path. It is marked by
                        // writing its id negated, and central_node_id becomes 1 and is passed to
                        // Write together with the path.
                        if (nc_to_write[i].central_node.HasValue)
                        {
                            if(nc_to_write[i].central_node.Value != nc_to_write[i].nodes_path[0]) throw new Exception("Nodal constaint has wrong central node.");
                            br.Write(-1 * nc_to_write[i].nodes_path[0]);
                            central_node_id = 1;
                        }
                        Write(br, nc_to_write[i].nodes_path, central_node_id);

                        //write transformation matrix
                        Write(br, nc_to_write[i].rotation == null ?  info_array : nc_to_write[i].rotation.AssignRotationMatrixArray(true)); //x1,ax,fax, y1,ay,faz, z1,az,faz
                        ++i;
                    }

                    // Stored only after all records are written. The count is the number of
                    // constraints, not a byte size.
                    header_array[FilPXDS.Header.e_ix.PX_CONSTR_TAB.GetHashCode()] = (int)nodes_start;
                    header_array[FilPXDS.Header.e_ix.PX_CONSTR_POC.GetHashCode()] = number_of_nc;

                }
                return;
            }

            /// <summary>
            /// Runs only when data is non-null and flagged as calculated. It writes up to three
            /// tables, grouped by the dimension of the master element: slaves hanging on 1D, on 2D
            /// and on 3D masters. Each group concatenates the 1D, 2D and 3D slave sources in that
            /// order. An empty group writes nothing and leaves its header slots untouched. After
            /// the groups come an optional exc table and, in spherical approximation mode, a
            /// weights table.
            /// </summary>
            public static void HangingNodes(BinaryWriter bw, ref int[] header_array, VelkaData.HangingNodes data)
            {
                if (data != null && data.calculated)
                {
                    // Collects, across all groups and lines, the node ids whose weights the
                    // refined approximation table writes at the end. Their order must match the
                    // order in which weight counts were written per line.
                    List<int> refinedSlaveNodes = new List<int>();
                    var all = new List<int>() { 1, 2, 3 };
                    foreach (var dataPart in all)
                    {
                        List<VelkaData.HangingNodes.Data> hangingNodes;
                        switch (dataPart)
                        {
                            case 1:
                                hangingNodes = data.data1dTo1d.Concat(data.data2dTo1d).Concat(data.data3dTo1d).ToList();
                                break;
                            case 2:
                                hangingNodes = data.data1dTo2d.Concat(data.data2dTo2d).Concat(data.data3dTo2d).ToList();
                                break;
                            case 3:
                                hangingNodes = data.data1dTo3d.Concat(data.data2dTo3d).Concat(data.data3dTo3d).ToList();
                                break;
                            default:
                                throw new NotImplementedException("Unsupported dataPart in HangingNodes " + dataPart.ToString() + "!");
                        }
                        if (hangingNodes.Count > 0)
                        {
                            long pos_table = bw.BaseStream.Position;
                            for (int i = 0; i < hangingNodes.Count; i++)
                            {
                                var x = hangingNodes[i];
                                int typ = (int)x.slave_typ;

                                // The number of master slots per line depends on the slave type: 2
                                // for a 1D slave, 4 for a 2D slave and 8 for a 3D slave. Shorter
                                // master lists are padded with zeros up to this width.
                                int maxMasterNodes_Total;
                                switch (x.slave_typ)
                                {
                                    case VelkaData.HangingNodes.Data.e_slave_type._1d:
                                        maxMasterNodes_Total = 2;
                                        break;
                                    case VelkaData.HangingNodes.Data.e_slave_type._2d:
                                        maxMasterNodes_Total = 4;
                                        break;
                                    case VelkaData.HangingNodes.Data.e_slave_type._3d:
                                        maxMasterNodes_Total = 8;
                                        break;
                                    default:
                                        throw new NotImplementedException("HangingNodes.Data.e_type: " + x.slave_typ.ToString() + "!"); ;
                                }
                                int maxMasterNodes = maxMasterNodes_Total;

                                //write
                                bw.Write(typ);
                                // The record header is 8 ints followed by 8 floats: type,
                                // slave_macro, line count, five int zeros, then eight float zeros.
                                bw.Write(x.slave_macro);
                                int lines_cnt = x.slave_elem_nodes_map_to_master_elems.Count;
                                bw.Write(lines_cnt);
                                for (int k = 3; k < 8; k += 1)
                                {
                                    bw.Write(0);
                                }
                                for (int k = 0; k < 8; k += 1)
                                {
                                    bw.Write((float)0);
                                }

                                for (int j = 0; j < lines_cnt; j++)
                                {
                                    int elements_cnt = x.slave_elem_nodes_map_to_master_elems[j].Count;
                                    // The slave element written for a line is the first entry with
                                    // a positive slave_element, or 0 if the line has none.
                                    var zero_order = x.slave_elem_nodes_map_to_master_elems[j].FirstOrDefault(line => line.slave_element > 0);   //find nonzero element
                                    int slave_first_element = zero_order != null ? zero_order.slave_element : 0;
                                    List<int> regNodes = new List<int>();

                                    bw.Write(slave_first_element);

                                    // Both branches write the master element ids padded to
                                    // maxMasterNodes. For example, a 2D slave with 3 masters
                                    // writes 3 ids and then 1 zero. In spherical mode the second
                                    // branch also collects positive node ids for the weight table.
                                    if (!data.spherical_approximation_region)
                                    {
                                        for (int e = 0; e < elements_cnt; e += 1)
                                        {
                                            bw.Write(x.slave_elem_nodes_map_to_master_elems[j][e].element);
                                        }
                                        for (int e = 0; e < maxMasterNodes - elements_cnt; e += 1)
                                        {
                                            bw.Write(0);
                                        }
                                    }
                                    else
                                    {
                                        for (int e = 0; e < elements_cnt; e += 1)
                                        {
                                            int nodeId = x.slave_elem_nodes_map_to_master_elems[j][e].node;
                                            if (nodeId > 0)
                                            {
                                                regNodes.Add(nodeId);     //slave nodes with defined nodes
                                            }
                                            bw.Write(x.slave_elem_nodes_map_to_master_elems[j][e].element);
                                        }
                                        for (int e = 0; e < maxMasterNodes - elements_cnt; e += 1)
                                        {
                                            bw.Write(0);
                                        }
                                    }

                                    // In spherical mode each line also writes, per master, how
                                    // many approximation weights its node has (0 when the node has
                                    // none), padded the same way. That line's collected nodes are
                                    // then appended to refinedSlaveNodes.
                                    if (data.spherical_approximation_region)
                                    {
                                        for (int e = 0; e < elements_cnt; e += 1)
                                        {
                                            int nodeId = x.slave_elem_nodes_map_to_master_elems[j][e].node;
                                            if (data.approximation_region_weights.ContainsKey(nodeId))
                                            {
                                                bw.Write(data.approximation_region_weights[nodeId].Count);
                                            }
                                            else
                                            {
                                                bw.Write(0);
                                            }
                                        }
                                        for (int e = 0; e < maxMasterNodes - elements_cnt; e += 1)
                                        {
                                            bw.Write(0);
                                        }
                                        refinedSlaveNodes.AddRange(regNodes);
                                    }

                                    // Every line ends with the per-master exc values, padded with
                                    // int zeros.
                                    for (int e = 0; e < elements_cnt; e += 1)
                                    {
                                        bw.Write(x.slave_elem_nodes_map_to_master_elems[j][e].exc);
                                    }
                                    for (int e = 0; e < maxMasterNodes - elements_cnt; e += 1)
                                    {
                                        bw.Write(0);
                                    }
                                }

                            }
                            //header
                            switch(dataPart)
                            {
                                case 1:
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO1D_TAB.GetHashCode()] = (int)pos_table;
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO1D_POC.GetHashCode()] = hangingNodes.Count;
                                    break;
                                case 2:
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO2D_TAB.GetHashCode()] = (int)pos_table;
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO2D_POC.GetHashCode()] = hangingNodes.Count;
                                    break;
                                case 3:
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO3D_TAB.GetHashCode()] = (int)pos_table;
                                    header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO3D_POC.GetHashCode()] = hangingNodes.Count;
                                    break;
                                default:
                                    throw new NotImplementedException("Unsupported dataPart in HangingNodes " + dataPart.ToString() + "!");
                            }
                        }
                    }

                    // Each exc entry is written as three floats, one per tuple item. Its position
                    // and count are stored first, because the position is read before any of its
                    // bytes are written.
                    if (data.exc != null && data.exc.Count > 0)
                    {
                        header_array[FilPXDS.Header.e_ix.PX_HANGMAK_EXC_TAB.GetHashCode()] = (int)bw.BaseStream.Position;
                        header_array[FilPXDS.Header.e_ix.PX_HANGMAK_EXC_POC.GetHashCode()] = data.exc.Count;
                        for(int i = 0; i < data.exc.Count; i++)
                        {
                            bw.Write((float)data.exc[i].Item1);
                            bw.Write((float)data.exc[i].Item2);
                            bw.Write((float)data.exc[i].Item3);
                        }
                    }

                    //refined SA approximation
                    if (data.spherical_approximation_region)
                    {
                        // The weights table is written only when at least one node has weights.
                        var number_of_weights = data.approximation_region_weights.Sum(x=>x.Value.Count);
                        if (number_of_weights > 0)
                        {
                            int swk = 0;    //number of weights written in total (poc)
                            long begin_pos = bw.BaseStream.Position;

                            //masters
                            foreach(var node in refinedSlaveNodes)
                            {
                                var weights = data.approximation_region_weights[node];
                                for (int j = 0; j < weights.Count; j++)
                                {
                                    bw.Write(weights[j].Item1);
                                }
                                swk += weights.Count;
                            }
                            //weights
                            foreach (var node in refinedSlaveNodes)
                            {
                                var weights = data.approximation_region_weights[node];
                                for (int j = 0; j < weights.Count; j++)
                                {
                                    bw.Write((float)weights[j].Item2);
                                }
                            }

                            header_array[FilPXDS.Header.e_ix.PX_HANGMAK_AR_TAB.GetHashCode()] = (int)begin_pos;
                            header_array[FilPXDS.Header.e_ix.PX_HANGMAK_AR_POC.GetHashCode()] = swk;
                        }
                    }
                }
                return;
            }


            /// <summary>
            /// A 2D-only variant that writes to the same TO2D header slots as HangingNodes. When
            /// both run, the later call's table is the one the header points to. Each record header
            /// is 8 ints and 8 floats: slave_macro, line count and six int zeros, then eight float
            /// zeros. There is no type field.
            /// </summary>
            public static void HangingNodes2dTo2dSvar(BinaryWriter bw, ref int[] header_array, List<VelkaData.HangingNodesSvar.Data> data)
            {
                if (data != null && data.Count > 0)
                {
                        // Every slave here has 4 master slots, matching the 2D case in
                        // HangingNodes.
                        var maxMasterNodes_Total = 4;
                    int maxMasterNodes = maxMasterNodes_Total;

                        long pos_table = bw.BaseStream.Position;
                        for (int i = 0; i < data.Count; i++)
                        {
                            var x = data[i];

                        //write
                        bw.Write(x.slave_macro);
                            int lines_cnt = x.slave_elem_nodes_map_to_master_elems.Count;
                            bw.Write(lines_cnt);
                            for (int k = 2; k < 8; k += 1)
                            {
                                bw.Write(0);
                            }
                            for (int k = 0; k < 8; k += 1)
                            {
                                bw.Write((float)0);
                            }

                            for (int j = 0; j < lines_cnt; j++)
                            {
                                int elements_cnt = x.slave_elem_nodes_map_to_master_elems[j].Count;
                                // Unlike HangingNodes, the slave element here is taken from the
                                // first entry of the line whether or not it is zero.
                                int slave_first_element = elements_cnt > 0 ? x.slave_elem_nodes_map_to_master_elems[j][0].slave_element : 0;

                                bw.Write(slave_first_element);

                                for (int e = 0; e < elements_cnt; e += 1)
                                {
                                    bw.Write(x.slave_elem_nodes_map_to_master_elems[j][e].element);
                                }
                                for (int e = 0; e < maxMasterNodes - elements_cnt; e += 1)
                                {
                                    bw.Write(0);
                                }

                                //rfbm
                                for (int e = 0; e < maxMasterNodes; e += 1)
                                {
                                    bw.Write(0);
                                }
                            }
                    }

                        //header
                        header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO2D_TAB.GetHashCode()] = (int)pos_table;
                        header_array[FilPXDS.Header.e_ix.PX_HANGMAK_TO2D_POC.GetHashCode()] = data.Count;

                }
                return;
            }

            /// <summary>
            /// Writes two parts. The first is a table of fixed-size records, one per reduction,
            /// each holding the result node, the count of new nodes and six int zeros. The second
            /// is every reduction's new-node list, back to back in the same order. A reader needs
            /// the counts from the first part to find where each list starts in the second.
            /// </summary>
            public static void ReductionMasstoNodes(BinaryWriter br, ref int[] header_array, List<SolverM.FilPXDS.ReductionMasstoNode> reductions)
            {
                if(reductions != null && reductions.Count > 0)
                {
                    var pozition_first_byte_header = br.BaseStream.Position;

                    for(int i = 0; i < reductions.Count; i++)
                    {
                        br.Write(reductions[i].node_id_result);
                        var count_nodes_new = reductions[i].nodes_new.Count(); ;
                        br.Write(count_nodes_new);
                        Write(br, new int[] { 0, 0, 0, 0, 0, 0 });
                    }

                    for (int i = 0; i < reductions.Count; i++)
                    {
                        Write(br, reductions[i].nodes_new);
                    }

                    // Only the start of the record table is stored. The lists follow right after
                    // it, at a position implied by the record count.
                    header_array[FilPXDS.Header.e_ix.PX_RED_MASS_POC.GetHashCode()] = reductions.Count;
                    header_array[FilPXDS.Header.e_ix.PX_RED_MASS_TAB.GetHashCode()] = (int)pozition_first_byte_header;
                }
                return;
            }

            /// <summary>
            /// This overload writes the already prepared node_data array followed by six int zeros,
            /// and records it in the DE_REGION slots. The count stored is the number of reductions,
            /// not the length of node_data. It needs both a nonempty reductions list and a nonempty
            /// node_data.
            /// </summary>
            public static void ReductionMasstoNodes(BinaryWriter br, ref int[] header_array, List<SolverM.FilPXDS.ReductionMasstoNode> reductions, int[] node_data)
            {
                if (reductions != null && reductions.Count > 0 && node_data != null && node_data.Length > 0)
                {
                    var pozition_first_byte_header = br.BaseStream.Position;

                    Write(br, node_data);
                    Write(br, new int[] { 0, 0, 0, 0, 0, 0 });
                    //header array
                    header_array[FilPXDS.Header.e_ix.PX_DE_REGION_POC.GetHashCode()] = reductions.Count;
                    header_array[FilPXDS.Header.e_ix.PX_DE_REGION_TAB.GetHashCode()] = (int)pozition_first_byte_header;
                }
                return;
            }

        }
        #endregion

        public static partial class Header
        {
            /// <summary>
            /// 256 header ints of 4 bytes each span 1024 bytes.
            /// </summary>
            public const int value_size = 4;
            public const int number_int_header = 256;
        }
    }
}
