/*
 * Nodal loads, masses and prescribed deformations are gathered into sorted dictionaries keyed by
 * node (or deformation index) and 1-based direction. A variant also keys on a hash of the load
 * eccentricity. The Fill, Take and Convert helpers turn component lists, rotated six-value vectors
 * and linearly varying line deformations into entries through AddValue and AddValueWithEcc, which
 * sum values that share a key. The Write methods emit one binary record per kept entry from the
 * current stream position and store that offset and the record count in header_array. The Read
 * methods parse the same layout back from a byte array, given that offset and count.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using static SolverM.VelkaData;
using SolverMc;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {
        /// <summary>
        /// nodal load
        /// </summary>
        public partial class NodalLoad
        {
            /// <summary>
            /// Write nodal load or mass
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="header_pozition_adress"></param>
            /// <param name="header_pozition_number"></param>
            /// <param name="load"></param>
            /// <param name="mass"></param>
            public static void WriteNodalLoad(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number,
                SortedDictionary<Tuple<int, int>, double> load, bool mass, model_type model_type)
            {
                // Records start at the current stream position, and this offset goes into the
                // header so a reader can jump to the block. The cast to int limits it to int
                // range.
                long nodal_load_adress = br.BaseStream.Position;
                int n_node_load = 0;

                // Entries whose absolute value is at most 1e-8 count as zero and are not written,
                // so the stored count can be lower than load.Count.
                double load_value_tolerance = 1e-8;

                // For a null or empty dictionary nothing is written and the header slots keep
                // their previous values. If every entry is filtered out, the offset is still
                // stored, with a count of 0.
                if (load != null && load.Count > 0)
                {
                    foreach (var value in load)
                    {
                        //if value is not zero
                        if (Math.Abs(value.Value) > load_value_tolerance)
                        {
                            // For MEMBRANE, loads are written only for directions 1 to 3, and
                            // rotation directions above 3 are dropped. Masses keep every
                            // direction.
                            if ((model_type == model_type.MEMBRANE && value.Key.Item2 > 3) && mass == false) { }
                            else
                            {
                                if (double.IsNaN(value.Value))
                                    throw new Exception("Nodal load on node " + value.Key.Item1.ToString() + " in direction " +
                                        value.Key.Item2.ToString() + " must not be equal to NaN.");

                                // Each record is 10 bytes: an int32 node key, an int16 direction
                                // and a float32 value, the layout ReadNodalLoad parses.
                                br.Write(value.Key.Item1);
                                br.Write((short)value.Key.Item2);
                                // Masses are written as absolute values, so a negative entry still
                                // adds positive mass. Every value is narrowed to float, so only
                                // about seven significant digits survive.
                                if (mass == false)
                                {
                                    br.Write((float)value.Value);
                                }
                                else
                                {
                                    //Ignore negativ mass !!!
                                    br.Write((float)Math.Abs(value.Value));
                                }
                                n_node_load++;
                            }

                        }
                    }

                    header_array[header_pozition_adress] = (int)nodal_load_adress;
                    header_array[header_pozition_number] = n_node_load;
                }
            }

            public static void WriteNodalEccLoad(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number,
                SortedDictionary<Tuple<int, int, int>, (double[] ecc, double value)> load, bool mass, model_type model_type, int NDIM)
            {
                // Filtering, offset and header handling are the same as in WriteNodalLoad; only
                // the record is longer.
                long nodal_load_adress = br.BaseStream.Position;
                int n_node_load = 0;

                double load_value_tolerance = 1e-8;

                if (load != null && load.Count > 0)
                {
                    foreach (var value in load)
                    {
                        //if value is not zero
                        if (Math.Abs(value.Value.value) > load_value_tolerance)
                        {
                            if ((model_type == model_type.MEMBRANE && value.Key.Item2 > 3) && mass == false) { }
                            else
                            {
                                // Each record is an int32 node, an int16 direction and a float32
                                // value, followed by NDIM float32 eccentricities, i.e. 10 + 4 *
                                // NDIM bytes. The hash in Key.Item3 is not written;
                                // ReadNodalEccLoad rebuilds it from the eccentricities.
                                br.Write(value.Key.Item1);
                                br.Write((short)value.Key.Item2);
                                if (mass == false)
                                {
                                    br.Write((float)value.Value.value);
                                }
                                else
                                {
                                    //Ignore negativ mass !!!
                                    br.Write((float)Math.Abs(value.Value.value));
                                }
                                // ecc must hold at least NDIM entries, and NDIM must match the
                                // value the reader is given.
                                for (int i = 0; i < NDIM; i++)
                                {
                                    br.Write((float)value.Value.ecc[i]);
                                }
                                
                                n_node_load++;
                            }

                        }
                    }

                    header_array[header_pozition_adress] = (int)nodal_load_adress;
                    header_array[header_pozition_number] = n_node_load;
                }
            }

            /// <summary>
            /// Write nodal deformation
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="header_pozition_adress"></param>
            /// <param name="header_pozition_number"></param>
            /// <param name="load"></param>
            public static void WriteNodalLoadDeformation(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number,
                SortedDictionary<Tuple<int, int>, double> load, model_type model_type)
            {
                // Offset, tolerance and header rules are the same as in WriteNodalLoad, but there
                // is no mass branch and the MEMBRANE direction filter always applies.
                long nodal_deformation_adress = br.BaseStream.Position;
                int n_node_deformation = 0;

                double load_value_tolerance = 1e-8;

                if (load != null && load.Count > 0)
                {
                    foreach (var value in load)
                    {
                        //if value is not zero
                        if (Math.Abs(value.Value) > load_value_tolerance)
                        {
                            if ((model_type == model_type.MEMBRANE && value.Key.Item2 > 3)) { }
                            else
                            {
                                // The record layout matches WriteNodalLoad, so ReadNodalLoad
                                // parses deformation blocks as well.
                                br.Write(value.Key.Item1);
                                br.Write((short)value.Key.Item2);
                                br.Write((float)value.Value);
                                n_node_deformation++;
                            }
                        }
                    }

                    header_array[header_pozition_adress] = (int)nodal_deformation_adress;
                    header_array[header_pozition_number] = n_node_deformation;
                }
            }

            /// <summary>
            /// Read node load
            /// </summary>
            /// <param name="array"></param>
            /// <param name="adress"></param>
            /// <param name="n"></param>
            /// <param name="load"></param>
            public static void ReadNodalLoad(byte[] array, int adress, int n, SortedDictionary<Tuple<int, int>, double> load)
            {
                // k is a byte offset that advances by 10 per record. adress and n are the offset
                // and count stored in the header by the writer.
                int k = adress;
                for (int i = 0; i < n; i++)
                {
                    int node_key = BitConverter.ToInt32(array, k);
                    k += sizeof(Int32);
                    int dir_key = BitConverter.ToInt16(array, k);
                    k += sizeof(Int16);
                    // The float is widened to double, so read values carry float rounding, e.g.
                    // 0.1 comes back as about 0.100000001.
                    double nodal_load_value = BitConverter.ToSingle(array, k);
                    k += sizeof(float);

                    // Add throws if the dictionary already holds the same node and direction, so
                    // load must be empty or disjoint from this block.
                    load.Add(Tuple.Create(node_key, dir_key), nodal_load_value);
                }
            }

            /// <summary>
            /// Read node load
            /// </summary>
            /// <param name="array"></param>
            /// <param name="adress"></param>
            /// <param name="n"></param>
            /// <param name="load"></param>
            public static void ReadNodalEccLoad(byte[] array, int adress, int n, SortedDictionary<Tuple<int, int, int>, (double[] ecc, double value)> load, int NDIM)
            {
                // The key is rebuilt from a hash of the first three eccentricities, the same way
                // AddValueWithEcc builds it. When NDIM is below 3, the missing eccentricities
                // are taken as zero, as AddValueWithEcc pads them. Read values are float-rounded, so their hash can
                // differ from the one built from the written doubles.
                int k = adress;
                for (int i = 0; i < n; i++)
                {
                    int node_key = BitConverter.ToInt32(array, k);
                    k += sizeof(Int32);
                    int dir_key = BitConverter.ToInt16(array, k);
                    k += sizeof(Int16);
                    double nodal_load_value = BitConverter.ToSingle(array, k);
                    k += sizeof(float);
                    // A different NDIM than the one used for writing shifts the offset of every
                    // later record. ecc[0] below requires NDIM to be at least 1.
                    double[] ecc = new double[NDIM];
                    for (int j = 0; j < ecc.Length; j++)
                    {
                        ecc[j] = BitConverter.ToSingle(array, k);
                        k += sizeof(float);
                    }

                    Tuple<int, int, int> key = Tuple.Create(node_key, dir_key, Functions.CombineHashes(new List<object>()
                        { ecc[0], ecc.Length > 1 ? ecc[1] : 0.0, ecc.Length > 2 ? ecc[2] : 0.0 }, 17, 31));

                    // Add throws if the rebuilt key is already present.
                    load.Add(key, (ecc, nodal_load_value));
                }
            }
            /// <summary>
            /// Combinate nodal examples
            /// </summary>
            /// <param name="factor"></param>
            /// <param name="input"></param>
            /// <param name="result"></param>
            static public void CombinateNodalLoad(double factor, SortedDictionary<Tuple<int, int>, double> input, SortedDictionary<Tuple<int, int>, double> result)
            {
                // Each entry is scaled and summed into result through AddValue, so combining
                // several load cases accumulates on shared keys. Example: factor 1.5 and input (7,
                // 3) = 2 added to a result holding (7, 3) = 1 gives 4. Products equal to zero
                // create no new key.
                if (input != null && input.Count > 0)
                {
                    foreach (KeyValuePair<Tuple<int, int>, double> a in input)
                    {
                        NodalLoadBase.AddValue(a.Key.Item1, a.Key.Item2, a.Value * factor, result);
                    }
                }
            }

            static public void CombinateNodalEccLoad(double factor, SortedDictionary<Tuple<int, int, int>, (double[] ecc, double value)> input, SortedDictionary<Tuple<int, int, int>,
                (double[] ecc, double value)> result)
            {
                // AddValueWithEcc rebuilds each key from the eccentricities and accumulates on it
                // the same way. An ecc array of length 3 is stored by reference, so new result
                // entries share it with the input.
                if (input != null && input.Count > 0)
                {
                    foreach (KeyValuePair<Tuple<int, int, int>, (double[] ecc, double value)> a in input)
                    {
                        NodalLoadBase.AddValueWithEcc(a.Key.Item1, a.Key.Item2, a.Value.ecc, a.Value.value * factor, result);
                    }
                }
            }

            /// <summary>
            /// Base for nodal load
            /// </summary>
            public partial class NodalLoadBase
            {
                /// <summary>
                /// Add load
                /// </summary>
                /// <param name="node_id"></param>
                /// <param name="parameter"></param>
                /// <param name="value"></param>
                /// <param name="load"></param>
                public static void AddValue(int node_id, int parameter, double value, SortedDictionary<Tuple<int, int>, double> load)
                {
                    // Zero values never create a key, but an existing key can sum to 0 and stay in
                    // the dictionary. The writers' tolerance filter then leaves it out.
                    if (value != 0)
                    {
                        Tuple<int, int> key = Tuple.Create(node_id, parameter);
                        if (load.ContainsKey(key))
                        {
                            load[key] += value;
                        }
                        else
                        {
                            load.Add(key, value);
                        }
                    }
                }

                public static void AddValueWithEcc(int node_id, int parameter, double[] ecc, double value, SortedDictionary<Tuple<int, int, int>, (double[] ecc, double value)> load)
                {

                    if (value != 0)
                    {
                        // Shorter eccentricity arrays are padded with zeros to length 3, so the
                        // hash always covers three values; e.g. [0.2] becomes [0.2, 0, 0]. ecc
                        // must not have more than 3 entries, since the copy goes into a new
                        // 3-element array.
                        if(ecc.Length != 3)
                        {
                            double[] ecc_clone = ecc;
                            ecc = new double[3];
                            for (int k = 0; k < ecc_clone.Length; k++)
                            {
                                ecc[k] = ecc_clone[k];
                            }
                        }
                        
                        // The key joins node, direction and a hash of the eccentricities. Loads at
                        // the same node and direction with equal eccentricities are summed, while
                        // different eccentricities stay separate entries.
                        Tuple<int, int, int> key =
                            Tuple.Create(node_id, parameter, Functions.CombineHashes(new List<object>()
                            { ecc[0], ecc[1], ecc[2] }, 17, 31));

                        // The value tuple is a struct, so result is a copy, and writing it back
                        // through the indexer is what stores the new sum. The eccentricity array
                        // stored first is kept.
                        if (load.TryGetValue(key, out var result))
                        {
                            result.value += value;
                            load[key] = result;
                        }
                        else
                        {
                            load.Add(key, (ecc, value));
                        }
                    }
                }

                /// <summary>
                /// Get all values
                /// </summary>
                /// <param name="components"></param>
                /// <param name="lc_factor"></param>
                /// <returns></returns>
                public static double[] TakeValues(List<NodalLoad_component_base> components, double lc_factor, bool mass = false)
                {
                    // The slots are x, y, z, phi_x, phi_y, phi_z. Every component is scaled by
                    // lc_factor and added, so repeated directions accumulate.
                    double[] value = new double[6] { 0, 0, 0, 0, 0, 0 };

                    for (int i = 0; i < components.Count; i++)
                    {
                        // Example: components x = 2 and translation = 1 with lc_factor 1.5 give
                        // [4.5, 1.5, 1.5, 0, 0, 0]. Directions not listed in this switch are
                        // ignored.
                        switch (components[i].direction)
                        {
                            case direction.x:
                                value[0] = value[0] + components[i].value * lc_factor;
                                break;
                            case direction.y:
                                value[1] = value[1] + components[i].value * lc_factor;
                                break;
                            case direction.z:
                                value[2] = value[2] + components[i].value * lc_factor;
                                break;
                            case direction.phi_x:
                                value[3] = value[3] + components[i].value * lc_factor;
                                break;
                            case direction.phi_y:
                                value[4] = value[4] + components[i].value * lc_factor;
                                break;
                            case direction.phi_z:
                                value[5] = value[5] + components[i].value * lc_factor;
                                break;
                            // all adds the value to all six slots, translation only to slots 0 to
                            // 2, and rotation only to slots 3 to 5.
                            case direction.all:
                                {
                                    value[0] = value[0] + components[i].value * lc_factor;
                                    value[1] = value[1] + components[i].value * lc_factor;
                                    value[2] = value[2] + components[i].value * lc_factor;
                                    value[3] = value[3] + components[i].value * lc_factor;
                                    value[4] = value[4] + components[i].value * lc_factor;
                                    value[5] = value[5] + components[i].value * lc_factor;
                                    break;
                                }

                            case direction.translation:
                                {
                                    value[0] = value[0] + components[i].value * lc_factor;
                                    value[1] = value[1] + components[i].value * lc_factor;
                                    value[2] = value[2] + components[i].value * lc_factor;
                                    break;
                                }

                            case direction.rotation:
                                {
                                    value[3] = value[3] + components[i].value * lc_factor;
                                    value[4] = value[4] + components[i].value * lc_factor;
                                    value[5] = value[5] + components[i].value * lc_factor;
                                    break;
                                }
                        }

                    }
                    return value;
                }

                /// <summary>
                /// Create or fill nodal load
                /// </summary>
                /// <param name="load_type"></param>
                /// <param name="supx"></param>
                /// <param name="nodal_load_force"></param>
                /// <param name="nodal_load_force_ecc"></param>
                /// <param name="rotation"></param>
                /// <param name="node"></param>
                /// <param name="values"></param>
                /// <param name="mesh"></param>
                /// <param name="varying_load"></param>
                public static void FillOrAddNodalLoadFMD(LoadType load_type, FileSUPX supx, SortedDictionary<Tuple<int, int>, double> nodal_load_force,
                    SortedDictionary<Tuple<int, int, int>, (double[] ecc, double value)> nodal_load_force_ecc, Rotation rotation,
                    List<int> node, double[] values, Mesh mesh, VaryingLoad_in_direction varying_load = null, double[] ecc = null)
                {
                    //decode rotations and values
                    double[] translation = new double[3];
                    double[] rotation_values = new double[3];

                    // values must hold at least six entries: indices 0 to 2 are translations and 3
                    // to 5 are rotations. Any further entries are used later without rotation.
                    for (int i = 0; i < translation.Length; i++)
                    {
                        translation[i] = values[i];
                        rotation_values[i] = values[i + 3];
                    }
                    // The two triples are multiplied separately by the same matrix, so a component
                    // along one input axis can spread over several directions.
                    if (rotation != null)
                    {
                        translation = Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), translation);
                        rotation_values = Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), rotation_values);
                    }

                    for (int i = 0; i < node.Count; i++)
                    {
                        double coef = 1;

                        // For a varying load each node gets its own factor. Its coordinate along
                        // varying_load.direction is looked up by Functions.NajdiHodnoty in the
                        // reversed coefficient and coordinate lists, and the first result's Item1
                        // scales every component of that node.
                        if (varying_load != null)
                        {
                            int dir_pozition_vase = LXFunction.DirectionPozition(varying_load.direction);
                            double[] coordinate = mesh.GetNodeCoordinate(node[i], true);

                            coef = Functions.NajdiHodnoty(varying_load.coef.Reverse().ToList(),
                                varying_load.coordinate_dis.Reverse().ToList(),
                                new List<double>(1) { coordinate[dir_pozition_vase] }, false).First().Item1;
                        }

                        for (int j = 0; j < values.Length; j++)
                        {
                            // j from 0 to 2 picks a rotated translation, 3 to 5 a rotated
                            // rotation, and higher indices the raw input value. Zero components
                            // are skipped, so no empty keys are made.
                            double component = j < 3 ? translation[j] : (j < 6 ? rotation_values[j - 3] : values[j]);
                            if (component != 0)
                            {
                                int node_force = 0;
                                double value = component * coef;

                                // Deformations are keyed by the index supx.FindIndexForDef returns
                                // for the node and 1-based direction; forces and masses use the
                                // node id itself.
                                if (load_type == LoadType.Deformation)
                                {
                                    node_force = supx.FindIndexForDef(0, 0, node[i], j + 1);
                                }
                                else
                                {
                                    node_force = node[i];
                                }
                                // Rotation components, and every component when no ecc is given,
                                // go to the plain dictionary. Only translations with an ecc go to
                                // the eccentric dictionary, which must then be supplied or the
                                // method throws.
                                if (j > 2 || ecc == null)
                                { 
                                    NodalLoadBase.AddValue(node_force, j + 1, value, nodal_load_force);
                                }
                                else
                                {
                                    if (nodal_load_force_ecc == null)
                                        throw new Exception("Any problem on nodal load with excentricities. Key: " + node_force + ".");
                                    NodalLoadBase.AddValueWithEcc(node_force, j + 1, ecc, value, nodal_load_force_ecc);
                                }                                
                            }
                        }
                    }
                }

                /// <summary>
                /// Convert node mass to load
                /// </summary>
                /// <param name="components"></param>
                /// <param name="lc_factor"></param>
                /// <param name="conversion"></param>
                /// <returns></returns>
                public static double[] ConvertNodeMassToLoad(List<NodalLoad_component_base> components, double lc_factor, double[] conversion)
                {
                    // Only translations become load: each is scaled by lc_factor and the matching
                    // conversion factor, and slots 3 to 5 always stay 0.
                    double[] value = new double[6] { 0, 0, 0, 0, 0, 0 };

                    for (int i = 0; i < components.Count; i++)
                    {
                        switch (components[i].direction)
                        {
                            // Rotational mass is skipped, all is treated like translation, and any
                            // other direction throws. Example: z = 10, lc_factor 1 and conversion
                            // [0, 0, 2] give value[2] = 20.
                            case direction.phi_x:
                            case direction.phi_y:
                            case direction.phi_z:
                            case direction.rotation:
                                break;
                            case direction.x:
                                value[0] = value[0] + components[i].value * lc_factor * conversion[0];
                                break;
                            case direction.y:
                                value[1] = value[1] + components[i].value * lc_factor * conversion[1];
                                break;
                            case direction.z:
                                value[2] = value[2] + components[i].value * lc_factor * conversion[2];
                                break;
                            case direction.all:
                            case direction.translation:
                                {
                                    value[0] = value[0] + components[i].value * lc_factor * conversion[0];
                                    value[1] = value[1] + components[i].value * lc_factor * conversion[1];
                                    value[2] = value[2] + components[i].value * lc_factor * conversion[2];
                                    break;
                                }
                            default:
                                {
                                    throw new Exception("Unsupported direction " + components[i].direction.ToString() + " in " + MethodBase.GetCurrentMethod().Name + ".");
                                }
                        }

                    }

                    return value;
                }

                /// <summary>
                /// Fill deformation for lines
                /// </summary>
                /// <param name="values_start"></param>
                /// <param name="values_end"></param>
                /// <param name="lc_factor"></param>
                /// <param name="supx"></param>
                /// <param name="load_def"></param>
                /// <param name="line"></param>
                /// <param name="mesh"></param>
                public static void FillLineLoadDeformation(double[] values_start, double[] values_end, double lc_factor,
                    FileSUPX supx, SortedDictionary<Tuple<int, int>, double> load_def, List<Line> line, Mesh mesh)
                {
                    // With factor 1 the arrays are used as given; otherwise the results of
                    // ValueMultiplicationVector replace both of them before any node is handled.
                    if (lc_factor != 1)
                    {
                        values_start = LXFunction.ValueMultiplicationVector(lc_factor, values_start);
                        values_end = LXFunction.ValueMultiplicationVector(lc_factor, values_end);
                    }

                    for (int i = 0; i < line.Count; i++)
                    {
                        // These are the segment lengths between consecutive nodes on the line.
                        // Index j - 1 below is the segment that ends at node j, so the segment
                        // count must equal the node count minus 1.
                        double[] lenght_parts = mesh.lin.GetLenghtLineParts(line[i].id, mesh, true, true, true, true, true);

                        List<int> nodes_on_line = mesh.lin.GetNodesOnLine(line[i].id);

                        int dir_count = values_start.Length;
                        double[] step = new double[dir_count];

                        for (int j = 0; j < dir_count; j++)
                        {
                            // step is the change per unit length along the line; e.g. start 0, end
                            // 6 and parts [1, 2] give step 6 / 3 = 2. A line with zero total
                            // length divides by zero.
                            step[j] = (values_end[j] - values_start[j]) / lenght_parts.Sum();
                        }

                        double axis = 0;

                        for (int j = 0; j < values_start.Length; j++)
                        {
                            // The first node takes the start values exactly. Its key comes from
                            // supx.FindIndexForDef with type 1, the line id, the node and the
                            // 1-based direction.
                            if (values_start[j] != 0)
                                NodalLoad.NodalLoadBase.AddValue(supx.FindIndexForDef(1, line[i].id, nodes_on_line.First(), j + 1), j + 1, values_start[j], load_def);
                        }

                        int is_close = 0;
                        // A closed line starts and ends at the same node, which can hold only one
                        // value. So the start and end values must match, and the last node is left
                        // out of the loop below.
                        if (nodes_on_line.First() == nodes_on_line.Last())
                        {
                            for (int j = 0; j < values_start.Length; j++)
                            {
                                if (values_start[j] != values_end[j])
                                    throw new Exception("Difrent start/end deformation on close line");
                            }

                            is_close = 1;
                        }
                        for (int j = 1; j < nodes_on_line.Count - is_close; j++)
                        {
                            double[] current = new double[dir_count];
                            // axis is the length walked from the start to node j. In the example
                            // above, node 1 gets 0 + 2 * 1 = 2 and node 2 gets 0 + 2 * 3 = 6, the
                            // end value.
                            axis = axis + lenght_parts[j - 1];
                            for (int k = 0; k < dir_count; k++)
                            {
                                current[k] = values_start[k] + (step[k] * axis);
                            }

                            for (int k = 0; k < current.Length; k++)
                            {
                                // Zero interpolated values are skipped, so they create no key.
                                if (current[k] != 0)
                                    NodalLoad.NodalLoadBase.AddValue(supx.FindIndexForDef(1, line[i].id, nodes_on_line[j], k + 1), k + 1, current[k], load_def);
                            }
                        }
                    }
                }

                /// <summary>
                /// Variable load to part element
                /// </summary>
                /// <param name="elements_part_lengh"></param>
                /// <param name="values"></param>
                /// <param name="distances"></param>
                /// <param name="DistanceForcee"></param>
                /// <param name="valueForce"></param>
                public static void VariableLoadToPartElement(double[] elements_part_lengh, double[] values, double[] distances, out List<double> DistanceForcee, out List<double> valueForce)
                {
                    // The parts are walked in order with a running end distance, and the load
                    // points passed along the way are merged in. An interpolated point is added at
                    // each part end that lies strictly between the first and last load distance.
                    // distances must be ascending and non-empty, with values parallel to it.
                    double afterPartElementDistance = 0;
                    int forcePointerIndex = 0;
                    DistanceForcee = new List<double>();
                    valueForce = new List<double>();

                    for (int j = 0; j < elements_part_lengh.Length; j++)
                    {
                        double elements_part_lengh_j = elements_part_lengh[j];
                        afterPartElementDistance += elements_part_lengh_j;
                        // Every load point at or before the current part end is emitted, so
                        // several points can fall within one part.
                        while (forcePointerIndex < distances.Length && afterPartElementDistance >= distances[forcePointerIndex])
                        {
                            DistanceForcee.Add(distances[forcePointerIndex]);
                            valueForce.Add(values[forcePointerIndex]);
                            forcePointerIndex++;
                        }
                        // The pointer is at least 1 here, because passing distances.First() means
                        // the while loop already took point 0. Example: parts [2, 2, 2], distances
                        // [1, 5] and values [10, 50] give distances [1, 2, 4, 5] and values [10,
                        // 20, 40, 50].
                        if (afterPartElementDistance > distances.First() && afterPartElementDistance < distances.Last() && forcePointerIndex < distances.Length)
                        {
                            double stepForce = (values[forcePointerIndex] - values[forcePointerIndex - 1]) / (distances[forcePointerIndex] - distances[forcePointerIndex - 1]);
                            DistanceForcee.Add(afterPartElementDistance);
                            valueForce.Add(values[forcePointerIndex - 1] + stepForce * (afterPartElementDistance - distances[forcePointerIndex - 1]));
                        }
                    }
                }
            }
        }
    }
}
