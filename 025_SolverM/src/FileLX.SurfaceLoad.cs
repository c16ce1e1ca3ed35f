/*
 * Builds surface loads for 2D finite-element macros and writes them to a binary stream. The fill
 * methods go through each surface's element range in mesh.mto.macro2d and work out a load vector
 * per element: a constant value, a linear or planar distribution, a tabulated profile along an
 * axis, or a nonlinear type with a function number. Each vector is merged into a SortedDictionary
 * keyed by element number through AddLoad or AddNonlinearLoad. The writer methods then compress
 * runs of neighbouring elements with equal values into start–end records and store the stream
 * offset and record count in header slots. The FreeLoad helpers map plane definitions to flags and
 * rotations, and test whether a loaded element falls inside a plane's limit.
 */
using Newtonsoft.Json;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class SurfaceLoad
        {
            /// <summary>
            /// Load record for the element range elem_start_id..elem_end_id. Linear loads use
            /// values_force and values_deformation, and nonlinear loads use values_info,
            /// values_force and values_reserve. The private setters only stop the arrays from being
            /// replaced. AddLoad and AddNonlinearLoad still change their entries in place through
            /// the getters.
            /// </summary>
            public class SurfaceLoadBase
            {
                public int elem_start_id { get; private set; }
                public int elem_end_id { get; private set; }
                /// <summary>
                /// The defaults 3, 4, 2 and 4 are the arrays the byte-reading constructors fill.
                /// They therefore cap size_force, size_deformation, size_info and size_reserve
                /// there, and asking for more entries throws IndexOutOfRangeException.
                /// </summary>
                public double[] values_force { get; private set; } = new double[3];
                public double[] values_deformation { get; private set; } = new double[4];
                public short[] values_info { get; private set; } = new short[2];
                public byte[] values_reserve { get; private set; } = new byte[4];

                public SurfaceLoadBase() { }
                /// <summary>
                /// AddLoad uses this constructor with start and end both set to the one element id.
                /// The lengths of the arrays given here become the entry's sizes, and later AddLoad
                /// calls for the same key must not pass longer arrays.
                /// </summary>
                public SurfaceLoadBase(int elem_start_id, int elem_end_id, double[] values_force, double[] values_deformation)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    this.values_force = Functions.CopyArray(values_force);
                    this.values_deformation = Functions.CopyArray(values_deformation);
                }
                /// <summary>
                /// Zero arrays sized by model type, following the same table as the Local branch of
                /// GetSizeForceAndDeformationArray. For example, SHELL gives 3 force and 4
                /// deformation entries. A model type not listed leaves both arrays empty.
                /// </summary>
                public SurfaceLoadBase(int elem_start_id, int elem_end_id, model_type model_type)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    int force_count = 0;
                    int deformation_count = 0;
                    switch (model_type)
                    {
                        case model_type.PLATE:
                            force_count = 1;
                            deformation_count = 2;
                            break;
                        case model_type.WALL_XY:
                            force_count = 2;
                            deformation_count = 2;
                            break;
                        case model_type.SHELL:
                        case model_type.WARPING:
                            force_count = 3;
                            deformation_count = 4;
                            break;
                        case model_type.MEMBRANE:
                            force_count = 3;
                            deformation_count = 2;
                            break;
                        default:
                            break;
                    }
                    values_force = new double[force_count];
                    values_deformation = new double[deformation_count];
                }
                /// <summary>
                /// Reads one record in the layout that WriteSurfaceLoad's write function produces:
                /// int start, int end, size_force floats, then size_deformation floats. That is 8 +
                /// 4·(size_force + size_deformation) bytes, so a PLATE record with 1 and 2 takes 20
                /// bytes. The arrays keep their default lengths, so a PLATE record reads back as
                /// values_force {f, 0, 0} and not as a one-entry array.
                /// </summary>
                public SurfaceLoadBase(byte[] array, int start_index, int size_force, int size_deformation)
                {
                    this.elem_start_id = BitConverter.ToInt32(array, start_index);
                    start_index += sizeof(int);
                    this.elem_end_id = BitConverter.ToInt32(array, start_index);
                    start_index += sizeof(int);
                    for (int i = 0; i < size_force; i++)
                    {
                        this.values_force[i] = BitConverter.ToSingle(array, start_index);
                        start_index += sizeof(float);
                    }
                    for (int i = 0; i < size_deformation; i++)
                    {
                        this.values_deformation[i] = BitConverter.ToSingle(array, start_index);
                        start_index += sizeof(float);
                    }
                }
                public SurfaceLoadBase(int elem_start_id, int elem_end_id, short[] values_info, double[] values_force, byte[] values_reserve)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    this.values_info = Functions.CopyArray(values_info);
                    this.values_force = Functions.CopyArray(values_force);
                    this.values_reserve = Functions.CopyArray(values_reserve);
                }
                /// <summary>
                /// Reads one record in the layout of WriteSurfaceNonlinearLoad: two ints, size_info
                /// shorts, size_force floats, then size_reserve bytes. With 2, 2 and 4 that is 8 +
                /// 4 + 8 + 4 = 24 bytes.
                /// </summary>
                public SurfaceLoadBase(byte[] array, int start_index, int size_info, int size_force, int size_reserve)
                {
                    this.elem_start_id = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    this.elem_end_id = BitConverter.ToInt32(array, start_index);
                    start_index += 4;
                    for (int i = 0; i < size_info; i++)
                    {
                        this.values_info[i] = BitConverter.ToInt16(array, start_index);
                        start_index += 2;
                    }
                    for (int i = 0; i < size_force; i++)
                    {
                        // Going through decimal rounds the float to at most 7 significant digits,
                        // so a stored 0.1f reads back as 0.1 and not as 0.10000000149011612.
                        this.values_force[i] = (double)(decimal)BitConverter.ToSingle(array, start_index);
                        start_index += 4;
                    }
                    for (int i = 0; i < size_reserve; i++)
                    {
                        this.values_reserve[i] = array[start_index];
                        start_index += sizeof(byte);
                    }
                }

                /// <summary>
                /// Sums a load into the entry for elem_id, or creates the entry when the key is
                /// missing. size gives the force and deformation lengths that replace a null
                /// argument.
                /// </summary>
                public static void AddLoad(int elem_id, int[] size, double[] force, double[] deformation, SortedDictionary<int, SurfaceLoadBase> load)
                {
                    // A null side becomes zeros of the model's length. The loops then add nothing
                    // for that side, and a new entry still gets arrays of the right length.
                    if (force == null) force = new double[size[0]];
                    if (deformation == null) deformation = new double[size[1]];

                    if (load.ContainsKey(elem_id))
                    {
                        // The loops run over the incoming lengths, so the stored arrays must be at
                        // least as long. For example, stored force {2} plus incoming {3} gives {5}
                        // for the same element.
                        for (int i = 0; i < force.Length; i++)
                        {
                            load[elem_id].values_force[i] += force[i];
                        }
                        for (int i = 0; i < deformation.Length; i++)
                        {
                            load[elem_id].values_deformation[i] += deformation[i];
                        }
                    }
                    else load.Add(elem_id, new SurfaceLoadBase(elem_id, elem_id, force, deformation));
                }
                /// <summary>
                /// Nonlinear counterpart of AddLoad. The load value and reserve are summed element
                /// by element, while info and the load parameter are taken from the latest load,
                /// so type and function numbers stay valid. info and reserve must not be null.
                /// </summary>
                public static void AddNonlinearLoad(int elem_id, int[] size, short[] info, double[] force, byte[] reserve, SortedDictionary<int, SurfaceLoadBase> load)
                {
                    // Only force is defaulted here. With existing force {5, 0.3} and incoming {2,
                    // 0.7}, the loop below yields {7, 0.7}: entry 0 is summed and entry 1 is
                    // replaced.
                    if (force == null) force = new double[size[1]];

                    if (load.ContainsKey(elem_id))
                    {
                        for (int i = 0; i < info.Length; i++)
                        {
                            load[elem_id].values_info[i] = info[i];
                        }
                        for (int i = 0; i < force.Length; i++)
                        {
                            load[elem_id].values_force[i] = i == 0 ? load[elem_id].values_force[i] + force[i] : force[i];
                        }
                        for (int i = 0; i < reserve.Length; i++)
                        {
                            load[elem_id].values_reserve[i] += reserve[i];
                        }
                    }
                    else load.Add(elem_id, new SurfaceLoadBase(elem_id, elem_id, info, force, reserve));
                }
                /// <summary>
                /// Returns true only when both arrays have the same length and every pair of
                /// entries differs by less than 1e-8. Two empty arrays count as equal, and a
                /// difference in length gives false. The writers use it to decide whether
                /// neighbouring elements can share one record.
                /// </summary>
                public static bool comparedouble(double[] val_1, double[] val_2)
                {
                    bool ret = false;
                    if (val_1.Length == val_2.Length)
                    {
                        if (val_1.Length == 0) ret = true;
                        for (int i = 0; i < val_1.Length; i++)
                        {
                            double tolerance = 0.000000010;
                            if (Math.Abs(val_1[i] - val_2[i]) < tolerance)
                            {

                                ret = true;
                            }
                            else
                            {
                                ret = false;
                                // Setting i past the end stops the loop at the first mismatch, so
                                // ret stays false.
                                i = val_1.Length;
                            }
                        }
                    }
                    return ret;
                }
                /// <summary>
                /// Same scheme as comparedouble but with exact equality, so two empty arrays count
                /// as equal.
                /// </summary>
                public static bool compareInt(int[] val_1, int[] val_2)
                {
                    bool ret = false;
                    if (val_1.Length == val_2.Length)
                    {
                        if (val_1.Length == 0) ret = true;
                        for (int i = 0; i < val_1.Length; i++)
                        {
                            if (val_1[i].Equals(val_2[i]))
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                                i = val_1.Length;
                            }
                        }
                    }
                    return ret;
                }
                /// <summary>
                /// Exact comparison of short arrays. WriteSurfaceNonlinearLoad uses it so that
                /// elements with a different load type or function number are never merged.
                /// </summary>
                public static bool compareShort(short[] val_1, short[] val_2)
                {
                    bool ret = false;
                    if (val_1.Length == val_2.Length)
                    {
                        if (val_1.Length == 0) ret = true;
                        for (int i = 0; i < val_1.Length; i++)
                        {
                            if (val_1[i].Equals(val_2[i]))
                            {
                                ret = true;
                            }
                            else
                            {
                                ret = false;
                                i = val_1.Length;
                            }
                        }
                    }
                    return ret;
                }

                /// <summary>
                /// Applies one constant load, scaled by lc_factor, to every element of every given
                /// surface. The sizes come from the local coordinate system.
                /// </summary>
                public static void FillSurfaceLoadLocal(double[] values, double lc_factor, model_type model_type, LoadType loadType, SortedDictionary<int, SurfaceLoadBase> surface_load_local, Mesh mesh, List<Surface> surface)
                {
                    for (int i = 0; i < surface.Count; i++)
                    {
                        mesh.mto.macro2d.TryGetValue(surface[i].id, out Mesh.Mto.Macro2d macro);
                        // projection is null here, so the sizes come from the Local branch. For
                        // example, PLATE gives {1, 2}.
                        int[] size = FileLX.SurfaceLoad.GetSizeForceAndDeformationArray(model_type, null);
                        double[] SurfaceLoadForce = new double[size[0]];
                        double[] SurfaceLoadDeformation = new double[size[1]];
                        // Only Force and Deformation fill a vector, and any other load type adds
                        // zeros. values must not be longer than the chosen array. Example: PLATE
                        // with Force values {-5} and lc_factor 1.35 gives force {-6.75} and
                        // deformation {0, 0}.
                        switch (loadType)
                        {
                            case LoadType.Force:
                                for (int j = 0; j < values.Length; j++)
                                {
                                    SurfaceLoadForce[j] = values[j] * lc_factor;
                                }
                                break;
                            case LoadType.Deformation:
                                for (int j = 0; j < values.Length; j++)
                                {
                                    SurfaceLoadDeformation[j] = values[j] * lc_factor;
                                }
                                break;
                            default:
                                break;
                        }
                        // lastElem is inclusive, so the range firstElem..lastElem covers every
                        // element of the macro.
                        for (int elem = macro.firstElem; elem < macro.lastElem + 1; elem++)
                        {
                            // The same two arrays are passed for each element of the range.
                            AddLoad(elem, size, SurfaceLoadForce, SurfaceLoadDeformation, surface_load_local);
                        }
                    }
                }
                /// <summary>
                /// Applies a nonlinear load to every element of every given surface. Info holds
                /// {load type, function number}, and force holds {value·lc_factor, load_parameter}.
                /// </summary>
                public static void FillSurfaceLoadNonlinear(short nonlinear_load_type, short function_number, double value, double load_parameter, double lc_factor, SortedDictionary<int, SurfaceLoadBase> surface_load, Mesh mesh, List<Surface> surface)
                {
                    for (int i = 0; i < surface.Count; i++)
                    {
                        mesh.mto.macro2d.TryGetValue(surface[i].id, out Mesh.Mto.Macro2d macro);
                        // Fixed sizes: 2 info entries and 2 force entries. AddNonlinearLoad uses
                        // size only when force is null, which it never is here.
                        int[] size = new int[] { 2, 2 };
                        short[] values_info = new short[size[0]];
                        double[] values_force = new double[size[1]];
                        // Four zero bytes, so summing the reserve into an existing entry leaves
                        // its bytes unchanged.
                        byte[] values_reserve = new byte[4];
                        values_info[0] = nonlinear_load_type;
                        values_info[1] = function_number;
                        values_force[0] = value * lc_factor;
                        values_force[1] = load_parameter;
                        for (int elem = macro.firstElem; elem < macro.lastElem + 1; elem++)
                        {
                            AddNonlinearLoad(elem, size, values_info, values_force, values_reserve, surface_load);
                        }
                    }
                }

                /// <summary>
                /// Builds a plane from three points and the three values given at them. The vector
                /// that GetVectorSoucin returns for AB and AC is divided by its length to give
                /// jednot. Each point is moved along jednot by its value to give P, Q and R, and
                /// soucinPQR is GetVectorSoucin of PQ and PR. If the first vector has zero length,
                /// the division yields NaN or infinity.
                /// </summary>
                public static bool TryGetDataForceOnSurface3Points(double[] point_A, double[] point_B, double[] point_C, double[] values, out double[] soucinPQR, out double[] P, out double[] jednot)
                {
                    bool ret = false;
                    int dim = 3;
                    double[] vektor_ABC = new double[dim];
                    double hodnota_ABC;
                    jednot = new double[dim];
                    P = new double[dim];
                    double[] Q = new double[dim];
                    double[] R = new double[dim];
                    soucinPQR = new double[dim];

                    vektor_ABC = LXFunction.GetVectorSoucin(Functions.CreateVectorAB(point_A, point_B), Functions.CreateVectorAB(point_A, point_C));
                    hodnota_ABC = Math.Sqrt(vektor_ABC[0] * vektor_ABC[0] + vektor_ABC[1] * vektor_ABC[1] + vektor_ABC[2] * vektor_ABC[2]);
                    for (int i = 0; i < dim; i++)
                    {
                        jednot[i] = vektor_ABC[i] / hodnota_ABC;

                        P[i] = point_A[i] + values[0] * jednot[i];
                        Q[i] = point_B[i] + values[1] * jednot[i];
                        R[i] = point_C[i] + values[2] * jednot[i];
                    }

                    soucinPQR = LXFunction.GetVectorSoucin(Functions.CreateVectorAB(P, Q), Functions.CreateVectorAB(P, R));

                    // ret is never set, so the method returns false on every path. The results are
                    // only the out arrays.
                    return ret;
                }
                /// <summary>
                /// Solves (X + t·jednot − P)·soucinPQR = 0 for t, the offset along jednot from X to
                /// the plane through P with normal soucinPQR. Example: P = (0,0,1), soucinPQR =
                /// (−2,−4,1), jednot = (0,0,1), X = (0.5,0.5,0). The sum is (−0.5)(−2) + (−0.5)(−4)
                /// + 1·1 = 4 over 1, so t = 4, which matches 1 + 2x + 4y at that point.
                /// </summary>
                public static double GetValueForSurfaceLoad3Node(double[] coordinate_X, double[] soucinPQR, double[] P, double[] jednot) // P PQR jednot vektoru pro kazde 3 body
                {

                    double value_calculate = 0.0;
                    double val3 = 0.0;
                    for (int i = 0; i < 3; i++)
                    {
                        value_calculate += ((P[i] - coordinate_X[i]) * soucinPQR[i]);
                        val3 += (jednot[i] * soucinPQR[i]);
                    }
                    // If jednot is at right angles to soucinPQR, val3 is zero and the division
                    // yields infinity or NaN.
                    return value_calculate / val3;
                }

                /// <summary>
                /// Computes a load per element from a value at each element's point X and merges it
                /// into surface_load_local under the element number. Without nodes the given values
                /// apply unchanged to every element. With nodes the value comes from a planar,
                /// linear or axis-distance law. The vector is then adjusted for own weight or
                /// temperature, scaled, rotated and stored as force or deformation.
                /// </summary>
                public static void FillSurfaceLoadVar(double[] values, double[] values_x, double[] values_y, Rotation rotation, double lc_factor, LoadDistribution? load_distribution, int[] nodes, double[] axis_node_1, double[] axis_node_2, direction? dir, direction? lin_dir,
                    model_type model_type, projection? projection, LoadType loadType, FilPXDS filPXDS, FileTR fileTR, SortedDictionary<int, SurfaceLoadBase> surface_load_local, Mesh mesh, List<Surface> surface, Sections sections, Materials mat = null, ElementsSpecialChar ESC = null)
                {
                    int n = values.Length;
                    double[] FaceLoadValue = new double[n];
                    int dir_pozition = -1;
                    double function;
                    double value_node = 0.0;
                    double value_node_2 = 0.0;// v pripade ze je to linearni na aktualni prvek nelze dat obe zatizeni, zatizeni je dano od uzlu
                    double[] koordinate_node_1;
                    double[] koordinate_node_2;
                    double[] unit_vector;
                    int pos_aplied_load1 = -1;

                    // Called once for all elements. It gives the base value value_node_2, the
                    // gradient value_node, the coordinates and unit vector of the distribution,
                    // and the default axis index pos_aplied_load1.
                    FileLX.LXFunction.TryGetLoadValueFromVariableLoad(load_distribution, values_x, FileLX.LXFunction.VariableLoadCoordinateNodes(nodes, mesh), axis_node_1, axis_node_2, lin_dir, out value_node_2, out value_node, out koordinate_node_1, out koordinate_node_2, out unit_vector, out pos_aplied_load1);
                    dir_pozition = FileLX.LXFunction.DirectionPozition(dir);

                    for (int index_surface = 0; index_surface < surface.Count; index_surface++)
                    {
                        mesh.mto.macro2d.TryGetValue(surface[index_surface].id, out Mesh.Mto.Macro2d macro);
                        for (int i = 0; i < macro.lastElem - macro.firstElem + 1; i++)
                        {
                            int elem_number = macro.firstElem + i;
                            int order_node_in_element;
                            FileLX.LXFunction.GetCoordinateSurfaceNodesArray(elem_number, mesh, out double[] Xi, out double[] Yi, out double[] Zi, out order_node_in_element);

                            double[] X = new double[3];
                            // X receives the point of the element that teziste_pxtyt returns from
                            // the node coordinates. The law is evaluated there, and S_del is not
                            // read afterwards.
                            Functions.teziste_pxtyt(order_node_in_element, Xi, Yi, Zi, out double S_del, out X[0], out X[1], out X[2]);

                            // The element number is the dictionary key, so each element keeps one
                            // entry.
                            int i_node_number_first = elem_number;

                            if (nodes != null)
                            {
                                // load by node
                                if (axis_node_1 == null)
                                {
                                    // Three nodes give a planar law. The out values are passed in
                                    // order as soucinPQR, P and jednot of
                                    // GetValueForSurfaceLoad3Node.
                                    if (nodes.Length == 3)
                                    {
                                        function = GetValueForSurfaceLoad3Node(X, koordinate_node_1, koordinate_node_2, unit_vector);
                                    }
                                    else
                                    {
                                        // lin_dir overrides the axis index from
                                        // TryGetLoadValueFromVariableLoad. When lin_dir is null,
                                        // that index stays.
                                        if (lin_dir != null)
                                        {
                                            if (lin_dir == direction.x) pos_aplied_load1 = 0;
                                            else if (lin_dir == direction.y) pos_aplied_load1 = 1;
                                            else if (lin_dir == direction.z) pos_aplied_load1 = 2;
                                        }
                                        // Linear law from the first node's coordinate on the
                                        // chosen axis. Node numbers are 1-based, hence nodes[0] −
                                        // 1. Example: values_x[0] = 2, value_node = 0.5, X on the
                                        // axis 6 and the node at 2 give 2 + 0.5·4 = 4.
                                        function = values_x[0] + value_node * (X[pos_aplied_load1] - mesh.xyz.node[nodes[0] - 1, pos_aplied_load1]);
                                    }
                                }
                                else
                                {
                                    // With an axis given, the value grows linearly with the
                                    // distance from X to the line through axis_node_1 and
                                    // axis_node_2.
                                    function = value_node_2 + value_node * FileLX.LXFunction.GetDistanceAxisToNode(axis_node_1, axis_node_2, X);
                                }

                                // values is replaced here, and this happens again for each element
                                // whenever nodes is set.
                                values = SolidLoad.SolidLoadBase.SolidLoadForceValue(function, dir, n);
                            }

                            FaceLoadValue = values;


                            // A missing element leaves stiffness_type at 0. When no stiffness
                            // matches, the own-weight and temperature steps are skipped and the
                            // vector stays as computed.
                            filPXDS.element_2D.stiffness_type_id.TryGetValue(elem_number, out int stiffness_type);
                            FilPXDS.Elements_2D.Stiffness stiffness_element = FilPXDS.Elements_2D.GetStiffnesByValue(filPXDS.element_2D.stiffness, stiffness_type);

                            if (stiffness_element != null)
                            {
                                switch (loadType)
                                {
                                    case LoadType.OwnLoad:
                                        // Own weight: the vector is multiplied by the section
                                        // weight from the element's section, thickness H and
                                        // material.
                                        FaceLoadValue = FileLX.LXFunction.ValueMultiplicationVector(VelkaData.Sections.GetSectionWeight(elem_number, surface[index_surface].GetSurfaceSectionId(), stiffness_element.H, stiffness_element, sections, mat, ESC, false), FaceLoadValue);
                                        break;
                                    case LoadType.Temperature:
                                        // d_alf_t is the element's thermal coefficient for the
                                        // model type, and H divides the gradient terms below. The
                                        // result has four entries, the first pair uniform and the
                                        // second pair divided by H. When dir is null the vector
                                        // stays unchanged.
                                        double d_alf_t = FileLX.LXFunction.GetElem2DAlfaT(i_node_number_first, filPXDS, model_type);
                                        double hodnota = stiffness_element.H;

                                        if (dir != null)
                                        {
                                            if (dir == direction.x)
                                            {
                                                FaceLoadValue = new double[] { FaceLoadValue[dir_pozition] * d_alf_t, FaceLoadValue[dir_pozition] * d_alf_t, 0, 0 };
                                            }
                                            else if (dir == direction.y)
                                            {
                                                FaceLoadValue = new double[] { 0, 0, FaceLoadValue[dir_pozition] * d_alf_t / hodnota, FaceLoadValue[dir_pozition] * d_alf_t / hodnota };
                                            }
                                            else if (dir == direction.z)
                                            {
                                                // Both parts come from values_x. Example: values_x
                                                // {10, 20}, d_alf_t 1.2e-5 and H 0.2 give {1.2e-4,
                                                // 1.2e-4, 1.2e-3, 1.2e-3}.
                                                FaceLoadValue = new double[] { values_x[0] * d_alf_t, values_x[0] * d_alf_t, values_x[1] * d_alf_t / hodnota, values_x[1] * d_alf_t / hodnota };
                                            }
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Scaling is skipped for a factor of exactly 1, and the rotation uses
                            // the matrix from AssignRotationMatrixArray(true).
                            if (lc_factor != 1) FaceLoadValue = FileLX.LXFunction.ValueMultiplicationVector(lc_factor, FaceLoadValue);
                            if (rotation != null) FaceLoadValue = Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), FaceLoadValue);

                            // A non-null projection switches to the global sizes: {3, 0} for
                            // WALL_XY, SHELL, WARPING and MEMBRANE, and {0, 0} for PLATE.
                            int[] size2 = FileLX.SurfaceLoad.GetSizeForceAndDeformationArray(model_type, projection);
                            // Force and own weight go to values_force. Deformation and temperature
                            // go to values_deformation. Any other load type stores nothing.
                            switch (loadType)
                            {
                                case LoadType.Force:
                                case LoadType.OwnLoad:
                                    AddLoad(i_node_number_first, size2, FaceLoadValue, null, surface_load_local);
                                    break;
                                case LoadType.Deformation:
                                case LoadType.Temperature:
                                    AddLoad(i_node_number_first, size2, null, FaceLoadValue, surface_load_local);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                /// <summary>
                /// Applies a load taken from a table of coefficients along one axis. It works with
                /// each element's node-average centroid. Only the component at position pozice is
                /// set, and values is used only for the vector length.
                /// </summary>
                public static void FillSurfaceLoadVariable(double[] values, double lc_factor, Rotation rotation, VaryingLoad varying_load, direction? dir, model_type model_type, projection? projection, LoadType loadType, FileTR fileTR, SortedDictionary<int, SurfaceLoadBase> surface_load_local, Mesh mesh, List<Surface> surface, FilPXDS filPXDS)
                {

                    int pozice = -1;

                    pozice = FileLX.LXFunction.DirectionPozition(dir);

                    double[] FaceLoadValue = new double[values.Length];

                    for (int index_surface = 0; index_surface < surface.Count; index_surface++)
                    {
                        mesh.mto.macro2d.TryGetValue(surface[index_surface].id, out Mesh.Mto.Macro2d macro);
                        for (int i = 0; i < macro.lastElem - macro.firstElem + 1; i++)
                        {
                            // Only elements strictly inside the table's range get a load. Any
                            // other element, or any VaryingLoad_along_perimeter, leaves this false
                            // and adds nothing.
                            bool lc_pro_prvek = false;
                            int elem_number = macro.firstElem + i;
                            // A fresh zero vector for each element, so no value or scaled array
                            // carries over from the previous element.
                            FaceLoadValue = new double[values.Length];
                            FileLX.LXFunction.GetCoordinateSurfaceNodes(elem_number, mesh, out List<double> Xi, out List<double> Yi, out List<double> Zi);
                            // Centroid as the plain mean of the node coordinates.
                            double[] teziste_grafika = new double[3] { Functions.Sum(Xi) / Xi.Count, Functions.Sum(Yi) / Yi.Count, Functions.Sum(Zi) / Zi.Count };
                            if (varying_load is VaryingLoad_along_perimeter)
                            {

                            }
                            else if (varying_load is VaryingLoad_in_direction)
                            {
                                VaryingLoad_in_direction var_load_dir = (VaryingLoad_in_direction)varying_load;
                                // Defaults to the z position when the direction is none of x, y or
                                // z.
                                int direction_position = 2;
                                switch (var_load_dir.direction)
                                {
                                    case direction.x:
                                        direction_position = 0;
                                        break;
                                    case direction.y:
                                        direction_position = 1;
                                        break;
                                    case direction.z:
                                        direction_position = 2;
                                        break;
                                }
                                if (var_load_dir.rotation != null)
                                {
                                    // With a rotation given, the centroid is moved into that
                                    // rotation's coordinates before the table is looked up.
                                    teziste_grafika = LXFunction.transformation_coordinate(var_load_dir.rotation.coordinate_origin, var_load_dir.rotation.AssignRotationMatrixArray(false), teziste_grafika);
                                }
                                // coordinate_dis is read as descending: its first entry must be
                                // greater than the centroid and its last smaller. Because the
                                // first entry is strictly greater, the scan below cannot hit k =
                                // 0, so k − 1 is always valid.
                                if (var_load_dir.coordinate_dis.First() > teziste_grafika[direction_position] && var_load_dir.coordinate_dis.Last() < teziste_grafika[direction_position])
                                {
                                    lc_pro_prvek = true;
                                    // Finds the first table point below the centroid and
                                    // interpolates linearly from the point before it. An exact
                                    // match takes coef[k] directly. Example: coordinate_dis {10,
                                    // 5, 0}, coef {2, 4, 8} and centroid 3 give 4 +
                                    // (8−4)/(0−5)·(3−5) = 5.6.
                                    for (int n = var_load_dir.coordinate_dis.Length, k = 0; k < n; k++)
                                    {
                                        if (var_load_dir.coordinate_dis[k] < teziste_grafika[direction_position])
                                        {
                                            FaceLoadValue[pozice] = var_load_dir.coef[k - 1] + ((var_load_dir.coef[k] - var_load_dir.coef[k - 1]) / (var_load_dir.coordinate_dis[k] - var_load_dir.coordinate_dis[k - 1])) * (teziste_grafika[direction_position] - var_load_dir.coordinate_dis[k - 1]);
                                            k = n;
                                        }
                                        else if (var_load_dir.coordinate_dis[k] == teziste_grafika[direction_position])
                                        {
                                            FaceLoadValue[pozice] = var_load_dir.coef[k];
                                            k = n;
                                        }
                                    }
                                }
                            }
                            // Scaling, rotation with AssignRotationMatrixArray(false) and routing
                            // follow the same scheme as FillSurfaceLoadVar.
                            if (lc_pro_prvek)
                            {
                                if (lc_factor != 1) FaceLoadValue = FileLX.LXFunction.ValueMultiplicationVector(lc_factor, FaceLoadValue);

                                int[] size = FileLX.SurfaceLoad.GetSizeForceAndDeformationArray(model_type, projection);
                                if (rotation != null) FaceLoadValue = Functions.MatrixXVector(rotation.AssignRotationMatrixArray(false), FaceLoadValue);
                                switch (loadType)
                                {
                                    case LoadType.Force:
                                    case LoadType.OwnLoad:
                                        AddLoad(elem_number, size, FaceLoadValue, null, surface_load_local);
                                        break;
                                    case LoadType.Deformation:
                                    case LoadType.Temperature:
                                        AddLoad(elem_number, size, null, FaceLoadValue, surface_load_local);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            /// <summary>
            /// Writes the dictionary as range records: neighbouring element numbers with equal
            /// force and deformation share one record. header_array receives the stream position
            /// where the records start and how many were written. size must hold at least the force
            /// and deformation counts, and every entry must have at least that many values.
            /// </summary>
            public static void WriteSurfaceLoad(BinaryWriter br, int[] size, ref int[] header_array, int header_pozition_adress, int header_pozition_number, SortedDictionary<int, SurfaceLoadBase> load)
            {
                long start_pozition = br.BaseStream.Position;
                int number_load = 0;

                // Record layout: int start, int end, size[0] force floats, size[1] deformation
                // floats. The constructor reading a byte array at an index with force and
                // deformation sizes expects this layout.
                void write(int start_elem, int end_elem, double[] values_force, double[] values_deformation)
                {
                    br.Write(start_elem);
                    br.Write(end_elem);
                    for (int i = 0; i < size[0]; i++)
                    {
                        br.Write((float)values_force[i]);
                    }
                    for (int i = 0; i < size[1]; i++)
                    {
                        br.Write((float)values_deformation[i]);
                    }
                    number_load++;
                }

                // A null or empty dictionary writes nothing and leaves both header slots
                // untouched.
                if (load != null)
                {
                    if (load.Count > 0)
                    {
                        int start_elem = load.Keys.First();
                        int end_elem = 0;

                        List<int> keys_list = load.Keys.ToList();
                        int count = keys_list.Count;
                        // Keys are ascending. A record takes the values of its end element, which
                        // match the rest of its run within the comparedouble tolerance. Example:
                        // keys 1, 2, 3, 5 with values a, a, b, b give [1..2] a, [3..3] b and
                        // [5..5] b, because the gap splits the last pair.
                        for (int i = 1; i < count; i++)
                        {
                            int index_former = keys_list[i - 1];
                            int index = keys_list[i];
                            bool how_return = false;
                            if (FileLX.SurfaceLoad.SurfaceLoadBase.comparedouble(load[index_former].values_force, load[index].values_force) && FileLX.SurfaceLoad.SurfaceLoadBase.comparedouble(load[index_former].values_deformation, load[index].values_deformation)) how_return = true;
                            // A change of values or a gap in numbering closes the run at the
                            // previous key and starts a new one at the current key.
                            if (how_return == false || index - index_former > 1)
                            {
                                end_elem = keys_list[i - 1];
                                write(start_elem, end_elem, load[end_elem].values_force, load[end_elem].values_deformation);
                                start_elem = keys_list[i];
                            }
                            else if (count - 1 == i && how_return == true)
                            {
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_force, load[end_elem].values_deformation);
                                start_elem = keys_list[i];
                            }
                            // Last key differing from its neighbour: the block above closed the
                            // earlier run, so the last key is written alone.
                            if (count - 1 == i && how_return == false)
                            {
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_force, load[end_elem].values_deformation);
                                start_elem = keys_list[i];
                            }
                            else if (count - 1 == i && how_return == true && index - index_former > 1)
                            {
                                start_elem = keys_list[i];
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_force, load[end_elem].values_deformation);
                            }


                        }
                        // With one key the loop does not run, so a single record [k..k] is
                        // written.
                        if (count == 1)
                        {
                            end_elem = keys_list[0];
                            write(start_elem, end_elem, load[end_elem].values_force, load[end_elem].values_deformation);
                        }
                        // checked throws OverflowException if the start position exceeds
                        // int.MaxValue, so no wrapped offset is stored.
                        header_array[header_pozition_adress] = checked((int)start_pozition);
                        header_array[header_pozition_number] = number_load;
                    }
                }
            }
            /// <summary>
            /// Same run merging as WriteSurfaceLoad for nonlinear records. size must hold three
            /// counts: info, force and reserve.
            /// </summary>
            public static void WriteSurfaceNonlinearLoad(BinaryWriter br, int[] size, ref int[] header_array, int header_pozition_adress, int header_pozition_number, SortedDictionary<int, SurfaceLoadBase> load)
            {
                long start_pozition = br.BaseStream.Position;
                int number_load = 0;

                // Record layout: int start, int end, size[0] shorts, size[1] floats, size[2]
                // bytes. The constructor reading a byte array at an index with info, force and
                // reserve sizes expects this layout.
                void write(int start_elem, int end_elem, short[] values_info, double[] values_force, byte[] values_reserve)
                {
                    br.Write(start_elem);
                    br.Write(end_elem);
                    for (int i = 0; i < size[0]; i++)
                    {
                        br.Write(values_info[i]);
                    }
                    for (int i = 0; i < size[1]; i++)
                    {
                        br.Write((float)values_force[i]);
                    }
                    for (int i = 0; i < size[2]; i++)
                    {
                        br.Write(values_reserve[i]);
                    }
                    number_load++;
                }

                if (load != null)
                {
                    if (load.Count > 0)
                    {
                        int start_elem = load.Keys.First();
                        int end_elem = 0;

                        List<int> keys_list = load.Keys.ToList();
                        int count = keys_list.Count;
                        for (int i = 1; i < count; i++)
                        {
                            int index_former = keys_list[i - 1];
                            int index = keys_list[i];
                            bool how_return = false;
                            // Runs merge when force and info match. Reserve bytes are not
                            // compared, and a record carries the reserve of its end element.
                            if (FileLX.SurfaceLoad.SurfaceLoadBase.comparedouble(load[index_former].values_force, load[index].values_force) 
                                && FileLX.SurfaceLoad.SurfaceLoadBase.compareShort(load[index_former].values_info, load[index].values_info)) how_return = true;
                            if (how_return == false || index - index_former > 1)
                            {
                                end_elem = keys_list[i - 1];
                                write(start_elem, end_elem, load[end_elem].values_info, load[end_elem].values_force, load[end_elem].values_reserve);
                                start_elem = keys_list[i];
                            }
                            else if (count - 1 == i && how_return == true)
                            {
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_info, load[end_elem].values_force, load[end_elem].values_reserve);
                                start_elem = keys_list[i];
                            }
                            if (count - 1 == i && how_return == false)
                            {
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_info, load[end_elem].values_force, load[end_elem].values_reserve);
                                start_elem = keys_list[i];
                            }
                            else if (count - 1 == i && how_return == true && index - index_former > 1)
                            {
                                start_elem = keys_list[i];
                                end_elem = keys_list[i];
                                write(start_elem, end_elem, load[end_elem].values_info, load[end_elem].values_force, load[end_elem].values_reserve);
                            }


                        }
                        if (count == 1)
                        {
                            end_elem = keys_list[0];
                            write(start_elem, end_elem, load[end_elem].values_info, load[end_elem].values_force, load[end_elem].values_reserve);
                        }
                        header_array[header_pozition_adress] = checked((int)start_pozition);
                        header_array[header_pozition_number] = number_load;
                    }
                }
            }
            /// <summary>
            /// Returns {force count, deformation count} for a model type. A non-null projection
            /// selects the global sizes, otherwise the local ones are used. Types not listed give
            /// {0, 0}.
            /// </summary>
            public static int[] GetSizeForceAndDeformationArray(model_type model_type, projection? projection = null)
            {
                int[] ret_array = new int[2];
                coordinete_system coordinete_system = coordinete_system.Local;
                if (projection != null) coordinete_system = coordinete_system.Global;
                switch (coordinete_system)
                {
                    case coordinete_system.Local:
                        switch (model_type)
                        {
                            case model_type.PLATE:
                                ret_array[0] = 1;
                                ret_array[1] = 2;
                                break;
                            case model_type.WALL_XY:
                                ret_array[0] = 2;
                                ret_array[1] = 2;
                                break;
                            case model_type.SHELL:
                            case model_type.WARPING:
                                ret_array[0] = 3;
                                ret_array[1] = 4;
                                break;
                            case model_type.MEMBRANE:
                                ret_array[0] = 3;
                                ret_array[1] = 2;
                                break;
                            default:
                                break;
                        }
                        break;
                    case coordinete_system.Global:
                        switch (model_type)
                        {
                            // PLATE with a projection stays {0, 0}, so AddLoad creates empty
                            // arrays for it.
                            case model_type.PLATE:
                                break;
                            case model_type.WALL_XY:
                            case model_type.SHELL:
                            case model_type.WARPING:
                            case model_type.MEMBRANE:
                                // Global loads keep three force components and no deformation.
                                ret_array[0] = 3;
                                break;
                        }
                        break;
                    default:
                        break;
                }

                return ret_array;
            }
        }
        public partial class FreeLoad
        {
            /// <summary>
            /// Where a point load lies on a 2D element: inside it, on one of its nodes, on one of
            /// its edges, or outside it (PozitionOnSurface, TryRozloz).
            /// </summary>
            public enum pozition_force
            {
                Element,
                Node,
                Line,
                OutSide,
            }

            /// <summary>
            /// Maps a plane definition to an index rovina: 1 for xy, 2 for yz and 3 for xz. The
            /// direction along the plane's normal is turned off. A Plane_definable_with_limit is
            /// handled as xy after rotation and also returns its rotation matrix and origin. Any
            /// other plane gives rovina 1 with all three directions on and no rotation.
            /// </summary>
            public static void GetPlane(Plane plane, direction? dir, out int rovina, out bool dir_x, out bool dir_y, out bool dir_z, out double[] plane_rotation, out double[] local_coordinate_zero, out bool load_projection_global)
            {

                dir_x = true;
                dir_y = true;
                dir_z = true;

                plane_rotation = null;
                local_coordinate_zero = new double[3];
                load_projection_global = false;

                if (plane is Plane_xy)  // v projekci nejsou prvky v rovine rovinou nadefinovana, protoze se stejne vypocitavany pouze v case, kdy jsou na prvku
                {
                    rovina = 1;
                    dir_z = false;
                }
                else if (plane is Plane_yz)
                {
                    rovina = 2;
                    dir_x = false;
                }
                else if (plane is Plane_xz)
                {
                    rovina = 3;
                    dir_y = false;
                }
                else if (plane is Plane_definable_with_limit plane_def_limit) // rotace roviny, aby byla rovina rovnobezna s xy
                {
                    rovina = 1;
                    dir_z = false;

                    // Only a plane whose load_on is Projection sets load_projection_global.
                    if (plane_def_limit.load_on == projection.Projection) load_projection_global = true;

                    plane_rotation = plane_def_limit.rotation.AssignRotationMatrixArray();
                    local_coordinate_zero = plane_def_limit.rotation.coordinate_origin;
                }
                else
                {
                    rovina = 1;
                }
            }
            /// <summary>
            /// Moves each point into the coordinates of a Plane_definable_with_limit. For any other
            /// plane the returned list is empty and not the input.
            /// </summary>
            public static List<double[]> PlaneCoordinate(Plane plane, List<double[]> coordinate_element)
            {
                List<double[]> coordinate_element_change = new List<double[]>();
                if (plane is Plane_definable_with_limit plane_def_limit)
                {
                    double[] plane_rotation;
                    plane_rotation = plane_def_limit.rotation.AssignRotationMatrixArray();
                    for (int i = 0; i < coordinate_element.Count(); i++)
                    {
                        coordinate_element_change.Add(LXFunction.transformation_coordinate(plane_def_limit.rotation.coordinate_origin, plane_rotation, coordinate_element[i]));
                    }
                }
                return coordinate_element_change;
            }
            /// <summary>
            /// Takes one force component chosen by dir and scales one group of three matrix entries
            /// by it. Entries 0–2 go with x, 3–5 with y and 6–8 with z, and the phi directions
            /// share those cases. Example: dir y, force {0, 10, 0} and entries 3–5 {0, 0.6, 0.8}
            /// give {0, 6, 8}. With a null or other dir the result is {0, 0, 0}.
            /// </summary>
            public static double[] PlaneRotation(direction? dir, double[] force, double[] rotation)
            {
                double[] force_rot = new double[3];

                if (dir != null)
                {
                    switch (dir)
                    {
                        case direction.x:
                        case direction.phi_x:
                            force_rot[0] = force[0] * rotation[0];
                            force_rot[1] = force[0] * rotation[1];
                            force_rot[2] = force[0] * rotation[2];
                            break;
                        case direction.y:
                        case direction.phi_y:
                            force_rot[0] = force[1] * rotation[3];
                            force_rot[1] = force[1] * rotation[4];
                            force_rot[2] = force[1] * rotation[5];
                            break;
                        case direction.z:
                        case direction.phi_z:
                            force_rot[0] = force[2] * rotation[6];
                            force_rot[1] = force[2] * rotation[7];
                            force_rot[2] = force[2] * rotation[8];
                            break;
                    }
                }
                return force_rot;
            }
            /// <summary>
            /// Decides whether a loaded element's centroid passes the limit of a
            /// Plane_definable_with_limit. Any other plane, or one without a limit, returns true.
            /// </summary>
            public static bool LoadInIntervalPlaneDefinable(Plane plane, ref List<double[]> coordinate_element, double[] plane_rotation)
            {
                bool slozka_zatizeni = true;
                if (plane is Plane_definable_with_limit plane_def_limit)
                {
                    for (int i = 0; i < coordinate_element.Count; i++)
                    {
                        // The points are replaced in the caller's list, so after the call
                        // coordinate_element holds the transformed coordinates.
                        coordinate_element[i] = LXFunction.transformation_coordinate(plane_def_limit.rotation.coordinate_origin, plane_rotation, coordinate_element[i]);
                    }
                    double[] teziste = Functions.teziste(coordinate_element); // teziste elementu ktery je zatizen
                    if (plane_def_limit.limit != null)
                    {
                        // A centroid with z = 0 passes both sign limits. Interval_in_z keeps
                        // centroids with interval[0] ≤ z ≤ interval[1], bounds included.
                        switch (plane_def_limit.limit)
                        {
                            case limit_force.Axis_z_negativ:
                                if (teziste[2] > 0) slozka_zatizeni = false;
                                break;
                            case limit_force.Axis_z_positive:
                                if (teziste[2] < 0) slozka_zatizeni = false;
                                break;
                            case limit_force.Interval_in_z:
                                if (plane_def_limit.interval[0] > teziste[2] || plane_def_limit.interval[1] < teziste[2]) slozka_zatizeni = false;
                                break;
                        }
                    }
                }
                return slozka_zatizeni;
            }
        }
    }
}
