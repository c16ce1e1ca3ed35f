/*
 * Converts loads given along members into lumped nodal masses. For each member, the load values
 * are scaled and their positions are turned into absolute distances along the member, using
 * projected lengths when requested. The load is then reduced to a list of point forces.
 * Concentrated input is taken as it is. A variable load is first cut into per-element segments by
 * FillMemberLoadBase, and CalcVariableLoatIntoConcentrateForce then replaces those segments with
 * rectangle and triangle resultants. Each point force is split between the two end nodes of the
 * element it falls on, optionally transformed, passed through MassLocalConvertion, and added as an
 * absolute value into lx.nodal_load_mass for node directions 1 to 3.
 */
namespace SolverM
{
    using SolverM;
    using SolverMc;
    using SolverMi;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using static SolverM.VelkaData;

    public partial class FileLX
    {
        [Serializable]
        public partial class NodalLoad
        {
            public partial class NodalLoadBase
            {
                /// <summary>
                /// Distribution kinds for a member load; the switch in
                /// FillNodalMassFromVariableMemberLoads has branches that build point forces for
                /// concentrate and variable.
                /// </summary>
                public enum line_load_type
                {
                    uniform,
                    variable,
                    concentrate
                }

                /// <summary>
                /// Ivalues are scaled by coeficient. Idistances are absolute distances, or
                /// fractions of member length when distance_type is Percentage. A null proj means
                /// the values are in member axes; otherwise they are global, and Projection
                /// measures length only along the load axes. Results accumulate into
                /// lx.nodal_load_mass; nothing is returned.
                /// </summary>
                public static void FillNodalMassFromVariableMemberLoads(double[] Ivalues, double[] Idistances, double coeficient, VelkaData.direction? direction, bool mass_one_dir, line_load_type load_distribution, VelkaData.distance_type? distance_type, VelkaData.projection? proj, Rotation rotation, FileTR fileTR, Mesh mesh, List<Member> member, load_mass_conversion mass_conversion, bool global_axis_down, Manager.e_system system, FileLX lx)
                {
                    double[] Ivalue = FileLX.LXFunction.ValueMultiplicationVector(coeficient, Ivalues);
                    // Kept apart from Idistances so that, for each member, percentages are
                    // recomputed from the original fractions instead of from values already
                    // converted for an earlier member.
                    double[] Idistance = SolverMc.Functions.CopyArray(Idistances);
                    for (int m = 0; m < member.Count; m++)
                    {
                        List<double> calc_distance = new List<double>();
                        List<double> calc_value = new List<double>();
                        Mesh.Mto.Macro1d macro1d = mesh.mto.GetMacro1d(member[m].id);
                        bool use_x = true;
                        bool use_y = true;
                        bool use_z = true;
                        // Full element lengths of the macro, one entry per element in firstElem to
                        // lastElem order; the variable branch restores these even when a
                        // projection changed lengths.
                        double[] macro1dLenghtsXYZ = mesh.GetMacro1dLenghtsXYZ(member[m].id, use_x, use_y, use_z, true, false, false, null);
                        double[] lengths = macro1dLenghtsXYZ;
                        double member_length = SolverMc.Functions.Sum(lengths);
                        double position = 0.0;
                        // For Projection, only the axes flagged by the load direction are counted,
                        // so the length becomes the member's extent along that axis; any other
                        // projection value keeps all three axes and gives the same lengths as
                        // before.
                        if (proj.HasValue)
                        {
                            if (proj == VelkaData.projection.Projection)
                            {
                                FileLX.LXFunction.GetDirectionForce(direction, out use_x, out use_y, out use_z);
                            }
                            lengths = mesh.GetMacro1dLenghtsXYZ(member[m].id, use_x, use_y, use_z, true, false, false, null);
                            member_length = SolverMc.Functions.Sum(lengths);
                        }
                        if (distance_type.HasValue)
                        {
                            switch (distance_type.GetValueOrDefault())
                            {
                                case VelkaData.distance_type.Percentage:
                                    {
                                        for (int n = 0; n < Idistance.Length; n++)
                                        {
                                            // Example: fraction 0.25 on a member whose summed
                                            // length is 8 gives 2.0; this length is the projected
                                            // one when a projection was requested.
                                            Idistance[n] = Idistances[n] * member_length;
                                        }
                                        break;
                                    }
                            }
                        }
                        int first_offset = 0;
                        int last_offset = 0;
                        // A non-zero first0dElem or last0dElem drops the element at that end from
                        // both the segment collection and the distribution loop, and its length
                        // never enters the running position.
                        if (macro1d.first0dElem != 0)
                        {
                            first_offset = 1;
                        }
                        if (macro1d.last0dElem != 0)
                        {
                            last_offset = 1;
                        }
                        switch (load_distribution)
                        {
                            case line_load_type.concentrate:
                                {
                                    // Point forces are copied unchanged; the distribution loop
                                    // walks this list once, in its given order.
                                    for (int k = 0; k < Idistance.Length; k++)
                                    {
                                        calc_distance.Add(Idistance[k]);
                                        calc_value.Add(Ivalue[k]);
                                    }
                                    break;
                                }
                            case line_load_type.variable:
                                {
                                    // A fresh FileLX receives the member loads created by
                                    // FillMemberLoadBase, so the segments read back from
                                    // lX.member_load come only from this call.
                                    FileLX lX = new FileLX();
                                    List<double> work_distance = new List<double>();
                                    List<double> work_value = new List<double>();
                                    int coordinate_system = -1;
                                    // direction_type multiplies this value into the axis index, so
                                    // the sign of the index passed to FillMemberLoadBase is
                                    // positive without a projection and negative with one.
                                    if (proj == null)
                                    {
                                        coordinate_system = 1;
                                    }
                                    // Gets the coeficient-scaled values and the original
                                    // Idistances, not the converted Idistance, with distance_type
                                    // passed along for its own conversion.
                                    FileLX.MemberLoad.FillMemberLoadBase(null, null, null, null, 0, 3, FileLX.MemberLoad.direction_type(direction, coordinate_system), 3, FileLX.LXFunction.ValueMultiplicationVector(coeficient, Ivalues), Idistances, 1.0, false, false, null, fileTR, null, distance_type, proj, mesh, member, null, null, system, lX, null, null, null, null, false);
                                    List<FileLX.MemberLoad.MemberLoadBase> member_load = lX.member_load;
                                    double elem_start = 0.0;
                                    // Segment fractions refer to real element lengths, so the
                                    // unprojected lengths are restored here; they are also the
                                    // lengths used by the distribution loop after this branch.
                                    lengths = macro1dLenghtsXYZ;
                                    for (int elem_pos = first_offset; elem_pos < (macro1d.lastElem - macro1d.firstElem) + 1 - last_offset; elem_pos++)
                                    {
                                        int e_num = macro1d.firstElem + elem_pos;
                                        for (int load = 0; load < member_load.Count; load++)
                                        {
                                            // distance_1 and distance_2 are fractions of the
                                            // segment's element; adding elem_start makes them
                                            // absolute. Example: an element 2 long starting at 3,
                                            // with fractions 0.5 and 1, gives 4 and 5.
                                            if (member_load[load].element_number == e_num)
                                            {
                                                double start = elem_start + ((member_load[load].distance_1 * lengths[elem_pos]));
                                                double end = elem_start + ((member_load[load].distance_2 * lengths[elem_pos]));
                                                work_distance.Add(start);
                                                work_distance.Add(end);
                                                work_value.Add(member_load[load].value_1);
                                                work_value.Add(member_load[load].value_2);
                                            }
                                            else if (member_load[load].element_number > e_num)
                                            {
                                                // Setting load to Count ends the scan once element
                                                // numbers pass the current element, which relies on
                                                // member_load being ordered by element_number.
                                                load = member_load.Count;
                                            }
                                        }
                                        elem_start += lengths[elem_pos];
                                    }
                                    // Consecutive start/end pairs become point resultants in
                                    // calc_distance and calc_value.
                                    CalcVariableLoatIntoConcentrateForce(work_distance, work_value, out calc_distance, out calc_value);
                                    break;
                                }
                        }
                        int load_index = 0;
                        position = 0.0;
                        // Zero-based component: direction_type with 1 returns 1, 2 or 3 for x, y
                        // or z and their phi forms, and 1 for any other direction, so dir_index is
                        // 0 in that case.
                        int dir_index = Math.Abs(FileLX.MemberLoad.direction_type(direction, 1)) - 1;
                        for (int elem_pos = first_offset; elem_pos < (macro1d.lastElem + 1) - macro1d.firstElem - last_offset; elem_pos++)
                        {
                            int elem_id = macro1d.firstElem + elem_pos;
                            // position is the far end of the current element, measured from the
                            // start of the first included element.
                            position += lengths[elem_pos];
                            double tolerance = 1E-10;
                            // A force within 1e-10 of the element end is moved exactly onto it, so
                            // rounding cannot push it past the >= test and into the next element.
                            if ((load_index < calc_distance.Count) && (Math.Abs((double)(position - calc_distance[load_index])) < tolerance))
                            {
                                calc_distance[load_index] = (VelkaData.DeepClone<double>(position));
                            }
                            // Consumes every remaining force at or before this element's end;
                            // load_index only moves forward, so each force is handled at most
                            // once.
                            while ((load_index < calc_distance.Count) && (position >= calc_distance[load_index]))
                            {
                                // Only a force that also lies at or after the element's start is
                                // distributed; any other force is passed over by the increment
                                // below.
                                if (((position - lengths[elem_pos]) <= calc_distance[load_index]) && (position >= calc_distance[load_index]))
                                {
                                    double part_value = 0.0;
                                    // The start node's share is proportional to the distance from
                                    // the force to the far end. Example: element length 2 ending
                                    // at position 4, force 10 at 2.5, gives part_value = 10*1.5/2
                                    // = 7.5 at the start node and 2.5 at the end node. A force at
                                    // distance 0 goes wholly to the start node.
                                    if (calc_distance[load_index] != 0.0)
                                    {
                                        part_value = (calc_value[load_index] * (position - calc_distance[load_index])) / lengths[elem_pos];
                                    }
                                    else
                                    {
                                        part_value = calc_value[load_index];
                                    }
                                    double[] start_value = new double[3];
                                    double[] end_value = new double[3];
                                    start_value[dir_index] = part_value;
                                    end_value[dir_index] = calc_value[load_index] - part_value;
                                    // For direction all, the same split is written into all three
                                    // components, replacing the single entry set above.
                                    if (direction == VelkaData.direction.all)
                                    {
                                        for (int dir = 0; dir < 3; dir++)
                                        {
                                            start_value[dir] = part_value;
                                            end_value[dir] = calc_value[load_index] - part_value;
                                        }
                                    }
                                    // Without a projection, the member-axis values are transformed
                                    // with the element's transformation matrix. With a projection,
                                    // they are rotated only when a Rotation is given.
                                    if (!proj.HasValue)
                                    {
                                        double[] alpham1d = fileTR.GetTrMatrixOf1dElementWithoutEcc(elem_id);
                                        start_value = SolverMc.Functions.MatrixTransXVector(alpham1d, start_value);
                                        end_value = SolverMc.Functions.MatrixTransXVector(alpham1d, end_value);
                                    }
                                    else if (rotation != null)
                                    {
                                        double[] alpham = rotation.AssignRotationMatrixArray(false);
                                        start_value = SolverMc.Functions.MatrixTransXVector(alpham, start_value);
                                        end_value = SolverMc.Functions.MatrixTransXVector(alpham, end_value);
                                    }
                                    // Both end vectors go through the same mass conversion,
                                    // controlled by mass_conversion and global_axis_down.
                                    start_value = FileLX.MassLoad.LoadMassBase.MassLocalConvertion(start_value, mass_conversion, global_axis_down);
                                    end_value = FileLX.MassLoad.LoadMassBase.MassLocalConvertion(end_value, mass_conversion, global_axis_down);
                                    // Without mass_one_dir, each non-zero component is spread by
                                    // NodalMassAddToNodes as absolute mass in all three directions
                                    // at both nodes. With it, each component's absolute value goes
                                    // only to its own direction.
                                    if (!mass_one_dir)
                                    {
                                        for (int dir = 0; dir < 3; dir++)
                                        {
                                            double[] pair = new double[] { start_value[dir], end_value[dir] };
                                            if (pair.Any(x => x != 0.0))
                                            {
                                                NodalMassAddToNodes(elem_id, pair, lx.nodal_load_mass, mesh.elem1d);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // beam rows are indexed by element id minus one; column 0
                                        // pairs with start_value and column 1 with end_value.
                                        int node_1 = mesh.elem1d.beam[elem_id - 1, 0];
                                        int node_2 = mesh.elem1d.beam[elem_id - 1, 1];
                                        for (int dir = 0; dir < 3; dir++)
                                        {
                                            AddValue(node_1, dir + 1, Math.Abs(start_value[dir]), lx.nodal_load_mass);
                                            AddValue(node_2, dir + 1, Math.Abs(end_value[dir]), lx.nodal_load_mass);
                                        }
                                    }
                                }
                                // Advances whether or not the force was distributed, so the while
                                // loop always ends.
                                load_index++;
                            }
                        }
                    }
                }

                /// <summary>
                /// Adds the absolute value of calc_value[0] to the element's first node and of
                /// calc_value[1] to its second node, each in directions 1, 2 and 3 through
                /// AddValue. Signs are discarded, and calc_value needs at least two entries.
                /// </summary>
                public static void NodalMassAddToNodes(int elem_id, double[] calc_value, SortedDictionary<Tuple<int, int>, double> nodal_load_mass, VelkaData.Mesh.Beams elem1d)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        int key = elem1d.beam[elem_id - 1, i];
                        double val = Math.Abs(calc_value[i]);
                        double[] arr = new double[] { val, val, val };
                        for (int j = 0; j < arr.Length; j++)
                        {
                            AddValue(key, j + 1, arr[j], nodal_load_mass);
                        }
                    }
                }

                /// <summary>
                /// Fills PRI with four end quantities for a segment of length L whose flexibility
                /// includes a shear term through GA. The case is chosen by I, each formula uses
                /// ratio = U/L, and W scales every case linearly.
                /// </summary>
                private static void PROH(int I, double U, double W, double L, double GA, double EI, out double[] PRI)
                {
                    PRI = new double[4];
                    double shear, moment, moment_add, shear_add;
                    double ratio = U / L;
                    // phi adds the shear contribution: as GA grows, phi tends to 0 and beta to 1.
                    // Example: EI = 2, GA = 1, L = 2 gives phi = 24/4 = 6 and beta = 1/7. A zero
                    // GA or L divides by zero.
                    double phi = (12.0 * EI) / (GA * L * L);
                    double beta = 1.0 / (1.0 + phi);
                    double ratio2, wb, wlb, wbr, wlr;
                    // Each case sets shear and moment plus the extra terms moment_add and
                    // shear_add that are combined after the switch; several cases set both extra
                    // terms to zero.
                    switch (I)
                    {
                        case 25:
                            ratio2 = ratio * ratio;
                            wb = W * beta;
                            wlb = W * L * beta;
                            wlr = W * L * ratio;
                            shear = -wb * (ratio2 * (3.0 - 2.0 * ratio) + phi * ratio);
                            moment = wlb * (ratio2 * (1.0 - ratio) + 0.5 * phi * ratio * (1.0 - ratio));
                            moment_add = -wlr;
                            shear_add = W;
                            break;
                        case 29:
                            ratio2 = ratio * ratio;
                            wlr = W * L * ratio;
                            wlb = W * L * beta;
                            shear = -wlb / 2.0 * (Math.Pow(ratio, 3.0) * (2.0 - ratio) + phi * ratio2);
                            moment = wlb * L / 12.0 * (Math.Pow(ratio, 3.0) * (4.0 - 3.0 * ratio) + phi * ratio2 * (3.0 - 2.0 * ratio));
                            moment_add = -W * L * L * ratio2 / 2.0;
                            shear_add = wlr;
                            break;
                        case 33:
                            ratio2 = ratio * ratio;
                            wlr = W * L * ratio;
                            wlb = W * L * beta;
                            shear = -wlb / 20.0 * (15.0 * Math.Pow(ratio, 3.0) - 8.0 * Math.Pow(ratio, 4.0) + 20.0 / 3.0 * phi * ratio2);
                            moment = -wlb * L / 20.0 * (10.0 * (1.0 + phi / 4.0) * Math.Pow(ratio, 3.0) - (15.0 * Math.Pow(ratio, 3.0) - 4.0 * Math.Pow(ratio, 4.0) + 10.0 / 3.0 * phi * ratio2));
                            moment_add = -W * L * L * ratio2 / 3.0;
                            shear_add = wlr / 2.0;
                            break;
                        case 37:
                            ratio2 = ratio * ratio;
                            wb = W * beta;
                            shear = -6.0 * wb / L * ratio * (1.0 - ratio);
                            moment = wb * (2.0 * ratio - 3.0 * ratio2 - phi * ratio);
                            moment_add = -W;
                            shear_add = 0.0;
                            break;
                        case 41:
                            ratio2 = ratio * ratio;
                            wlb = W * L * beta;
                            wb = W * beta;
                            wlr = W * L * ratio;
                            shear = wb * ratio2 * (2.0 * ratio - 3.0);
                            moment = 0.5 * wlb * ratio2 * (2.0 - 2.0 * ratio - phi);
                            moment_add = -wlr;
                            shear_add = 0.0;
                            break;
                        case 45:
                            ratio2 = ratio * ratio;
                            wb = W * beta;
                            wlb = W * L * beta;
                            shear = 0.5 * wb * ratio2 * (3.0 * ratio - 4.0);
                            moment = 1.0 / 12.0 * wlb * ratio2 * (8.0 - 9.0 * ratio - 4.0 * phi);
                            moment_add = -W * L * ratio / 2.0;
                            shear_add = 0.0;
                            break;
                        case 49:
                            wb = W * beta;
                            shear = -12.0 * EI / Math.Pow(L, 3.0) * wb;
                            moment = 6.0 * EI / (L * L) * wb;
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        case 53:
                            wbr = W * beta * ratio;
                            shear = -12.0 * EI / (L * L) * wbr;
                            moment = 6.0 * EI / L * wbr;
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        case 57:
                            wbr = W * beta * ratio;
                            shear = -6.0 * EI / (L * L) * wbr;
                            moment = 3.0 * EI / L * wbr;
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        case 61:
                            shear = 12.0 * EI / (L * L) * W * beta * (ratio - 0.5);
                            moment = EI / L * W * beta * (2.0 - 6.0 * ratio - phi);
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        case 65:
                            wbr = W * beta * ratio;
                            shear = -6.0 * EI / L * W * beta * ratio * (1.0 - ratio);
                            moment = -EI * wbr * (3.0 * ratio - 2.0 + phi);
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        case 69:
                            wbr = W * beta * ratio;
                            shear = -EI / L * wbr * (3.0 - 4.0 * ratio);
                            moment = 0.5 * EI * wbr * (2.0 - 4.0 * ratio - phi);
                            moment_add = 0.0;
                            shear_add = 0.0;
                            break;
                        // For an unlisted code a message is printed and PRI is returned still all
                        // zeros.
                        default:
                            Console.WriteLine("Invalid function code");
                            return;
                    }
                    // PRI[1] works out to moment + L*shear - moment_add. Example for case 25 with
                    // phi = 0 and U = L/2: shear = -0.5W, moment = 0.125WL, moment_add = -0.5WL
                    // and shear_add = W, giving PRI = {0.5W, 0.125WL, 0.5W, -0.125WL}.
                    PRI[0] = shear + shear_add;
                    PRI[1] = -(-moment - L * shear + moment_add);
                    PRI[2] = -shear;
                    PRI[3] = -moment;
                }

                /// <summary>
                /// Replaces a piecewise-linear load, given as consecutive (distance, value) points,
                /// with point resultants at the centroids of rectangles and triangles. Every
                /// adjacent pair of points is treated as one linear piece, and the two output lists
                /// stay parallel.
                /// </summary>
                public static void CalcVariableLoatIntoConcentrateForce(List<double> distance_work, List<double> value_work, out List<double> distance, out List<double> value)
                {
                    distance = new List<double>();
                    value = new List<double>();
                    for (int i = 0; i < (distance_work.Count - 1); i++)
                    {
                        // Pairs at the same distance add nothing, such as the end of one segment
                        // and the start of the next.
                        if (distance_work[i] != distance_work[i + 1])
                        {
                            double length = distance_work[i + 1] - distance_work[i];
                            double start = distance_work[i];
                            double abs_1 = Math.Abs(value_work[i]);
                            double abs_2 = Math.Abs(value_work[i + 1]);
                            double tolerance = 1E-08;
                            // A sloped piece splits into a rectangle at the smaller-magnitude end
                            // value and a triangle of the difference. Example: from 0 to 3 with
                            // the value rising from 2 to 5 gives 6 at 1.5 and 4.5 at 2, totalling
                            // 10.5 = (2 + 5) / 2 * 3.
                            if (value_work[i] != value_work[i + 1])
                            {
                                if (abs_1 < abs_2)
                                {
                                    // A rectangle of magnitude at or below 1e-8, as when the piece
                                    // starts at zero, is left out.
                                    if (abs_1 > tolerance)
                                    {
                                        value.Add(value_work[i] * length);
                                        distance.Add(start + (length / 2.0));
                                    }
                                    double triangle_value = ((
                                        value_work[i + 1] - value_work[i]) * length) / 2.0;
                                    // The triangle's resultant sits two thirds of the way toward
                                    // the larger end.
                                    double triangle_offset = ((length / 3.0) * 2.0);
                                    if (triangle_value != 0.0)
                                    {
                                        value.Add(triangle_value);
                                        distance.Add(start + triangle_offset);
                                    }
                                }
                                else
                                {
                                    // Mirror case with the larger magnitude at the start:
                                    // rectangle at the end value, triangle resultant at one third
                                    // of the length.
                                    if (abs_2 > tolerance)
                                    {
                                        value.Add(value_work[i + 1] * length);
                                        distance.Add(start + (length / 2.0));
                                    }
                                    double triangle_value = ((value_work[i] - value_work[i + 1]) * length) / 2.0;
                                    double triangle_offset = ((length / 3.0) * 1.0);
                                    if (triangle_value != 0.0)
                                    {
                                        value.Add(triangle_value);
                                        distance.Add(start + triangle_offset);
                                    }
                                }
                            }
                            else if (abs_1 > tolerance)
                            {
                                value.Add(value_work[i] * length);
                                distance.Add(start + (length / 2.0));
                            }
                        }
                    }
                }
            }
        }

        public partial class MemberLoad
        {
            /// <summary>
            /// Returns direction times 1, 2 or 3 for x, y or z and their phi forms; null or any
            /// other direction returns direction unchanged. Called with 1, it yields an axis
            /// number; called with -1, it yields the negative of that number.
            /// </summary>
            public static int direction_type(VelkaData.direction? dir, int direction)
            {
                if (dir != null)
                {
                    switch (dir.GetValueOrDefault())
                    {
                        case VelkaData.direction.x:
                        case VelkaData.direction.phi_x:
                        {
                            return direction;
                        }
                        case VelkaData.direction.y:
                        case VelkaData.direction.phi_y:
                        {
                            return (direction * 2);
                        }
                        case VelkaData.direction.z:
                        case VelkaData.direction.phi_z:
                        {
                            return (direction * 3);
                        }
                    }
                }
                return direction;
            }
        }
    }
}
