/*
 * Turns loads given along whole members into loads on the mesh elements those members are split
 * into, and registers each piece through AddMemberLoadToListVar. FillMemberLoadBase measures each
 * member's elements both as true lengths and in a projection, then maps the load's distances onto
 * the projected axis. It then walks the elements for each load value, emitting point, uniform or
 * linearly varying pieces, which a rotation can split into three axis components.
 * FillMemberLoadTemperatureCalc turns uniform and gradient temperatures into axial and bending
 * element loads, using the section sizes from GetSectionValues.
 * ReCalculateElementForceIntoNodeForce splits one element load into forces and moments at the
 * element's two end nodes.
 */
using SolverMc;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolverM

{
    public partial class FileLX
    {
        #region MemberLoad      

        #region Methods

        public partial class MemberLoad
        {
            /// <param name="rotation">  Natoceni a poloha vuci PGCS</param>
            /// <param name="coordinete_system_ecc">Urcena souradnice nad LCS nebo PGCS. </param>
            /// <param name="ecc_start"> Eccentricity pocatecniho bodu pro zatizeni zacinajici mimo element.</param>
            /// <param name="ecc_end">   Eccentricity koncoveho bodu pro zatizeni zacinajici mimo element.</param>
            /// <param name="flag_b">    Oznaci prvni a posledni prvek prutu.</param>
            public static void FillMemberLoadBase(VelkaData.Rotation rotation, VelkaData.coordinete_system? coordinete_system_ecc, double[] ecc_start, double[] ecc_end,                         
                                            int load_type, int force_type, int direction, int load_degree, double[] values, double[] distances_org, double lc_factor, bool strain_absolut, bool flag_b,
                                                        FilPXDS filPXDS, FileTR fileTR, VelkaData.projection? distance_proj, VelkaData.distance_type? distance_type_org,
                                                        VelkaData.projection? proj_org, VelkaData.Mesh mesh, List<VelkaData.Member> member, FilPXDS.Element_1D element_1d,
                                                        Dictionary<int, VelkaData.LineSupport> line_support, Manager.e_system system, FileLX lx, int? part_ix, int? part_count, int? flag_in = null, VelkaData.VaryingLoad_in_direction varying_load = null, bool secExc = false)
            {
                // A null distance array is allowed and skips this check. When distances are given,
                // any negative entry aborts the whole call before any member receives a load.
                if (distances_org != null)
                {
                if (distances_org.Any(x => x<0))
                        throw new Exception("Distances on member loads is wrong. Value < 0. On member id:" + member.First().ToString());
                }

                // For TORTETRA, missing distance projection defaults to Element.
                if (system == Manager.e_system.TORTETRA && distance_proj == null)
                {
                    distance_proj = VelkaData.projection.Element; //Pokud nemam zadano pak bude Element
                }

                // Declared outside the member loop, so once one member switches to the distance
                // projection the flag stays true for the remaining members of this call. It
                // enables the per-element scale factors computed further down.
                bool flag_use_distance_proj_for_distances = false;

                // Each member gets its own lengths, distances and element walk. Shared between
                // members are the flag above and any parameter reassigned inside the loop.
                for (int ix = 0; ix < member.Count; ix++)
                {
                    // Projection in which the load values are given. It is replaced by
                    // distance_proj below when the distance projection differs, so from then on
                    // lengths are measured in the projection the distances use.
                    VelkaData.projection? distance_proj_org = proj_org != null ? proj_org.Value : (VelkaData.projection?)null;
                    var distance_type_org_M = distance_type_org;

                    // Distances are copied per member because the conversion below replaces them
                    // with projected metres, while distances_org must stay unchanged for the next
                    // member.
                    var distances = SolverMc.Functions.CopyArray(distances_org);

                    // Element range of the member in the mesh. firstElem and lastElem bound the
                    // element walk, and per-element arrays are indexed from firstElem.
                    VelkaData.Mesh.Mto.Macro1d mto = mesh.mto.GetMacro1d(member[ix].id);

                    //To by melo zachytit prut s podepreni na PGCS
                    bool flag_line1_support = false;
                    // For TORTETRA, marks members whose line has a line support. The flag is passed on
                    // with every element load.
                    if (system == Manager.e_system.TORTETRA && line_support != null)
                    {
                        //Pokud prut podepreni hledam podepreni
                        flag_line1_support = line_support.Any(x => x.Value.line.Any(x_line => x_line.Item1 == member[ix].line.id));                       
                    }

                    // Number of load values; the outer while loop advances load_case_int up to
                    // this count.
                    int length_val = values.Length;

                    // Projected positions of the current load point or segment. They stay 0 when
                    // no distances are given.
                    double distance_start = 0;
                    double distance_end = 0;

                    // One entry per element of the member. l_org_edited is the measure that
                    // incoming distances are matched against when they are converted to the
                    // projection.
                    double[] l_org = mesh.GetMacro1dLenghts(member[ix].id, true, false, false, false, fileTR);
                    double[] l_org_edited = SolverMc.Functions.CopyArray(l_org);

                    double distance_sum = 0;

                    //radek pro delky v PG souradnicich nebo v projekci
                    double[] l = mesh.GetMacro1dLenghts(member[ix].id, true, false, true, false, fileTR);
                    // l_proj_org holds the per-element lengths in the load's projection and is
                    // overwritten below for Projection loads. l_proj is a separate copy used only
                    // for the distance projection. Both start equal to l, so with no projection
                    // they are the plain element lengths.
                    double[] l_proj_org = SolverMc.Functions.CopyArray(l);
                    double[] l_proj = SolverMc.Functions.CopyArray(l);
                    // Total member length from l. It normalises the eccentricity gradient and, for
                    // absolute strain, the value scale factor.
                    double length_sum = l.Sum();

                    // Total projected length, set once l_proj_org is final. It converts the
                    // already projected distances inside the element walk.
                    double ll = 0;

                    //Pokud se projekce vzdalenosti lisi od projekce zatizeni, pak je potreba mit delky elementu v projekci vzdalenosti
                    if (distance_proj_org != null && distance_proj != null)
                    {
                        // The lengths are remeasured in the distance projection only when both
                        // projections are set and differ; otherwise l_proj stays equal to l and no
                        // scale factor is applied.
                        if (distance_proj != distance_proj_org)
                        {
                            bool flag_proj_x = true;
                            bool flag_proj_y = true;
                            bool flag_proj_z = true;

                            // An axis flag set to false drops that coordinate from the length
                            // measurement. For a load in Projection, the axis of the load
                            // direction is dropped. Example: with direction ±3 an element from
                            // (0,0,0) to (3,0,4) measures 3 instead of 5.
                            if (distance_proj_org == VelkaData.projection.Projection)
                            {
                                switch (direction)
                                {
                                    case -1:
                                    case 1:
                                        flag_proj_x = false;
                                        break;
                                    case -2:
                                    case 2:
                                        flag_proj_y = false;
                                        break;
                                    case -3:
                                    case 3:
                                        flag_proj_z = false;
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // With a rotation, both node coordinates are first transformed by the
                            // rotation's origin and matrix. Each consecutive node pair then gives
                            // one element length, filling lin_nodes.Count - 1 entries from index
                            // 0.
                            if (rotation != null)
                            {
                                List<int> lin_nodes = mesh.lin.GetNodesOnLine(member[ix].line.id);
                                for (int iy = 0; iy < lin_nodes.Count - 1; iy++)
                                {
                                    var x1 = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(lin_nodes[iy], true));
                                    var x2 = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(lin_nodes[iy + 1], true));

                                    l_proj[iy] = VelkaData.Mesh.CalcDistanceTwoPoints(x1, x2, flag_proj_x, flag_proj_y, flag_proj_z);
                                }
                            }
                            else
                            {
                                //l_proj vytahnu delky po jednotlivych elementech
                                l_proj = mesh.GetMacro1dLenghtsXYZ(member[ix].id, flag_proj_x, flag_proj_y, flag_proj_z, true, true, false, fileTR);
                            }

                            // From here on the load is treated as given in the distance
                            // projection, so the axis flags and the remeasuring below follow
                            // distance_proj.
                            distance_proj_org = distance_proj;
                            flag_use_distance_proj_for_distances = true;
                        }
                    }

                    //Jde o vycisleni kvuli ucasti tlaku (kvuli TORTETRA)
                    double[] l_pod_vlivu_tlaku = new double[l.Length];
                    // Per-element factor that multiplies uniform and general load values. It stays
                    // 1 unless the distance projection was applied. For Element it is projected
                    // length over true length; for Projection it is the inverse. A zero
                    // denominator leaves it at 1. Example: l = 5 and l_proj = 3 give 0.6 for
                    // Element and about 1.667 for Projection.
                    for (int i = 0; i < l_pod_vlivu_tlaku.Length; i++)
                    {
                        l_pod_vlivu_tlaku[i] = 1;
                        if (flag_use_distance_proj_for_distances && distance_proj != null)
                        {
                            switch (distance_proj.Value)
                            {
                                case VelkaData.projection.Element:
                                    if (l[i] != 0)
                                    {
                                        l_pod_vlivu_tlaku[i] = l_proj[i] / l[i];
                                    }
                                    break;
                                case VelkaData.projection.Projection:
                                    if (l_proj[i] != 0)
                                    {
                                        l_pod_vlivu_tlaku[i] = l[i] / l_proj[i];
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }
                    }

                    // Axis flags for measuring lengths in the load's own projection. They follow
                    // the same rule as above: the axis of the load direction is excluded only for
                    // Projection, and all three axes count otherwise.
                    bool flag_divie_by_length = true;
                    bool flag_divie_by_length_y = true;
                    bool flag_divie_by_length_z = true;

                    if (distance_proj_org.HasValue)
                    {
                        if (distance_proj_org.Value == VelkaData.projection.Projection)
                        {
                            switch (direction)
                            {
                                case -1:
                                case 1:
                                    flag_divie_by_length = false;
                                    break;
                                case -2:
                                case 2:
                                    flag_divie_by_length_y= false;
                                    break;
                                case -3:
                                case 3:
                                    flag_divie_by_length_z = false;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    // For Projection loads, l_proj_org is replaced by each element's extent with
                    // the load axis removed. Without rotation, l_org_edited is remeasured with the
                    // same axis flags but with the sixth argument false, and distances are then
                    // matched against that measure. With rotation, l_org_edited keeps the plain
                    // element lengths.
                    if (distance_proj_org == VelkaData.projection.Projection)
                    {
                        if (rotation != null)
                        {
                            //Pokud rotation je zadane pak je potreba vsechny souradnice nastavit kvuli verzi rotation
                            List<int> lin_nodes = mesh.lin.GetNodesOnLine(member[ix].line.id);
                            for (int iy = 0; iy < lin_nodes.Count - 1; iy++) //Pokud by jeden prut mel 10 nodu pak je 9 vypoctu
                            {                                                            
                                var x1 = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(lin_nodes[iy], true));
                                var x2 = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(lin_nodes[iy+1], true));

                                l_proj_org[iy] = VelkaData.Mesh.CalcDistanceTwoPoints(x1, x2, flag_divie_by_length, flag_divie_by_length_y, flag_divie_by_length_z);
                            }
                        }
                        else
                        {
                            //Pokud nenastavim rotation
                            l_proj_org = mesh.GetMacro1dLenghtsXYZ(member[ix].id, flag_divie_by_length, flag_divie_by_length_y, flag_divie_by_length_z, true, true, false, fileTR);
                            l_org_edited = mesh.GetMacro1dLenghtsXYZ(member[ix].id, flag_divie_by_length, flag_divie_by_length_y, flag_divie_by_length_z, true, false, false, fileTR);
                        }
                    }

                    // ll converts distances inside the element walk. distance_sum, the total of
                    // l_org_edited, converts the incoming distances before they are mapped onto
                    // the projection.
                    ll = l_proj_org.Sum();
                    distance_sum = l_org_edited.Sum();

                    //Prevod vzdalenosti zatizeni na vzdalenosti v projekci
                    if (distances != null)
                    {
                        // Cumulative breakpoints in both measures. Each list starts at 0 and gains
                        // one entry per element end, giving l_org_edited.Length + 1 entries.
                        // Example: l_org_edited [2, 3] and l_proj_org [1, 3] give [0, 2, 5] and
                        // [0, 1, 4].
                        List<double> cumulative_lengths = new List<double>();
                        List<double> cumulative_lengths_proj = new List<double>();
                        double length_cumulative_sum = 0;
                        double length_cumulative_proj_sum = 0;
                        cumulative_lengths.Add(length_cumulative_sum);
                        cumulative_lengths_proj.Add(length_cumulative_proj_sum);
                        for (int iz = 0; iz < l_org_edited.Length; iz++)
                        {
                            length_cumulative_sum += l_org_edited[iz];
                            length_cumulative_proj_sum += l_proj_org[iz];
                            cumulative_lengths.Add(length_cumulative_sum);
                            cumulative_lengths_proj.Add(length_cumulative_proj_sum);
                        }

                        List<double> distances_proj = new List<double>();
                        // Each distance is converted to metres against distance_sum, located in
                        // the first segment whose range holds it, and mapped linearly into the
                        // same segment of the projected measure. With the lists above, distance 3
                        // lies in [2, 5] with ratio 1/3 and maps to 1 + 1/3 * 3 = 2. A distance of
                        // exactly 2 matches the first segment and maps to 1.
                        for (int id = 0; id < distances.Length; id++)
                        {
                            double distance_m = ConvertDistance(distance_type_org_M, distances[id], distance_sum);
                            for (int iz = 0; iz < cumulative_lengths.Count - 1; iz++)
                            {
                                // The last distance may lie past the member end. If earlier
                                // distances were already mapped, it is extrapolated along the last
                                // segment with a ratio above 1. Any other distance outside every
                                // segment is not added, so distances_proj can be shorter than
                                // distances.
                                bool flag_last = id + 1 == distances.Length && iz + 1 == cumulative_lengths.Count - 1;
                                if ((cumulative_lengths[iz] <= distance_m && distance_m <= cumulative_lengths[iz + 1]) || (flag_last && distances_proj.Count > 0 && distance_m > cumulative_lengths[iz + 1]))
                                {
                                    double part_length = cumulative_lengths[iz + 1] - cumulative_lengths[iz];
                                    double part_distance = distance_m - cumulative_lengths[iz];
                                    // A zero-length segment maps to its projected start instead of
                                    // dividing by zero.
                                    double part_ratio = part_length != 0 ? part_distance / part_length : 0;
                                    distances_proj.Add(cumulative_lengths_proj[iz] + part_ratio * l_proj_org[iz]);
                                    break;
                                }
                            }
                        }
                        // The converted distances are absolute projected metres, so every later
                        // conversion treats them as Meters whatever type was given.
                        distance_type_org_M = VelkaData.distance_type.Meters;
                        distances = distances_proj.ToArray();
                    }

                    double length_done = 0;
                    double[] var_mag_difference_in_dir_local = null;
                    double[] ratio_x = null;

                    // Eccentricity varies linearly along the member: ratio_x holds the change per
                    // unit length of the first two components. Example: ecc_start [0, 0.1],
                    // ecc_end [0, 0.3] and length_sum 4 give [0, 0.05]. ratio_x stays null when
                    // either end is missing, which also skips the stiffness lookup inside the
                    // walk.
                    if (ecc_start != null && ecc_end != null)
                    {
                        ratio_x = new double[2];
                        for (int i2 = 0; i2 < 2; i2++)
                        {
                            ratio_x[i2] = (ecc_end[i2] - ecc_start[i2]) / length_sum;
                        }
                    }

                    // Projected length of the current general-load segment already covered by
                    // emitted pieces. Values are interpolated from it, and it is reset when a
                    // segment ends inside an element.
                    double length_loaded = 0;
                    int load_case_int = 0;

                    // load_case_int indexes values. Point and uniform loads start at 0. General
                    // loads start at 1 because each segment reads the pair values[i-1] and
                    // values[i]. Any other load_degree starts at 0 and emits nothing, since the
                    // element switch skips it.
                    switch (load_degree)
                    {
                        case 1:
                            load_case_int = 0;
                            break;
                        case 2:
                            load_case_int = 0;
                            break;
                        case 3:
                            load_case_int = 1;
                            break;
                        default:
                            break;
                    }

                    // Each pass walks the elements for one value index. A general load that ends
                    // inside an element advances load_case_int during the walk, and the increment
                    // after the walk moves on after a complete pass.
                    while (load_case_int < length_val)
                    {
                        length_done = 0;
                        double length_cumulative = 0;
                        bool flag_point_done = false;
                        bool flag_first = true;
                        int first_elem = mto.firstElem;
                        int last_elem = mto.lastElem;

                        // When part_count equals the member's element count, the walk is narrowed
                        // to the single element at position part_ix of the member's element list.
                        // Otherwise all elements from firstElem to lastElem are walked.
                        if (part_ix != null && part_count != null)
                        {
                            if (part_count == mto.lastElem - mto.firstElem + 1)
                            {
                                List<int> elements = mto.GetElements();
                                first_elem = elements[part_ix.Value];
                                last_elem = elements[part_ix.Value];
                            }
                        }

                        // Declared outside the loop because the loop's increment expression reads
                        // it after the body has set it.
                        int elem_ix = 0;
                        // Walks the member's elements in order; length_done advances by the
                        // projected length of each element in the increment, so it always holds
                        // the projected distance from the member start to the start of the current
                        // element. The decrement of elem when a segment ends inside an element
                        // makes this increment run without moving forward, so length_done is first
                        // reduced by that element's length.
                        for (int elem = first_elem; elem < last_elem + 1; length_done += l_proj_org[elem_ix], elem++)
                        {
                            // Relative to mto.firstElem rather than first_elem, so per-element
                            // arrays stay aligned when the walk is narrowed to one part.
                            elem_ix = elem - mto.firstElem;
                            int fpdr_c = elem;
                            double alfa12 = 0;

                            // With secExc, an element that has a section change passes the
                            // change's two magnitudes on with its loads, and an unset eccentricity
                            // system becomes Local. Because the parameter itself is assigned,
                            // Local then also applies to later elements and members of this call.
                            if (secExc && filPXDS.element_1D != null && filPXDS.element_1D.section_change_type_id.TryGetValue(fpdr_c, out var section_change_id) && filPXDS.element_1D.element_1D_section_change.ContainsKey(section_change_id))
                            {
                                var change = filPXDS.element_1D.element_1D_section_change[section_change_id];
                                var_mag_difference_in_dir_local = new double[2] { change.Item2.Item1, change.Item2.Item2 };
                                if (coordinete_system_ecc == null)
                                {
                                    coordinete_system_ecc = VelkaData.coordinete_system.Local;
                                }
                            }
                            else
                            {
                                // Cleared so an element without a section change does not carry
                                // the previous element's magnitudes.
                                var_mag_difference_in_dir_local = null;
                            }

                            // alfa12 from the element's stiffness accompanies eccentric loads. An
                            // element with no stiffness type aborts the call with an exception.
                            if (ratio_x != null && filPXDS.element_1D != null)
                            {
                                if (filPXDS.element_1D.stiffness_type_id.TryGetValue(fpdr_c, out int stiffness_id))
                                {
                                    alfa12 = FilPXDS.Elements_1D.GetStiffnesByValue(filPXDS.element_1D.stiffness, stiffness_id).Alfa12;
                                }
                                else
                                {
                                    throw new Exception("Not find elem_id: " + fpdr_c.ToString() + " in stiffness type.");
                                }
                            }

                            // Elements with zero length l add no load, but the loop increment
                            // still advances length_done by their projected length.
                            if (l[elem_ix] != 0)
                            {
                                double value_start = 0;
                                double value_end = 0;
                                double pos_start = 0;
                                double pos_end = 0;
                                double distance_delta = 0;
                                // Projected distance from the member start to the end of this
                                // element. It is compared against the load's distances to decide
                                // which part of the element is loaded.
                                length_cumulative += l_proj_org[elem_ix];
                                bool flag_next_segment = false;
                                // Element transformation without eccentricity. It is only passed
                                // on with each emitted load.
                                double[] tr_matrix = fileTR.GetTrMatrixOf1dElementWithoutEcc(fpdr_c);

                                double strain_absolute_recalcult = 0;
                                // Scale applied to the values: lc_factor times projected over true
                                // element length. Example: lc_factor 1.5, l_proj_org 3 and l 5
                                // give 0.9. With strain_absolut the factor is also divided by
                                // length_sum, so length_sum 10 gives 0.09.
                                if (!strain_absolut)
                                {
                                    strain_absolute_recalcult = lc_factor * l_proj_org[elem_ix] / l[elem_ix];
                                }
                                else
                                {
                                    strain_absolute_recalcult = lc_factor / length_sum * l_proj_org[elem_ix] / l[elem_ix];
                                }

                                member[ix].GetNonlinearity();

                                int flag_help_load_custom = 0;

                                switch (load_degree)
                                {
                                    //Load 1
                                    case 1:
                                        {
                                            // Point load: distance_start is the point's projected
                                            // position. With no distances it stays 0, so the point
                                            // falls on the first element.
                                            value_start = values[load_case_int] * strain_absolute_recalcult;
                                            if (distances != null)
                                            {
                                                distance_start = ConvertDistance(distance_type_org_M, distances[load_case_int], ll);
                                            }

                                            // Only the element whose projected range from
                                            // length_cumulative - l_proj_org to length_cumulative
                                            // holds the point takes it. flag_point_done stops a
                                            // point lying exactly on a shared element end from
                                            // also being added to the next element.
                                            if (length_cumulative < distance_start || length_cumulative - l_proj_org[elem_ix] > distance_start || flag_point_done)
                                            {
                                                continue;
                                            }

                                            // point_offset is the point's projected distance from
                                            // the element start, and pos_start is the same as a
                                            // fraction. Example: with l_proj_org [2, 3] and a
                                            // point at 3.5, element 0 (ending at 2) is skipped.
                                            // Element 1 ends at 5, so point_offset = 3 - 1.5 =
                                            // 1.5, pos_start = 0.5, and the global position is
                                            // length_done 2 + 1.5 = 3.5.
                                            double point_offset = l_proj_org[elem_ix] - (length_cumulative - distance_start);
                                            pos_start = (l_proj_org[elem_ix] - (length_cumulative - distance_start)) / l_proj_org[elem_ix];
                                            value_start = values[load_case_int] * strain_absolute_recalcult;
                                            length_loaded += length_cumulative - distance_start;
                                            flag_point_done = true;

                                            // Without rotation the load keeps its direction, and
                                            // its global start and end are both the point.
                                            if (rotation == null)
                                            {
                                                AddMemberLoadToListVar(elem, load_type, force_type, direction, load_degree, value_start, value_end, pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                    length_done + point_offset, length_done + point_offset, 0, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                            }
                                            else
                                            {
                                                // With a rotation, the value is placed on the axis
                                                // of the load direction, turned by the rotation
                                                // matrix, and emitted as three loads along axes 1 to
                                                // 3. Each carries the sign of the original
                                                // direction. Example: direction -2 emits directions
                                                // -1, -2 and -3, each with its rotated component,
                                                // even when that component is zero.
                                                double[] vector_length = new double[3];
                                                vector_length[Math.Abs(direction) - 1] = value_start;
                                                vector_length = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), vector_length);

                                                int sign = 1;
                                                if (direction < 0)
                                                {
                                                    sign = -1;
                                                }

                                                for (int iv = 0; iv < vector_length.Length; iv++)
                                                {
                                                    AddMemberLoadToListVar(elem, load_type, force_type, (iv + 1) * sign, load_degree, vector_length[iv], value_end, pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                        length_done + point_offset, length_done + point_offset, 0, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                                }
                                            }

                                            if (load_case_int == length_val)
                                            {
                                                elem = last_elem + 1;
                                            }
                                            continue;
                                        }

                                    //Load 2
                                    case 2:
                                        {
                                            // With flag_b, the first element of the walk is marked
                                            // 1, the last 2, and a walk of a single element 3.
                                            // When flag_in is given it replaces this mark.
                                            if (flag_b)
                                            {
                                                if (elem == first_elem)
                                                {
                                                    flag_help_load_custom = 1;
                                                }
                                                else if (elem == last_elem)
                                                {
                                                    flag_help_load_custom = 2;
                                                }

                                                if (elem == first_elem && elem == last_elem) // jedna se o jeden prvek
                                                {
                                                    flag_help_load_custom = 3;
                                                }
                                            }

                                            // Uniform load: only values[0] is read. The same value
                                            // applies at both ends across the whole element, from
                                            // pos_start 0 to pos_end 1, scaled by the projection
                                            // factor and by l_pod_vlivu_tlaku.
                                            value_start = values[0] * strain_absolute_recalcult * l_pod_vlivu_tlaku[elem_ix];
                                            value_end = values[0] * strain_absolute_recalcult * l_pod_vlivu_tlaku[elem_ix];
                                            pos_end = 1;
                                            double half_length = l_proj_org[elem_ix] / 2;

                                            if (flag_b && flag_in != null)
                                            {
                                                flag_help_load_custom = flag_in.Value;
                                            }

                                            if (rotation == null)
                                            {
                                                // The element's loaded range starts at length_done and
                                                // ends one full projected element length after
                                                // it.
                                                AddMemberLoadToListVar(elem, load_type, force_type, direction, load_degree, value_start, value_end, pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                    length_done, length_done + half_length * 2, flag_help_load_custom, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                                continue;
                                            }

                                            //Pokud rotation je nastaven pak je vhodne to prehodit do lokalni soustavy a tam definovat zatizeni
                                            double[] start_vector = new double[3];
                                            start_vector[Math.Abs(direction) - 1] = value_start;
                                            start_vector = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), start_vector);

                                            double[] end_vector = new double[3];
                                            end_vector[Math.Abs(direction) - 1] = value_end;
                                            end_vector = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), end_vector);

                                            // The component directions keep the sign of the
                                            // original direction, as for point loads.
                                            int sign = 1;
                                            if (direction < 0)
                                            {
                                                sign = -1;
                                            }

                                            for (int iv = 0; iv < start_vector.Length; iv++)
                                            {
                                                AddMemberLoadToListVar(elem, load_type, force_type, (iv + 1) * sign, load_degree, start_vector[iv], end_vector[iv], pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                    length_done, length_done + half_length * 2, flag_help_load_custom, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                            }
                                            continue;
                                        }

                                    //Load 3
                                    case 3:
                                        break;
                                    default:
                                        continue;
                                }

                                // General load: the first piece emitted for a segment walk is
                                // marked 1 unless a later rule changes the mark.
                                if (flag_first)
                                {
                                    flag_help_load_custom = 1;
                                }

                                // The segment runs from distances[load_case_int - 1] to
                                // distances[load_case_int] in projected metres. distance_delta is
                                // its length and sets the slope for interpolating values.
                                if (distances != null)
                                {
                                    distance_start = ConvertDistance(distance_type_org_M, distances[load_case_int - 1], ll);
                                    distance_end = ConvertDistance(distance_type_org_M, distances[load_case_int], ll);
                                    distance_delta = distance_end - distance_start;
                                }

                                // Elements ending at or before the segment start add nothing. If
                                // the segment began before this element, the piece starts at the
                                // element start with the value interpolated at length_loaded.
                                // Otherwise it starts inside the element at the first value.
                                if (length_cumulative > distance_start)
                                {
                                    if (length_cumulative - distance_start > l_proj_org[elem_ix])
                                    {
                                        pos_start = 0;
                                        // Interpolated at the length already covered, before this
                                        // element's length is added. Example: values 10 and 40
                                        // over distance_delta 3, with length_loaded 1, give 10 +
                                        // 30 / 3 * 1 = 20.
                                        value_start = (values[load_case_int - 1] + (values[load_case_int] - values[load_case_int - 1]) / distance_delta * length_loaded) * strain_absolute_recalcult;
                                        length_loaded += l_proj_org[elem_ix];
                                    }
                                    else
                                    {
                                        pos_start = (l_proj_org[elem_ix] - (length_cumulative - distance_start)) / l_proj_org[elem_ix];
                                        value_start = values[load_case_int - 1] * strain_absolute_recalcult;
                                        length_loaded += length_cumulative - distance_start;
                                    }

                                    // If the segment reaches or passes the element end, the piece
                                    // runs to pos_end 1 with the value interpolated at the updated
                                    // length_loaded. Otherwise it ends inside the element at the
                                    // second value, and the element is revisited for the next
                                    // segment.
                                    if (distance_end - length_cumulative >= 0)
                                    {
                                        // A segment that ends exactly at this element's end and
                                        // carries the last value marks the piece 2.
                                        if (distance_end - length_cumulative == 0 && load_case_int + 1 == length_val && elem + 1 <= last_elem + 1 && distance_end - length_cumulative - l_proj_org[elem_ix] < 0)
                                        {
                                            flag_help_load_custom = 2;
                                        }
                                        pos_end = 1;
                                        // Example: l_proj_org [2, 3], distances [1, 4], values
                                        // [10, 40] and scale 1. Element 0 gives a piece from 0.5
                                        // to 1 with values 10 to 20. Element 1 gives a piece from
                                        // 0 to 2/3 with values 20 to 40, marked 2, and sets
                                        // flag_next_segment.
                                        value_end = (values[load_case_int - 1] + (values[load_case_int] - values[load_case_int - 1]) / distance_delta * length_loaded) * strain_absolute_recalcult;
                                    }
                                    else
                                    {
                                        // A segment that ends inside the element and carries the
                                        // last value also marks the piece as last.
                                        if (load_case_int + 1 == length_val)
                                        {
                                            flag_help_load_custom = 2;
                                        }
                                        pos_end = (l_proj_org[elem_ix] - (length_cumulative - distance_end)) / l_proj_org[elem_ix];
                                        value_end = values[load_case_int] * strain_absolute_recalcult;
                                        flag_next_segment = true;
                                    }

                                    // Pieces whose relative length is below 1e-08, such as a
                                    // segment between two equal distances, are not emitted. A
                                    // piece that is both first and last becomes 3.
                                    if (Math.Abs(pos_end - pos_start) >= 1e-08)
                                    {
                                        if (flag_first && flag_help_load_custom == 2)
                                        {
                                            flag_help_load_custom = 3;
                                        }

                                        if (flag_b && flag_in != null)
                                        {
                                            flag_help_load_custom = flag_in.Value;
                                        }

                                        if (rotation == null)
                                        {
                                            // Both end values are scaled by l_pod_vlivu_tlaku only
                                            // here, after interpolation. The piece's global start
                                            // and end are length_done plus the relative positions
                                            // times the projected element length.
                                            AddMemberLoadToListVar(elem, load_type, force_type, direction, load_degree, value_start * l_pod_vlivu_tlaku[elem_ix], value_end * l_pod_vlivu_tlaku[elem_ix], pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                length_done + pos_start * l_proj_org[elem_ix], length_done + pos_end * l_proj_org[elem_ix], flag_help_load_custom, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                        }
                                        else
                                        {
                                            double[] start_vector = new double[3];
                                            start_vector[Math.Abs(direction) - 1] = value_start;
                                            start_vector = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), start_vector);

                                            double[] end_vector = new double[3];
                                            end_vector[Math.Abs(direction) - 1] = value_end;
                                            end_vector = SolverMc.Functions.MatrixXVector(rotation.AssignRotationMatrixArray(true), end_vector);

                                            int sign = 1;
                                            if (direction < 0)
                                            {
                                                sign = -1;
                                            }

                                            for (int iv = 0; iv < start_vector.Length; iv++)
                                            {
                                                AddMemberLoadToListVar(elem, load_type, force_type, (iv + 1) * sign, load_degree, start_vector[iv] * l_pod_vlivu_tlaku[elem_ix], end_vector[iv] * l_pod_vlivu_tlaku[elem_ix], pos_start, pos_end, coordinete_system_ecc, ecc_start, ratio_x, alfa12,
                                                    length_done + pos_start * l_proj_org[elem_ix], length_done + pos_end * l_proj_org[elem_ix], flag_help_load_custom, tr_matrix, lx, fileTR, flag_line1_support, mesh, l[elem_ix], varying_load, var_mag_difference_in_dir_local);
                                            }
                                        }
                                        // Cleared only after a piece is actually emitted, so the
                                        // first-piece mark goes to the first non-empty piece.
                                        flag_first = false;
                                    }

                                    //Zatizeni konci uvnitr prvku - prvek se zpracuje znovu pro dalsi usek zatizeni
                                    if (flag_next_segment)
                                    {
                                        // load_case_int moves to the next segment, and elem--
                                        // cancels the loop's elem++. length_cumulative and
                                        // length_done are reduced because the element's length is
                                        // added again on the revisit. length_loaded restarts at 0
                                        // for the new segment. When the last value is passed, elem
                                        // is set past last_elem to end the walk.
                                        distance_delta = 0;
                                        load_case_int++;
                                        elem--;
                                        length_cumulative -= l_proj_org[elem_ix];
                                        length_done -= l_proj_org[elem_ix];
                                        length_loaded = 0;
                                        if (load_case_int == length_val)
                                        {
                                            elem = last_elem + 1;
                                        }
                                    }
                                }
                            }
                        }

                        // After a complete walk the next value index is used. For general loads
                        // this moves to the next segment when a walk did not finish the current
                        // one.
                        load_case_int++;
                    }
                }
            }


            /// <summary>
            /// Material of the start section and the sizes a temperature gradient acts across, at
            /// the start (0) and the end (1) of a member part: b_h the widths, d_h the heights
            /// (bottom to top), as TryGetCharakteristicForTemperatureForceMemberSection gives them.
            /// </summary>
            static void GetSectionValues(VelkaData.MemberSection start_section, VelkaData.MemberSection end_section, out VelkaData.Material material, out double b_h_0, out double b_h_1, out double d_h_0, out double d_h_1, VelkaData.Materials materials)
            {
                VelkaData.Sections.TryGetCharakteristicForTemperatureForceMemberSection(start_section, end_section, materials, out _, out d_h_0, out d_h_1, out b_h_0, out b_h_1);
                // Sizes come from the start and end sections together, but the material is read
                // from the start section only. A section of any other kind gives a null material.
                material = start_section switch
                {
                    VelkaData.Section_stiffness st => st.physical_properties.GetMaterial(materials),
                    VelkaData.Section_geometry sg => sg.section_stiffness.physical_properties.GetMaterial(materials),
                    VelkaData.Section_matrix sm => sm.physical_properties.GetMaterial(materials),
                    _ => null
                };
            }

            /// <summary>
            /// Funkce, ktera prepocita teplotni zatizeni na skutecne ohybove zatizeni podle tuhosti prutu
            /// </summary>
            public static void FillMemberLoadTemperatureCalc(double lc_factor, int dir_tr, VelkaData.direction? dir_rot,  double[] value_t, double[] value_dt, double[] distances, bool flag_b, VelkaData.distance_type? distance_type, VelkaData.Materials materials, VelkaData.Mesh mesh, List<VelkaData.Member> member, ElementsSpecialChar ESC, FileLX lx, FilPXDS filPXDS, bool secExc = false)
            {
                // Nothing is added when both temperatures are missing. A missing array becomes
                // zeros of the other's length, so the interpolation below can read both.
                if (value_t == null && value_dt == null)
                    return;
                if (value_t == null)
                {
                    value_t = new double[value_dt.Length];
                }
                else if (value_dt == null)
                {
                    value_dt = new double[value_t.Length];
                }
                            

                //Pro urceny prvek
                var distances_org = distances;
                for (int ix = 0; ix < member.Count; ix++)
                {
                    // Reset per member because relative distances are scaled by each member's own
                    // length below.
                    distances = distances_org;
                    VelkaData.Material material = null;

                    double b_h_0 = 0;
                    double b_h_1 = 0;

                    //dole + nahore
                    double d_h_0 = 0;
                    double d_h_1 = 0;

                    var mto = mesh.mto.GetMacro1d(member[ix].id);

                    //Pro vypocet polohy tezistnich os 
                    double[] l = mesh.GetMacro1dLenghts(member[ix].id, true, false, false, false, null);

                    // Member length; it scales both relative distances and the parts' relative end
                    // distances.
                    double l_sum = l.Sum();


                    // Relative distances become lengths along this member. Example: [0, 0.5, 1] on
                    // a member of length 8 become [0, 4, 8].
                    if (distance_type != null && distance_type == VelkaData.distance_type.relative)
                    {
                        distances = SolverMc.Functions.MultiplyVector(l_sum, distances);
                    }


                    #region promenne

                    // distance_org and distance_org_next bound the current element along the
                    // member, from the start of the first processed element.
                    double distance_org = 0;
                    double distance_org_next = 0;

                    #endregion
                    // Index of the member part holding the current element. It only moves forward
                    // across elements.
                    int distanceIx = 0;
                    for (int iy = 0; iy < mto.lastElem - mto.firstElem + 1; iy++)
                    {
                        // When first0dElem is non-zero the walk starts at index 1, and
                        // distance_org is not advanced by the skipped element. When last0dElem is
                        // non-zero the walk stops before the last index.
                        if (iy == 0 && mto.first0dElem != 0)
                        {
                            iy++;
                        }
                        if (iy == ((mto.lastElem - mto.firstElem)) && mto.last0dElem != 0)
                            break;

                        #region promenne
                        int fpdr_c = mto.firstElem + iy;

                        // Every temperature load is given in the Local system with a load rotation
                        // of 0.
                        VelkaData.coordinete_system coordinete_system_v = VelkaData.coordinete_system.Local;

                        double load_rotation = 0;

                        //Pokud pocitame uprava zatizeni u profilu se zmenou prurezu
                        double[] help_support = null;
                        // With secExc, an element that has a section change passes the change's
                        // two magnitudes on with both temperature loads; otherwise null is passed.
                        if (secExc && filPXDS.element_1D != null && filPXDS.element_1D.section_change_type_id.TryGetValue(fpdr_c, out var section_change_id) && filPXDS.element_1D.element_1D_section_change.ContainsKey(section_change_id))
                        {
                            var change = filPXDS.element_1D.element_1D_section_change[section_change_id];

                            var magn_difference_support_5 = change.Item2;
                            help_support = new double[2] { magn_difference_support_5.Item1, magn_difference_support_5.Item2 };
                        }
                        else
                        {
                            help_support = null;
                        }
                        #endregion

                        // Advances while the element start is at or past the current part's end,
                        // taken as end_distance times l_sum. Example: parts ending at 0.5 and 1 on
                        // a member of length 8 put elements starting before 4 in part 0 and the
                        // rest in part 1. Past the last part, the member's remaining elements get
                        // no load.
                        int parts_count = member[ix].parts.Count;
                        while (distanceIx < parts_count && distance_org >= member[ix].parts[distanceIx].end_distance * l_sum)
                        {
                            distanceIx++;
                        }
                        if (distanceIx >= parts_count) break;

                        GetSectionValues(member[ix].parts[distanceIx].start_section, member[ix].parts[distanceIx].end_section, out material, out b_h_0, out b_h_1, out d_h_0, out d_h_1, materials);


                        // dist is the direction of the gradient load: 2 by default. For dir_rot y
                        // it becomes 3, and the width divisor is replaced by the negated heights,
                        // which also flips the sign of the result.
                        int dist = 2;
                        if (dir_rot != null && dir_rot == VelkaData.direction.y)
                        {
                            dist = 3;
                            b_h_0 = -d_h_0;
                            b_h_1 = -d_h_1;
                        }

                        // A thermal material is replaced by the one TakeMaterial selects for this
                        // element through ESC.
                        if (material is VelkaData.Material_thermal)
                        {
                            material = VelkaData.Material.TakeMaterial(1, fpdr_c, material, materials, ref ESC, ESC.member_temperature_water);
                        }

                        // Of the material parameters, only height is used below; its smallest
                        // entry multiplies both loads.
                        material.TryGetMaterialParametres(out double E_mod, out _, out double alpha, out double[] height, out _, out _);

                        // End of the current element along the member, the upper bound of the
                        // interpolation range.
                        distance_org_next += l[iy];

                        int flag_divie = 0;
                        // With flag_b, the member's first element is marked 1, the last 2, and a
                        // member of one element 3. These are the same marks the member loads use.
                        if (flag_b == true)
                        {
                            if (fpdr_c == mto.firstElem)
                            {
                                flag_divie = 1;
                            }

                            else if (fpdr_c == mto.lastElem)
                            {
                                flag_divie = 2;
                            }

                            if ((mto.firstElem == mto.lastElem) && fpdr_c == mto.firstElem)
                            {
                                flag_divie = 3;
                            }
                        }

                        #region Interpolace teplot

                        //Pokud jsou dany intervaly teplot na zacatku a konci pak se provadi interpolace zatizeni pro jednotlive useky
                        List<double> list_distance = new List<double>() { distance_org, distance_org_next };
                        
                        // Both temperature series are read over the element's range. The results
                        // are used as pairs where Item1 is a value and Item2 a position along the
                        // member.
                        var najdi_value_t = SolverMc.Functions.NajdiHodnoty(value_t.ToList(), distances.ToList(), list_distance, false);
                        var najdi_value_dt = SolverMc.Functions.NajdiHodnoty(value_dt.ToList(), distances.ToList(), list_distance, false);



                        // Consecutive results bound sub-pieces of the element. A sub-piece whose
                        // two dt positions coincide within 1e-6 is skipped.
                        for (int ic = 0; ic < najdi_value_t.Count - 1; ic++)
                        {
                            double diff_atol = 0.000001;
                            bool eq_value = Math.Abs(najdi_value_dt[ic].Item2 - najdi_value_dt[ic + 1].Item2) < diff_atol;

                            if (eq_value == false)
                            {

                                // Axial part: lc_factor times the uniform temperature times the
                                // smallest height entry.
                                double b_help_0 = (lc_factor * najdi_value_t[ic].Item1) * height.Min();
                                double b_help_1 = (lc_factor * najdi_value_t[ic + 1].Item1) * height.Min();
                                // Bending part: lc_factor times dt times the same minimum, divided
                                // by the mean of b_h_0 and b_h_1, then negated. Example: dt 20,
                                // minimum 0.5 and widths 0.4 and 0.6 give -(20 * 0.5) / 0.5 = -20.
                                double d_help_0 = -(lc_factor * najdi_value_dt[ic].Item1) * height.Min() / (b_h_0 / 2 + b_h_1 / 2);
                                double d_help_1 = -(lc_factor * najdi_value_dt[ic + 1].Item1) * height.Min() / (b_h_0 / 2 + b_h_1 / 2);

                                // Sub-piece ends as fractions of the element, measured from
                                // distance_org.
                                var distance_org_help_1 = (najdi_value_dt[ic].Item2 - distance_org) / l[iy];
                                var distance_org_help_2 = (najdi_value_dt[ic + 1].Item2 - distance_org) / l[iy];


                                // A load is added only if one end is non-zero and not NaN. Equal
                                // ends give degree 2 (constant) and differing ends degree 3.
                                // force_type is 0 for the axial load along dir_tr and 1 for the
                                // bending load along dist.
                                if ((!double.IsNaN(b_help_0) && b_help_0 != 0) || (!double.IsNaN(b_help_1) && b_help_1 != 0))
                                {
                                    AddMemberLoadToListVar(fpdr_c, 1, 0, dir_tr, b_help_0 == b_help_1 ? 2 : 3, b_help_0, b_help_1, distance_org_help_1, distance_org_help_2, coordinete_system_v, null, null, load_rotation,
                                        0, 0, flag_divie, null, lx, null, false, mesh, 0, null, help_support);
                                }

                                if ((!double.IsNaN(d_help_0) && d_help_0 != 0) || (!double.IsNaN(d_help_1) && d_help_1 != 0))
                                {
                                    AddMemberLoadToListVar(fpdr_c, 1, 1, dist, d_help_0 == d_help_1 ? 2 : 3, d_help_0, d_help_1, distance_org_help_1, distance_org_help_2, coordinete_system_v, null, null, load_rotation,
                                        0, 0, flag_divie, null, lx, null, false, mesh, 0, null, help_support);
                                }
                            }
                        }

                        // Moves the element start on by the full element length, ready for the
                        // next element's range and part lookup.
                        distance_org = distance_org + l[iy];
                        #endregion

                    }
                }
            }

                /// <summary>
                /// Recalculate member loads from element too node
                /// Mam n silovych uloh na n prvcich krute vazby mezi prvky nejsou, mam n+1 uzlu,
                /// chci ulohu t.z. na kazdem uzlu vector f_i elementy jsou zavesene na ploche, 
                /// coz soucasne implikuje ze ty prvky jsou zavesene na hranici 
                /// </summary>
                /// <param name="element_number">Number of element</param>
                /// <param name="load_type">GLOBAL/LOCAL</param>
                /// <param name="direction">-3,-2,-1,0,1,2,3 (-/+ denotes coordinete in direction)</param>
                /// <param name="load_degree">1 concentrated/2 constant/3 general</param>
                public static void ReCalculateElementForceIntoNodeForce(
                    int element_number, int load_type, int force_type,
                    int direction, int load_degree, double value_1, double value_2, double distance_1, double distance_2, double length, double[] vector_length,
                    FileTR fileTR, out double[] start_force, out double[] end_force, out double[] start_moment, out double[] end_moment)
                {
                    // Fresh zero arrays; only the component of the load direction receives force
                    // before the transformation below.
                    start_force = new double[3];
                    end_force = new double[3];
                    start_moment = new double[3];
                    end_moment = new double[3];

                    //Index ve smeru zatizeni
                    int index = System.Math.Abs(direction) - 1;

                    double m_2 = 12;
                    double[] vec_of_dim_3_with_1_in_direction = new double[3];

                    switch (load_degree)
                    {
                        // Point load: distance_1 is the relative position, and the force is split
                        // by the lever rule. Example: value 8 at 0.25 gives 6 to the start and 2
                        // to the end.
                        case 1:
                            //Bodova sila se rozklada linearne podle polohy                            
                            start_force[index] = value_1 * (1 - distance_1);
                            end_force[index] = value_1 * (distance_1);
                            break;
                        case 2:

                            //Delkove zatizeni se pro uzel promita jako mensi velicina pokud jde o uzlove zatizeni
                            var variable_1_length = value_1 * (distance_2 - distance_1) * length;
                            // Uniform load: the resultant value * (distance_2 - distance_1) *
                            // length acts at the middle of the loaded range. Example: value 5 from
                            // 0.2 to 0.6 on length 10 gives 20 at 0.4, split 12 to the start and 8
                            // to the end.
                            var middle_distance = (distance_1 + distance_2) / 2;

                            start_force[index] = variable_1_length * (1 - middle_distance);
                            end_force[index] = variable_1_length * (middle_distance);

                            switch (direction)
                            {
                                case -1:
                                case 1:
                                    start_moment[0] = 0;
                                    start_moment[1] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[2];
                                    start_moment[2] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[1];

                                    end_moment[0] = 0;
                                    end_moment[1] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[2];
                                    end_moment[2] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[1];
                                    break;
                                case -2:
                                case 2:
                                    start_moment[0] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[2];
                                    start_moment[1] = 0;
                                    start_moment[2] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[0];

                                    end_moment[0] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[2];
                                    end_moment[1] = 0;
                                    end_moment[2] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[0];
                                    break;
                                case -3:
                                case 3:
                                    start_moment[0] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[1];
                                    start_moment[1] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[0];
                                    start_moment[2] = 0;

                                    end_moment[0] = (-value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[1];
                                    end_moment[1] = (value_1 * length / m_2) * vec_of_dim_3_with_1_in_direction[0];
                                    end_moment[2] = 0;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 3:

                            //varying load across distances
                            var variable_3_length = (value_1 + value_2) / 2 * (distance_2 - distance_1) * length;
                            // Trapezoidal load: the resultant is the mean value times the loaded
                            // length, acting at the trapezoid centroid. Example: values 2 and 4
                            // over the whole length 3 give 9 at 1/3 * 10/6 ≈ 0.556, split 4 to the
                            // start and 5 to the end.
                            var middle_distance_4 = distance_1 + (distance_2 - distance_1) / 3 * (value_1 + 2 * value_2) / (value_1 + value_2);

                            var start_force_result = variable_3_length * (1 - middle_distance_4);
                            var end_force_result = variable_3_length - start_force_result;

                            start_force[index] = start_force_result;
                            end_force[index] = end_force_result;

                            break;
                        default:
                            // Any degree other than 1, 2 or 3 aborts with an exception.
                            throw new Exception("Unknown load degree for convvert. Type: " + load_degree.GetType() + ".");

                    }


                    //Pokud je smer kladny, pak se sily prepocitaji transformacni matici elementu
                    double[] tr_matrix = null;
                    // Only positive directions are transformed with the element's matrix; negative
                    // directions keep their components as computed above.
                    if (direction > 0)
                    {
                        tr_matrix = fileTR.GetTrMatrixOf1dElementWithoutEcc(element_number);

                        start_force = SolverMc.Functions.MatrixXVector(tr_matrix, start_force);
                        end_force = SolverMc.Functions.MatrixXVector(tr_matrix, end_force);
                    }

                    // Start and end eccentricity offsets of the element. Each non-zero force adds
                    // the cross product offset × force to the moment at its own end, on top of the
                    // moments already set. Example: start offset (0, 0, 0.2) and start force (5,
                    // 0, 0) add 1 to start_moment[1].
                    var respo = fileTR.GetEccOf1dElement(element_number);

                    if (respo.Item1 != null || respo.Item2 != null)
                    {
                        for (int i = 0; i < start_force.Length; i++)
                        {
                            switch (i)
                            {
                                case 0:

                                    if (respo.Item1 != null && start_force[i] != 0)
                                    {
                                        start_moment[0] += start_force[i] * 0;
                                        start_moment[1] += start_force[i] * (respo.Item1[2]); //z
                                        start_moment[2] -= start_force[i] * (respo.Item1[1]);//y
                                    }
                                    
                                    if (respo.Item2 != null && end_force[i] != 0)
                                    {
                                        end_moment[0] += end_force[i] * 0;
                                        end_moment[1] += end_force[i] * (respo.Item2[2]); //z
                                        end_moment[2] -= end_force[i] * (respo.Item2[1]);//y                            
                                    }
                                    break;
                                case 1:
                                    if (respo.Item1 != null && start_force[i] != 0)
                                    {
                                        start_moment[0] -= start_force[i] * (respo.Item1[2]); //z
                                        start_moment[1] += start_force[i] * 0;
                                        start_moment[2] += start_force[i] * (respo.Item1[0]); //x
                                    }

                                    if (respo.Item2 != null && end_force[i] != 0)
                                    {
                                        end_moment[0] -= end_force[i] * (respo.Item2[2]); //z
                                        end_moment[1] += end_force[i] * 0;
                                        end_moment[2] += end_force[i] * (respo.Item2[0]); //x                            
                                    }
                                    break;
                                case 2:
                                    if (respo.Item1 != null && start_force[i] != 0)
                                    {
                                        start_moment[0] += start_force[i] * (respo.Item1[1]); //y
                                        start_moment[1] -= start_force[i] * (respo.Item1[0]); //x
                                        start_moment[2] += start_force[i] * 0;
                                    }
                                    if (respo.Item2 != null && end_force[i] != 0)
                                    {
                                        end_moment[0] += end_force[i] * (respo.Item2[1]); //y
                                        end_moment[1] -= end_force[i] * (respo.Item2[0]); //x
                                        end_moment[2] += end_force[i] * 0;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
        }

        #endregion
        #endregion
    }
}
