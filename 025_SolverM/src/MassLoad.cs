/*
 * Turns loads on members, surfaces and solids into mass values keyed by finite-element id, and
 * moves those mass tables to and from a binary stream. The Fill methods look up each entity's
 * element range in the mesh macro maps and build a three-component load vector for each element.
 * They may rotate the vector or rescale it by a projected length or area, then reduce it to a
 * scalar with MassLocalConvertion and add it through AddValue into a SortedDictionary the caller
 * owns and passes in. FillMassUni can also send directional mass to a per-component table or to
 * end nodes. CombinateMassLoad merges scaled tables, WriteMass packs a table into runs of
 * consecutive equal-valued elements, and ReadMassLoad expands those runs back.
 */
using SolverMi;
using System;
using System.Collections.Generic;
using static SolverM.FileLX.LXFunction;
using static SolverM.VelkaData.Sections;

using static SolverM.VelkaData;
using SolverMc;
using System.Linq;
using System.IO;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class MassLoad
        {
            /// <summary>
            /// Pairs an element id range with one mass value, and holds the static helpers that
            /// fill, combine, read and write the mass tables.
            /// </summary>
            public class LoadMassBase
            {
                public int elem_start_id { get; private set; }
                public int elem_end_id { get; private set; }
                public double value { get; private set; }

                public LoadMassBase(int elem_start_id, int elem_end_id, double value)
                {
                    this.elem_start_id = elem_start_id;
                    this.elem_end_id = elem_end_id;
                    this.value = value;
                }

                /// <summary>
                /// Adds value into the table entry for elem_id, creating the entry on first use, so
                /// repeated loads on the same element sum rather than overwrite.
                /// </summary>
                public static void AddValue(int elem_id, double value, SortedDictionary<int, double> load)
                {
                    // A zero value creates no entry, so a table only holds elements that got
                    // non-zero mass, and WriteMass emits no records for untouched elements.
                    if (value != 0.0)
                    {
                        if (load.ContainsKey(elem_id))
                        {
                            load[elem_id] += value;
                        }
                        else
                        {
                            load.Add(elem_id, value);
                        }
                    }
                }

                /// <summary>
                /// Keeps the components of a global load vector {x, y, z} that the conversion mode
                /// counts as mass and returns them as a vector; None and unknown modes return all
                /// zeros.
                /// </summary>
                public static double[] MassLocalConvertion(double[] values, VelkaData.load_mass_conversion mass_conversion, bool global_axis_down)
                {
                    double[] result = new double[] { 0.0, 0.0, 0.0 };
                    switch (mass_conversion)
                    {
                        case VelkaData.load_mass_conversion.AllLoadsToMass:
                            // The input array itself is returned here, not a copy, so the caller
                            // and the result share storage.
                            result = values;
                            break;
                        case VelkaData.load_mass_conversion.ZComponentsOfLoadsToMass:
                            result[2] = values[2];
                            break;
                        case VelkaData.load_mass_conversion.LoadsInDirectionOfGravityToMass:
                            // Keeps Z only when it points the way gravity acts: for Z = -4 with
                            // global_axis_down false the component is kept, while with
                            // global_axis_down true it is dropped and the result stays zero.
                            if (global_axis_down && values[2] > 0 ||
                                !global_axis_down && values[2] < 0)
                            {
                                result[2] = values[2];
                            }
                            break;
                        case VelkaData.load_mass_conversion.None:
                            break;
                        default:
                            break;
                    }
                    values = SolverMc.Functions.Mathematical.AbsArray(values);
                    return result;
                }

                /// <summary>
                /// Same component selection as the vector overload, but returns one scalar: the
                /// absolute components are combined as a Euclidean length when sum_vector is true,
                /// or as a plain sum otherwise.
                /// </summary>
                public static double MassLocalConvertion(double[] values, VelkaData.load_mass_conversion mass_conversion, bool global_axis_down, bool sum_vector = true)
                {
                    double result = 0.0;
                    double[] result_array = new double[] { 0.0, 0.0, 0.0 };
                    switch (mass_conversion)
                    {
                        case VelkaData.load_mass_conversion.AllLoadsToMass:
                            result_array = values;
                            break;
                        case VelkaData.load_mass_conversion.ZComponentsOfLoadsToMass:
                            result_array[2] = values[2];
                            break;
                        case VelkaData.load_mass_conversion.LoadsInDirectionOfGravityToMass:
                            if (global_axis_down && values[2] > 0 ||
                                !global_axis_down && values[2] < 0)
                            {
                                result_array[2] = values[2];
                            }
                            break;
                        case VelkaData.load_mass_conversion.None:
                            break;
                        default:
                            break;
                    }
                    // Absolute values are taken before combining, so the mass is never negative
                    // whatever the load's sign.
                    result_array = SolverMc.Functions.Mathematical.AbsArray(result_array);
                    // Example for {3, 0, -4} with AllLoadsToMass: sum_vector true gives sqrt(9 +
                    // 16) = 5, false gives 3 + 0 + 4 = 7; ZComponentsOfLoadsToMass gives 4 either
                    // way.
                    if (sum_vector)
                    {
                        for (int i = 0; i < result_array.Length; i++)
                        {
                            result += Math.Pow(result_array[i], 2);
                        }
                        result = Math.Sqrt(result);
                    }
                    else
                    {
                        result = result_array.Sum();
                    }

                    return result;
                }

                /// <summary>
                /// Gives the scalar mass from MassLocalConvertion as the same value in all three
                /// directions, e.g. 5 becomes {5, 5, 5}.
                /// </summary>
                public static double[] MassLocalConvertionAllDirection(double[] values, VelkaData.load_mass_conversion mass_conversion, bool global_axis_down, bool sum_vector = true)
                {
                    double v = MassLocalConvertion(values, mass_conversion, global_axis_down, sum_vector);
                    return new double[] { v, v, v };
                }



                /// <summary>
                /// Adds uniform member load valueI, acting in direction dir, as mass on the 1D
                /// elements of each listed member. The load is taken in the element's local axes
                /// when projection is null, as given when it is Element, or scaled by projected
                /// length when it is Projection.
                /// </summary>
                public static void FillMassUniformMember(double valueI, direction? dir,
                                                        projection? projection,
                                                        VelkaData.Rotation rotation,
                                                        FileTR fileTR,
                                                        Mesh mesh,
                                                        List<Member> member,
                                                        SortedDictionary<int, double> load,
                                                        load_mass_conversion mass_conversion,
                                                        bool global_axis_down)
                {
                    if (member != null)
                    {
                        VelkaData.Mesh.Mto.Macro1d macro;
                        for (int im1 = 0; im1 < member.Count; im1++)
                        {
                            // The member id selects its macro, which gives the contiguous 1D
                            // element range firstElem..lastElem.
                            mesh.mto.macro1d.TryGetValue(member[im1].id, out macro);
                            double factor_lenght = 1;
                            int first_start = 0;
                            int first_end = 0;
                            // An end that has a 0D element attached has its first or last element
                            // left out of the loop below.
                            if (macro.first0dElem != 0)
                            {
                                first_start = 1;
                            }
                            if (macro.last0dElem != 0)
                            {
                                first_end = 1;
                            }

                            // Example: firstElem 10 and lastElem 14, with 0D elements at both
                            // ends, give j = 1..3, so elements 11, 12 and 13 get mass.
                            for (int j = first_start; j < (macro.lastElem + 1 - macro.firstElem - first_end); j++)
                            {
                                int elem_id = macro.firstElem + j;
                                double value = valueI;
                                double[] final_values = new double[3];
                                double[] trans_values = new double[3];

                                // The uniform value goes into the single component that dir maps
                                // to; the other two stay zero.
                                final_values[DirectionPozition(dir)] = value;

                                if (projection != null)
                                {
                                    switch (projection.Value)
                                    {
                                        case VelkaData.projection.Element:
                                            trans_values = final_values;
                                            break;
                                        case VelkaData.projection.Projection:
                                            bool x_dir = true;
                                            bool y_dir = true;
                                            bool z_dir = true;
                                            // Full element length, used as the denominator of the
                                            // projection factor.
                                            double proj_lenght = mesh.GetElem1dLenght(elem_id);
                                            double lenght = 0;

                                            // Sets which global axes count toward the projected
                                            // length, as chosen by dir.
                                            GetDirectionForce(dir, out x_dir, out y_dir, out z_dir);

                                            if (rotation != null)
                                            {
                                                // With a rotation, both end nodes are moved into the
                                                // rotated coordinate system before lengths are
                                                // measured there.
                                                double[] p1 = transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(mesh.elem1d.beam[elem_id - 1, 0]));
                                                double[] p2 = transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(mesh.elem1d.beam[elem_id - 1, 1]));


                                                lenght = VelkaData.Mesh.CalcDistanceTwoPoints(p1, p2, x_dir, y_dir, z_dir);

                                                proj_lenght = VelkaData.Mesh.CalcDistanceTwoPoints(p1, p2, true, true, true);

                                                // Factor is projected length over full length: an
                                                // element of length 5 whose projection onto the
                                                // selected axes is 3 gets factor 0.6.
                                                factor_lenght = lenght / proj_lenght;
                                                // The load vector is also rotated, so the mass
                                                // conversion works on components in the rotated
                                                // system.
                                                trans_values = SolverMc.Functions.MatrixTransXVector(rotation.AssignRotationMatrixArray(false), final_values);
                                                // This break leaves the switch, so the non-rotated
                                                // length computation below does not run and the
                                                // factor from the rotated points is the one used.
                                                break;
                                            }
                                            else
                                            {
                                                trans_values = final_values;
                                            }

                                            // Without rotation the projected length comes straight
                                            // from the mesh, measured over the axes chosen by
                                            // GetDirectionForce.
                                            lenght = mesh.GetElem1dLenghtXYZ(elem_id, x_dir, y_dir, z_dir);

                                            factor_lenght = lenght / proj_lenght;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // With no projection the global vector is transformed by the
                                    // element's transformation matrix, taken without eccentricity,
                                    // before the mass is extracted.
                                    trans_values = SolverMc.Functions.MatrixTransXVector(fileTR.GetTrMatrixOf1dElementWithoutEcc(elem_id), final_values);
                                }
                                // Reduces the vector to one mass value as its Euclidean length,
                                // then scales it by the projection factor when it is added.
                                value = MassLocalConvertion(trans_values, mass_conversion, global_axis_down, true);
                                AddValue(elem_id, value * factor_lenght, load);

                            }
                        }
                    }
                }



                /// <summary>
                /// Adds uniform surface load valueI in direction dir as mass on every 2D element of
                /// each listed surface. It follows the same projection rules as
                /// FillMassUniformMember but uses element areas instead of lengths, and it does not
                /// skip any element.
                /// </summary>
                public static void FillMassUniformSurface(double valueI, direction? dir,
                                                        projection? projection,
                                                        FilPXDS filPXDS,
                                                        FileTR fileTR,
                                                        Mesh mesh,
                                                        List<Surface> surface,
                                                        SortedDictionary<int, double> load,
                                                        load_mass_conversion mass_conversion,
                                                        bool global_axis_down)
                {
                    for (int i = 0; i < surface.Count; i++)
                    {
                        VelkaData.Mesh.Mto.Macro2d macro;
                        mesh.mto.macro2d.TryGetValue(surface[i].id, out macro);
                        // All elements firstElem..lastElem of the surface's 2D macro are visited.
                        for (int j = 0; j < (macro.lastElem - macro.firstElem + 1); j++)
                        {
                            int elem_id = macro.firstElem + j;
                            double value = 0;
                            int pozition = elem_id;
                            double[] final_values = new double[3];

                            if (projection != null)
                            {
                                // Inside this branch, projection values other than Element or
                                // Projection leave value at 0, so such elements add no mass.
                                if (projection != null)
                                {
                                    switch (projection.Value)
                                    {
                                        case VelkaData.projection.Element:
                                            value = valueI;
                                            break;
                                        case VelkaData.projection.Projection:
                                            double area = 0;
                                            double area_new = 0;

                                            bool x_dir = true;
                                            bool y_dir = true;
                                            bool z_dir = true;

                                            // The first area call uses all three axes and gives
                                            // the element's full area; the direction flags are
                                            // only narrowed afterwards for the second call.
                                            LXFunction.TryGetAreaSurface(pozition, null, mesh, out area, x_dir, y_dir, z_dir);
                                            GetDirectionForce(dir, out x_dir, out y_dir, out z_dir);
                                            LXFunction.TryGetAreaSurface(pozition, null, mesh, out area_new, x_dir, y_dir, z_dir);

                                            // Example: full area 2.0 and projected area 1.2 give
                                            // valueI * 0.6.
                                            value = valueI * area_new / area;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Projected or element values are placed in global direction dir
                                // without any transformation.
                                final_values[DirectionPozition(dir)] = value;
                            }
                            else
                            {
                                double[] used_values = new double[3];

                                // With no projection the load vector is transformed by the 2D
                                // element's transformation matrix.
                                double[] trans_matrix = fileTR.GetTrMatrixOf2dElement(pozition);
                                used_values[DirectionPozition(dir)] = valueI;
                                final_values = SolverMc.Functions.MatrixTransXVector(trans_matrix, used_values);
                            }
                            // The vector is reduced to a scalar by Euclidean length and added to
                            // the element's total.
                            value = MassLocalConvertion(final_values, mass_conversion, global_axis_down, true);
                            AddValue(elem_id, value, load);
                        }
                    }
                }

                /// <summary>
                /// Spreads a uniform mass value over the elements of members, surfaces and solids.
                /// With dir_eff all or mass_one_dir false it adds a scalar per element to load;
                /// otherwise it stores mass for one axis, on members in nodal_load_mass and on
                /// surfaces and solids in load_component.
                /// </summary>
                public static void FillMassUni(double value, direction dir_eff,
                                                bool mass_one_dir,
                                                projection? proj,
                                                direction? dir_proj,
                                                Mesh mesh,
                                                FileTR fileTR,
                                                List<Member> member,
                                                List<Surface> surface,
                                                List<Solid> solid,
                                                SortedDictionary<int, double> load,
                                                SortedDictionary<(int item, int K), LoadMassCompoment> load_component,
                                                SortedDictionary<Tuple<int, int>, double> nodal_load_mass = null)
                {
                    // Only the magnitude is used, so a negative input gives the same mass as a
                    // positive one.
                    value = Math.Abs(value);
                    if (member != null)
                    {
                        VelkaData.Mesh.Mto.Macro1d macro;
                        double[] final_values;

                        for (int im1 = 0; im1 < member.Count; im1++)
                        {
                            mesh.mto.macro1d.TryGetValue(member[im1].id, out macro);
                            for (int j = macro.firstElem; j < (macro.lastElem + 1); j++)
                            {
                                bool positive = true;
                                // Unlike FillMassUniformMember this loop runs over absolute
                                // element ids; end elements attached to a 0D element are skipped
                                // through the positive flag.
                                if (j == macro.firstElem && macro.first0dElem != 0)
                                {
                                    positive = false;
                                }
                                if (j == macro.lastElem && macro.last0dElem != 0)
                                {
                                    positive = false;
                                }
                                if (positive)
                                {

                                    // The scalar path: each member element gets the full value
                                    // once, whatever its length.
                                    if (dir_eff == direction.all || !mass_one_dir)
                                    {
                                        AddValue(j, value, load);
                                    }
                                    else if (mass_one_dir)
                                    {
                                        // pripocist pouze na osu prutu
                                        if (dir_eff == direction.x ||
                                            dir_eff == direction.y ||
                                            dir_eff == direction.z)
                                        {
                                            int pos = j;
                                            // The beam table is indexed from zero, hence elem_id -
                                            // 1, and columns 0 and 1 hold the element's two end
                                            // nodes.
                                            int node_1 = mesh.elem1d.beam[pos - 1, 0];
                                            int node_2 = mesh.elem1d.beam[pos - 1, 1];
                                            double lenght = mesh.CalcDistance(node_1, node_2);
                                            final_values = new double[] { 0.0, 0.0, 0.0 };
                                            // Half of value * length goes to each end node; e.g.
                                            // value 4, length 3, direction y gives {0, 6, 0}, so
                                            // each node gets 6 on the y component.
                                            final_values[DirectionPozition(dir_eff)] = value * lenght / 2.0;
                                            for (int k = 0; k < 3; k++)
                                            {
                                                // Component index k is stored as k + 1, so nodal DOF
                                                // numbers run 1..3 for x, y, z.
                                                FileLX.NodalLoad.NodalLoadBase.AddValue(node_1, k+1, Math.Abs(final_values[k]), nodal_load_mass);
                                                FileLX.NodalLoad.NodalLoadBase.AddValue(node_2, k + 1, Math.Abs(final_values[k]), nodal_load_mass);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (surface != null)
                    {
                        VelkaData.Mesh.Mto.Macro2d macro;
                        for (int i = 0; i < surface.Count; i++)
                        {
                            mesh.mto.macro2d.TryGetValue(surface[i].id, out macro);
                            for (int j = macro.firstElem; j < (macro.lastElem + 1); j++)
                            {
                                // With a projection given, surface mass is built as a
                                // three-component vector in local element axes and stored under
                                // key (element, 0) in load_component.
                                if (proj != null)
                                {
                                    double[] final_values = new double[3];
                                    double factor_value = 1;


                                    if (proj != null)
                                    {
                                        switch (proj.Value)
                                        {
                                            // Only Projection changes the factor; Element and
                                            // other values leave factor_value at 1.
                                            case VelkaData.projection.Projection:
                                                double area = 0;
                                                double area_new = 0;

                                                bool x_dir = true;
                                                bool y_dir = true;
                                                bool z_dir = true;

                                                LXFunction.TryGetAreaSurface(j, null, mesh, out area, x_dir, y_dir, z_dir);
                                                GetDirectionForce(dir_proj, out x_dir, out y_dir, out z_dir);
                                                LXFunction.TryGetAreaSurface(j, null, mesh, out area_new, x_dir, y_dir, z_dir);

                                                // Ratio of area projected onto the axes chosen by
                                                // dir_proj to full area, e.g. 1.2 / 2.0 = 0.6.
                                                factor_value = area_new / area;

                                                break;
                                            default:
                                                break;
                                        }
                                    }

                                    // Mass acting in all directions fills all three components
                                    // with the same scaled value.
                                    if (dir_eff == direction.all || !mass_one_dir)
                                    {
                                        final_values[0] = value * factor_value;
                                        final_values[1] = value * factor_value;
                                        final_values[2] = value * factor_value;
                                    }
                                    else if (mass_one_dir)
                                    {
                                        if (dir_eff == direction.x ||
                                            dir_eff == direction.y ||
                                            dir_eff == direction.z)
                                        {

                                            final_values[DirectionPozition(dir_eff)] = value * factor_value;

                                        }
                                    }
                                    double[] result_value_local = new double[3];

                                    // A direction-all vector whose three components are equal is
                                    // stored as is; any other vector is transformed into the
                                    // element's local axes.
                                    if (dir_eff == direction.all && final_values[0] == final_values[1] && final_values[0] == final_values[2])
                                    {
                                        result_value_local = final_values;
                                    }
                                    else
                                    {
                                        result_value_local = SolverMc.Functions.MatrixTransXVector(fileTR.GetTrMatrixOf2dElement(j), final_values);
                                    }
                                    // Adds the vector into the component table under key (j, 0).
                                    LoadMassCompoment.AddValue(j, 0, result_value_local, load_component);
                                }
                                else
                                {
                                    // Without a projection, surfaces act like solids: a scalar
                                    // into load, or one untransformed global component into
                                    // load_component.
                                    if (dir_eff == direction.all || !mass_one_dir)
                                    {
                                        AddValue(j, value, load);
                                    }
                                    else if (mass_one_dir)
                                    {
                                        if (dir_eff == direction.x ||
                                            dir_eff == direction.y ||
                                            dir_eff == direction.z)
                                        {
                                            double[] final_values = new double[3];
                                            final_values[DirectionPozition(dir_eff)] = value;
                                            LoadMassCompoment.AddValue(j, 0, final_values, load_component);
                                        }
                                    }
                                }

                            }
                        }
                    }

                    if (solid != null)
                    {
                        VelkaData.Mesh.Mto.Macro3d macro;
                        for (int i = 0; i < solid.Count; i++)
                        {
                            mesh.mto.macro3d.TryGetValue(solid[i].id, out macro);
                            for (int j = macro.firstElem; j < (macro.lastElem + 1); j++)
                            {
                                // Solids take the scalar path unless mass_one_dir is set with an
                                // axis direction, in which case the value goes into one global
                                // component of load_component.
                                if (dir_eff == direction.all || !mass_one_dir)
                                {
                                    AddValue(j, value, load);
                                }
                                else if (mass_one_dir)
                                {
                                    if (dir_eff == direction.x ||
                                        dir_eff == direction.y ||
                                        dir_eff == direction.z)
                                    {
                                        double[] final_values = new double[3];
                                        final_values[DirectionPozition(dir_eff)] = value;
                                        LoadMassCompoment.AddValue(j, 0, final_values, load_component);
                                    }
                                }

                            }
                        }
                    }

                }


                /// <summary>
                /// Adds mass from a variable surface load whose magnitude changes over space. The
                /// load value is taken at each 2D element's centroid, optionally scaled by
                /// projected area, reduced to a scalar, multiplied by lc_factor and added into
                /// surface_mass.
                /// </summary>
                public static void FillMassSurfaceVar(double[] values_x,
                                                            double[] values_y,
                                                            Rotation rotation,
                                                            double lc_factor,
                                                            int[] nodes,
                                                            double[] axis_node_1,
                                                            double[] axis_node_2,
                                                            direction? dir,
                                                            direction? lin_dir,
                                                            projection? projection,
                                                            LoadDistribution load_distribution,
                                                            FilPXDS filPXDS,
                                                            FileTR fileTR,
                                                            SortedDictionary<int, double> surface_mass,
                                                            VelkaData.Mesh mesh,
                                                            List<Surface> surface,
                                                            load_mass_conversion? mass_conversion = null,
                                                            bool? global_axis_down = null)
                {
                    int dir_pozition = 0;
                    // Index 0..2 of the global component that dir maps to.
                    dir_pozition = DirectionPozition(dir);

                    double value = 0;

                    double proj_area = 1;
                    double area = 1;
                    double distance = 0;
                    double[] node_coordinate = null;

                    int val_pozition = -1;

                    // Works out the interpolation data once for all elements: base value, gradient
                    // (diference), plane data for three-node loads, and the coordinate index
                    // val_pozition used by the linear case.
                    TryGetLoadValueFromVariableLoad(load_distribution,
                                                    values_x,
                                                    VariableLoadCoordinateNodes(nodes, mesh),
                                                    axis_node_1,
                                                    axis_node_2,
                                                    lin_dir,
                                                    out double input_value,
                                                    out double diference,
                                                    out double[] v_0,
                                                    out double[] axis_start_secs,
                                                    out double[] v_dif,
                                                    out val_pozition);

                    for (int i = 0; i < surface.Count; i++)
                    {
                        VelkaData.Mesh.Mto.Macro2d macro;
                        mesh.mto.macro2d.TryGetValue(surface[i].id, out macro);

                        for (int j = 0; j < (macro.lastElem - macro.firstElem + 1); j++)
                        {
                            LXFunction.GetCoordinateSurfaceNodes(macro.firstElem + j, mesh, out List<double> c1, out List<double> c2, out List<double> c3, false);
                            // The centroid is the plain average of the element's node coordinates
                            // on each axis.
                            node_coordinate = new double[] { c1.Sum() / c1.Count, c2.Sum() / c2.Count, c3.Sum() / c3.Count };

                            int pozition = macro.firstElem + j;

                            if (nodes != null)
                            {
                                if (axis_node_1 == null)
                                {
                                    if (nodes.Length == 3)
                                    {
                                        // With three defining nodes and no axis, the value is
                                        // interpolated on the plane given by those nodes at the
                                        // centroid.
                                        value = SurfaceLoad.SurfaceLoadBase.GetValueForSurfaceLoad3Node(node_coordinate, v_0, axis_start_secs, v_dif);
                                    }
                                    else
                                    {
                                        // Linear case along one axis: the offset is measured from
                                        // the first defining node, e.g. values_x[0] = 2, diference
                                        // 0.5, centroid 4 and node 0 on that axis give 2 + 0.5 * 4
                                        // = 4.
                                        distance = node_coordinate[val_pozition] - mesh.xyz.node[nodes[0] - 1, val_pozition];
                                        value = values_x[0] + (diference * distance);
                                    }
                                }
                                else
                                {
                                    // With an axis given, the value grows with the centroid's
                                    // distance from the line through axis_node_1 and axis_node_2.
                                    value = input_value + (diference * GetDistanceAxisToNode(axis_node_1, axis_node_2, node_coordinate));
                                }
                            }
                            else
                            {
                                // Without defining nodes the load value is zero, so the element
                                // only gets an entry if conversion makes it non-zero, which it
                                // cannot.
                                value = 0;
                            }

                            int elem_id_x = macro.firstElem + j;

                            if (projection != null)
                            {
                                if (projection != null)
                                {
                                    switch (projection.Value)
                                    {
                                        case VelkaData.projection.Projection:
                                            bool x_dir = true;
                                            bool y_dir = true;
                                            bool z_dir = true;

                                            // proj_area is the full area and area the area over
                                            // the axes chosen by dir; both start at 1, so for
                                            // Element projection the ratio below stays 1.
                                            LXFunction.TryGetAreaSurface(elem_id_x, null, mesh, out proj_area, x_dir, y_dir, z_dir);
                                            GetDirectionForce(dir, out x_dir, out y_dir, out z_dir);
                                            LXFunction.TryGetAreaSurface(elem_id_x, null, mesh, out area, x_dir, y_dir, z_dir);
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                if (area != proj_area)
                                {
                                    // Scales by area over proj_area, e.g. value 10 with areas 1.5
                                    // and 2.0 gives 7.5.
                                    value = value * area / proj_area;
                                }
                                double[] final_values = new double[3];
                                final_values[DirectionPozition(dir)] = value;
                                // Both mass_conversion and global_axis_down must be given on these
                                // paths, since reading Value of a null nullable throws
                                // InvalidOperationException.
                                value = MassLocalConvertion(final_values, mass_conversion.Value, global_axis_down.Value, true);
                            }
                            else
                            {
                                double[] final_values = new double[3];
                                final_values[DirectionPozition(dir)] = value;

                                // With no projection the global vector is turned into the
                                // element's local axes before the mass is extracted.
                                value = MassLocalConvertion(SolverMc.Functions.MatrixTransXVector(fileTR.GetTrMatrixOf2dElement(pozition), final_values), mass_conversion.Value, global_axis_down.Value, true);
                            }

                            filPXDS.element_2D.stiffness_type_id.TryGetValue(elem_id_x, out int stiffness_id);

                            // The load-case factor scales the mass only when it is added, after
                            // conversion.
                            AddValue(macro.firstElem + j, value * lc_factor, surface_mass);
                        }
                    }
                }



                /// <summary>
                /// Adds self-weight mass for one surface: for each of its 2D elements the section
                /// weight per area, found from the element's stiffness type and thickness H, is
                /// multiplied by value and added to load.
                /// </summary>
                public static void FillOwnMassSurface(double value, VelkaData.Mesh.Mto mto,
                                                    FilPXDS filPXDS,
                                                    Surface surface,
                                                    SortedDictionary<int, double> load,
                                                    Materials mat,
                                                    Sections sections,
                                                    ElementsSpecialChar ESC)
                {
                    VelkaData.Mesh.Mto.Macro2d macro;
                    mto.macro2d.TryGetValue(surface.id, out macro);
                    for (int i1 = macro.firstElem; i1 < (macro.lastElem + 1); i1++)
                    {
                        int elem = i1;
                        // If the element has no stiffness entry, stiffness_type stays 0 and the
                        // lookup below runs with that id.
                        filPXDS.element_2D.stiffness_type_id.TryGetValue(elem, out int stiffness_type);

                        FilPXDS.Elements_2D.Stiffness stiffness = FilPXDS.Elements_2D.GetStiffnesByValue(filPXDS.element_2D.stiffness, stiffness_type);
                        double wall_weigth = GetSectionWeight(   elem,
                                                                surface.GetSurfaceSectionId(),
                                                                stiffness.H,
                                                                stiffness,
                                                                sections,
                                                                mat,
                                                                ESC,
                                                                true);
                        // value acts as a multiplier on the computed wall weight, e.g. 1.0 for the
                        // plain self-weight.
                        AddValue(i1, value * wall_weigth, load);
                    }
                }

                /// <summary>
                /// Adds factor times each entry of input into result, so several load cases can be
                /// summed into one table; a null or empty input changes nothing.
                /// </summary>
                public static void CombinateMassLoad(double factor, SortedDictionary<int, double> input, SortedDictionary<int, double> result)
                {
                    if (input != null && input.Count > 0)
                    {
                        foreach (var set in input)
                        {
                            AddValue(set.Key, set.Value * factor, result);
                        }
                    }
                }

                /// <summary>
                /// Reads n run records starting at byte offset adress, each 12 bytes: int start
                /// element, int end element, float value. Every element in the inclusive range
                /// start..end gets that value.
                /// </summary>
                public static void ReadMassLoad(byte[] array, int adress, int n, SortedDictionary<int, double> load)
                {
                    int ooo = adress;
                    for (int i = 0; i < n; i++)
                    {
                        int start_elem = BitConverter.ToInt32(array, ooo);
                        ooo += 4;
                        int end_elem = BitConverter.ToInt32(array, ooo);
                        ooo += 4;
                        // The value is stored as a 4-byte float and widened to double here.
                        double value = BitConverter.ToSingle(array, ooo);
                        ooo += 4;
                        for (int j = start_elem; j < end_elem + 1; j++)
                        {
                            // Dictionary.Add throws ArgumentException when an element id is
                            // already in load, so runs must not overlap each other or entries
                            // already present.
                            load.Add(j, value);
                        }
                    }
                }



                /// <summary>
                /// Writes load as run records (int start, int end, float value), joining
                /// consecutive element ids that hold equal values. It stores the stream offset of
                /// the first record and the record count in header_array, and leaves the header
                /// untouched when load is null or empty.
                /// </summary>
                public static void WriteMass(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number, SortedDictionary<int, double> load)
                {
                    // The position is taken before anything is written, so it is the offset of the
                    // first record.
                    long pozice = br.BaseStream.Position;
                    int number_load = 0;
                    void write(int start_elem, int end_elem, double value)
                    {
                        br.Write(start_elem);
                        br.Write(end_elem);
                        // Only the magnitude is written, narrowed to float.
                        br.Write((float)Math.Abs(value));
                        number_load++;
                    };

                    if (load != null && load.Count > 0)
                    {
                        // SortedDictionary keys come back in ascending order, so runs are found by
                        // comparing neighbouring ids.
                        List<int> used = load.Keys.ToList();
                        int keycount = used.Count;

                        int start_elem = used[0];
                        int end_elem = 0;
                        for (int x = 1; x < keycount; x++)
                        {
                            int previous = used[x - 1];
                            int next = used[x];

                            // Values are compared exactly; values that differ by any amount start
                            // a new run.
                            bool same = load[previous] == load[next];


                            // A value change or a gap in ids closes the run ending at the previous
                            // key. Example: keys 1, 2, 3, 7 all with value 5 write (1, 3) when 7
                            // is reached.
                            if (!same || next - previous > 1)
                            {
                                end_elem = used[x - 1];
                                write(start_elem, end_elem, load[end_elem]);
                                // normal write, break
                                start_elem = used[x];
                            }
                            else if (keycount - 1 == x && same)
                            {
                                end_elem = used[x];
                                write(start_elem, end_elem, load[end_elem]);
                                start_elem = used[x];
                            }

                            // On the last key after a value change, that key is written alone as a
                            // single-element run.
                            if (keycount - 1 == x && !same)
                            {
                                end_elem = used[x];
                                write(start_elem, end_elem, load[end_elem]);
                                start_elem = used[x];
                            }
                            else if (keycount - 1 == x && same && next - previous > 1)
                            {
                                start_elem = used[x];
                                end_elem = used[x];
                                write(start_elem, end_elem, load[end_elem]);
                            }
                        }
                        // The loop above does not run for a single key, so its one-element run is
                        // written here.
                        if (keycount == 1)
                        {
                            end_elem = used[0];
                            write(start_elem, end_elem, load[end_elem]);
                        }
                        // A stream position above Int32.MaxValue throws OverflowException here
                        // because of the checked cast.
                        header_array[header_pozition_adress] = checked((Int32)pozice);
                        header_array[header_pozition_number] = number_load;
                    }
                }



            }
            public partial class LoadMassCompoment
            {
                /// <summary>
                /// Element the component mass belongs to; the Fill methods store it under key
                /// (element, 0).
                /// </summary>
                public int elem_id { get; private set; }
                /// <summary>
                /// Integer tags that the constructors only store; the short constructor leaves
                /// K2..K4 at 0.
                /// </summary>
                public int K1 { get; private set; }
                public int K2 { get; private set; }
                public int K3 { get; private set; }
                public int K4 { get; private set; }


                /// <summary>
                /// Three mass components in x, y, z order; the constructors with a value keep a
                /// reference to the caller's array instead of this default.
                /// </summary>
                public double[] value { get; private set; } = new double[3];

                public LoadMassCompoment()
                {
                }

                /// <summary>
                /// Keeps the caller's value array itself, so later changes to that array show
                /// through this object.
                /// </summary>
                public LoadMassCompoment(int elem_id, int K1, int K2, int K3, int K4, double[] value)
                {
                    this.elem_id = elem_id;
                    this.K1 = K1;
                    this.K2 = K2;
                    this.K3 = K3;
                    this.K4 = K4;
                    this.value = value;
                }

                /// <summary>
                /// Sets only elem_id and K1; K2, K3 and K4 stay 0.
                /// </summary>
                public LoadMassCompoment(int elem_id, int K1, double[] value)
                {
                    this.elem_id = elem_id;
                    this.K1 = K1;
                    this.value = value;
                }
            }
        }
    }
}
