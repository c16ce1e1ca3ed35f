/*
 * Turns line loads on mesh lines into equivalent nodal forces and moments, summed into a
 * dictionary keyed by node id and degree of freedom. With no rotation, each line is walked part by
 * part, where a part is the span between two consecutive mesh nodes. The uniform, variable or
 * concentrated load on each part is split between the part's two end nodes, then transformed,
 * given eccentricity moments and added to the dictionary. With a rotation, the load values are
 * first resolved into x, y and z components. The method then calls itself once per component and
 * per line, with no rotation and a length ratio as the load factor. Callers pass one nodal_load
 * dictionary, so the results of every call, recursive ones included, land in the same place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static SolverM.VelkaData;
using static SolverM.MinorTask;
using SolverMc;
using static SolverMc.Functions;
using static SolverMc.Functions.Mathematical;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class NodalLoad
        {
            public partial class NodalLoadBase
            {
                /// <summary>
                /// values hold the load intensities, or the point loads for concentrate, and
                /// distances_org holds their positions along the line in meters or as fractions.
                /// lc_factor scales all values, and dir picks the force or moment axis. ecc_s and
                /// ecc_e are offsets interpolated along the line. nodal_load is changed in place
                /// and nothing is returned. A null load_type throws in the non-rotated branch.
                /// </summary>
                public static void FillLineLoadBase(double[] ecc_s, double[] ecc_e, coordinete_system? coordinete_system, double[] values, double[] distances_org, Rotation rotation, double lc_factor, line_load_type? load_type, direction? dir, distance_type? distance_type, projection? proj, SortedDictionary<Tuple<int, int>, double> nodal_load, List<Line> line, VelkaData.Mesh mesh, TaskInfo info, load_mass_conversion? mass_conversion = null, bool? global_axis_down = null, bool add_moment = true)
                {
                    // Without a rotation, the load is applied directly on the axis given by dir.
                    // Every recursive call from the rotated branch lands here, because those calls
                    // always pass rotation as null.
                    if (rotation == null)
                    {
                        // Scaling once up front means every part below works with factored values.
                        // A factor of exactly 1 skips the call.
                        if (lc_factor != 1)
                            values = LXFunction.ValueMultiplicationVector(lc_factor, values);
                        for (int i = 0; i < line.Count; i++)
                        {
                            // Each line starts from its own copy of the given positions, because
                            // the Percentage step below replaces them with meter values for that
                            // line only.
                            double[] distances = CopyArray(distances_org);

                            // A line whose id is not in the mesh line table is skipped with no
                            // error. i_line then indexes mesh.lin.lines, which holds the node list
                            // of the line.
                            if (mesh.lin.line_table.TryGetValue(line[i].id, out int i_line))
                            {
                                // These switches tell the length routines which coordinate axes
                                // count when part lengths are measured. All three count unless a
                                // projected load clears one.
                                bool add_x = true;
                                bool add_y = true;
                                bool add_z = true;

                                // Only the Projection setting clears a flag. A force along an
                                // axis, or a moment about it, passes false for that same axis to
                                // the length routine, so the part lengths depend on the other two
                                // axes.
                                if (proj != null && proj.HasValue)
                                    if (proj.GetValueOrDefault() != projection.Element && proj.GetValueOrDefault() == projection.Projection && dir != null && dir.HasValue)
                                        switch (dir.GetValueOrDefault())
                                        {
                                            case direction.x: add_x = false; break;
                                            case direction.y: add_y = false; break;
                                            case direction.z: add_z = false; break;
                                            case direction.phi_x: add_x = false; break;
                                            case direction.phi_y: add_y = false; break;
                                            case direction.phi_z: add_z = false; break;
                                        }

                                // lenghth_first holds one length per part, in node order along the
                                // line. Its index matches the node pairs read from mesh.lin.lines
                                // further down.
                                double[] lenghth_first = mesh.lin.GetLenghtLineParts(line[i].id, mesh, add_x, add_y, add_z);
                                if (rotation != null)
                                {
                                    List<int> nodes = mesh.lin.GetNodesOnLine(line[i].id);
                                    for (int j = 0; j < nodes.Count - 1; j++)
                                    {
                                        double[] ccs = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(nodes[j]));
                                        double[] cce = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(nodes[j + 1]));
                                        lenghth_first[j] = Mesh.CalcDistanceTwoPoints(ccs, cce, add_x, add_y, add_z);
                                    }
                                }

                                //load to percentage
                                if (distance_type != null && distance_type.HasValue)
                                    switch (distance_type.GetValueOrDefault())
                                    {
                                        //nothing change
                                        case VelkaData.distance_type.Meters: break;
                                        // Percentage positions are multiplied by the sum of the
                                        // part lengths, so they are given as fractions of the
                                        // line. For example, 0.25 on a line whose parts sum to 8
                                        // becomes 2.
                                        case VelkaData.distance_type.Percentage:
                                            distances = LXFunction.ValueMultiplicationVector(Sum(lenghth_first), distances);
                                            break;
                                    }

                                // A null load type stops the whole call with an exception, but
                                // only after a line has been found in the mesh table. An empty
                                // line list, or one with only unknown lines, returns without
                                // error.
                                if (load_type == null)
                                    throw new Exception("Wrong data. load_type on function FillLineLoadBase");

                                // For variable loads these are filled as matching lists:
                                // force_start holds positions along the line and force_end the
                                // intensity at each position, as the trapezoid formulas below read
                                // them.
                                List<double> force_start = new List<double>();
                                List<double> force_end = new List<double>();

                                if (load_type != null && load_type.HasValue && load_type.GetValueOrDefault() == line_load_type.variable)
                                    VariableLoadToPartElement(lenghth_first, values, distances, out force_start, out force_end);

                                // k is shared by all parts of this line and points to the next
                                // load segment or point still to be placed, so each is used once
                                // while the part loop moves forward. lenghth is the running end
                                // position of the current part.
                                int k = 0;
                                double lenghth = 0;
                                for (int part = 0; part < lenghth_first.Length; part++)
                                {
                                    // distance is the length of the current part. After the
                                    // addition, lenghth - distance is the part's start position
                                    // and lenghth its end position.
                                    double distance = lenghth_first[part];

                                    lenghth += distance;

                                    // The part joins the line's node at index part and the node
                                    // after it. A node id of 0 causes the part to be skipped. Its
                                    // length has already moved lenghth on, so positions on later
                                    // parts stay aligned.
                                    int[] loc_elem = new int[2] { mesh.lin.lines[i_line][part], mesh.lin.lines[i_line][part + 1] };
                                    if (!loc_elem.Any(x => x == 0))
                                    {
                                        // vector_line runs from the first node to the second and
                                        // is not normalized. Its components therefore carry the
                                        // part length into the end-moment formulas.
                                        double[] vector_line = CreateVectorAB(mesh.GetNodeCoordinate(loc_elem[0]), mesh.GetNodeCoordinate(loc_elem[1]));

                                        // l_all is the full line length; it turns positions into
                                        // fractions for the eccentricity interpolation.
                                        double l_all = lenghth_first.Sum();

                                        if (rotation != null)
                                        {
                                            double[] ccs = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(loc_elem[0]));
                                            double[] cce = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(loc_elem[1]));
                                            vector_line = CreateVectorAB(ccs, cce);
                                            for (int l = 0; l < vector_line.Length; l++)
                                                vector_line[l] = Math.Abs(vector_line[l]);
                                        }

                                        // A global-x load with no projection setting gets no end
                                        // moments, because the zero vector cancels every
                                        // vector_line term in the x formulas of both the uniform
                                        // and the variable case.
                                        if (dir != null && dir.GetValueOrDefault() == direction.x && proj == null)
                                            vector_line = new double[3];

                                        // values_i and values_j are the force triples at the first
                                        // and second node, and values_m and values_n are the
                                        // moment triples at the same nodes. Indexes 0, 1 and 2 are
                                        // x, y and z.
                                        double[] values_i = new double[3];
                                        double[] values_m = new double[3];
                                        double[] values_j = new double[3];
                                        double[] values_n = new double[3];

                                        // Dividing by 2 splits a part's resultant equally between
                                        // its ends. Dividing by 12 and multiplying by a
                                        // vector_line component gives a moment of the form qL²/12.
                                        double coef_first = 2;
                                        double coef_second = 12;

                                        if (load_type != null)
                                            switch (load_type.GetValueOrDefault())
                                            {
                                                // For a uniform load, the resultant
                                                // values[0]*distance goes half to each end node.
                                                // Only values[0] is read, so a uniform load uses its
                                                // first value alone.
                                                case line_load_type.uniform:
                                                    {
                                                    double[] prohiba_x = null;
                                                    //coef combine how it is load
                                                    if (dir != null && dir.HasValue)
                                                        switch (dir.GetValueOrDefault())
                                                        {
                                                            // For each force axis, the end moment at the first
                                                            // node equals qL/12 times the cross product of
                                                            // vector_line with a unit vector along that axis.
                                                            // The second node gets the same moment with the
                                                            // opposite sign.
                                                            case direction.x:

                                                                values_i[0] = (values[0] * distance) / coef_first;

                                                                values_m[0] = 0d;
                                                                values_m[1] = values[0] * distance / coef_second * vector_line[2];
                                                                values_m[2] = -values[0] * distance / coef_second * vector_line[1];

                                                                values_j[0] = (values[0] * distance) / coef_first;

                                                                values_n[0] = 0;
                                                                values_n[1] = -values[0] * distance / coef_second * vector_line[2];
                                                                values_n[2] = values[0] * distance / coef_second * vector_line[1];
                                                                break;
                                                            case direction.y:
                                                                values_i[1] = (values[0] * distance) / coef_first;

                                                                values_m[0] = -values[0] * distance / coef_second * vector_line[2];
                                                                values_m[1] = 0;
                                                                values_m[2] = values[0] * distance / coef_second * vector_line[0];

                                                                values_j[1] = (values[0] * distance) / coef_first;

                                                                values_n[0] = values[0] * distance / coef_second * vector_line[2];
                                                                values_n[1] = 0;
                                                                values_n[2] = -values[0] * distance / coef_second * vector_line[0];
                                                                break;
                                                            // Example: q = 10 on a part from (0,0,0) to (2,0,0)
                                                            // gives distance 2 and vector_line (2,0,0). Each end
                                                            // gets 10 in z, values_m[1] = -10*2/12*2 ≈ -3.333
                                                            // and values_n[1] = +3.333, that is qL²/12 with
                                                            // opposite signs.
                                                            case direction.z:
                                                                values_i[2] = (values[0] * distance) / coef_first;

                                                                values_m[0] = values[0] * distance / coef_second * vector_line[1];
                                                                values_m[1] = -values[0] * distance / coef_second * vector_line[0];
                                                                values_m[2] = 0;

                                                                values_j[2] = (values[0] * distance) / coef_first;

                                                                values_n[0] = -values[0] * distance / coef_second * vector_line[1];
                                                                values_n[1] = values[0] * distance / coef_second * vector_line[0];
                                                                values_n[2] = 0;
                                                                break;
                                                            // A distributed moment about x gives no end forces.
                                                            // Half of values[0]*distance goes to each end as a
                                                            // moment about x.
                                                            case direction.phi_x: values_m[0] = (values[0] * distance) / coef_first; values_n[0] = (values[0] * distance) / coef_first; break;
                                                            case direction.phi_y:
                                                                // Only for the TORTETRA system without projection, a
                                                                // distributed moment about y or z goes through PROH
                                                                // with case 41. That result gives end forces as well
                                                                // as end moments.
                                                                if ((proj != null && info.system == Manager.e_system.TORTETRA) || info.system != Manager.e_system.TORTETRA)
                                                                {
                                                                    // Outside the PROH case, the resultant moment is
                                                                    // halved between the two ends, just as for phi_x.
                                                                    values_m[1] = (values[0] * distance) / coef_first;
                                                                    values_n[1] = (values[0] * distance) / coef_first;
                                                                }
                                                                else
                                                                {
                                                                    // Position fraction 1 covers the whole part. In the
                                                                    // PROH result, entries 0 and 2 are added negated to
                                                                    // the z forces at the first and second node, and
                                                                    // entries 1 and 3 go to the moments about y.
                                                                    PROH(41, 1, values[0], distance, 1, 1, out prohiba_x);
                                                                    values_i[2] += -prohiba_x[0];
                                                                    values_j[2] += -prohiba_x[2];
                                                                    values_m[1] += prohiba_x[1];
                                                                    values_n[1] += prohiba_x[3];
                                                                }
                                                                break;
                                                            case direction.phi_z:
                                                                if ((proj != null && info.system == Manager.e_system.TORTETRA) || info.system != Manager.e_system.TORTETRA)
                                                                {
                                                                    values_m[2] = (values[0] * distance) / coef_first;
                                                                    values_n[2] = (values[0] * distance) / coef_first;
                                                                }
                                                                else
                                                                {
                                                                    // This uses the same PROH call as phi_y, but entries
                                                                    // 0 and 2 go into the y forces without a sign
                                                                    // change, and entries 1 and 3 into the moments about
                                                                    // z.
                                                                    PROH(41, 1, values[0], distance, 1, 1, out prohiba_x);
                                                                    values_i[1] += prohiba_x[0];
                                                                    values_j[1] += prohiba_x[2];
                                                                    values_m[2] += prohiba_x[1];
                                                                    values_n[2] += prohiba_x[3];
                                                                }
                                                                break;
                                                            // direction.all puts half the resultant into every
                                                            // force component at both ends and adds no moments.
                                                            case direction.all:
                                                                for (int j = 0; j < 3; j++)
                                                                {
                                                                    values_i[j] = (values[0] * distance) / coef_first;
                                                                    values_j[j] = (values[0] * distance) / coef_first;
                                                                }
                                                                break;
                                                            default: break;
                                                        }
                                                    }
                                                    break;
                                                // Each trapezoid segment, from force_start[k] to
                                                // force_start[k+1], is handled by the part it starts
                                                // in. Segments are taken in order through k across
                                                // the whole line.
                                                case line_load_type.variable:

                                                    // This tolerance lets a segment that starts at the
                                                    // part start, within rounding, still count as lying
                                                    // in this part.
                                                    double epsilon = 0.00000001;

                                                    // The loop stops when no segment is left, since the
                                                    // last position has no segment after it, or when the
                                                    // next segment starts at or beyond this part's end.
                                                    while (force_start.Count - 1 > k && lenghth > force_start[k])
                                                    {
                                                        // A segment that starts earlier than this part's
                                                        // start minus the tolerance ends the loop without
                                                        // advancing k.
                                                        if (lenghth - distance - epsilon <= force_start[k])
                                                        {
                                                            // The segment resultant is the trapezoid area: the
                                                            // mean of the two intensities times the segment
                                                            // length.
                                                            double partial_force = (force_end[k] + force_end[k + 1]) / 2 * (force_start[k + 1] - force_start[k]);

                                                            // This is the trapezoid centroid measured along the
                                                            // line. For 2 and 4 over 3 from 0 it is 3/3*(2+8)/6
                                                            // ≈ 1.667. If the two intensities sum to zero the
                                                            // segment midpoint is used.
                                                            double centroid = (force_end[k] + force_end[k + 1]) == 0 ? (force_start[k] + force_start[k + 1]) / 2 : force_start[k] + (((force_start[k + 1] - force_start[k]) / 3) * (force_end[k] + 2 * force_end[k + 1]) / (force_end[k] + force_end[k + 1]));

                                                            // The resultant is split by the lever rule about the
                                                            // part's end node: val_i is the share at the first
                                                            // node and val_j the rest. Example: a part from 0 to
                                                            // 4 and a segment from 0 to 3 with intensities 2 and
                                                            // 4 give area 9 and centroid ≈ 1.667, so val_i =
                                                            // 9*(4-1.667)/4 = 5.25 and val_j = 3.75.
                                                            double val_i = partial_force * (lenghth - centroid) / distance;
                                                            double val_j = partial_force - val_i;

                                                            // The end-moment factor uses the segment resultant
                                                            // in place of q times L. It matches the uniform
                                                            // formula when a constant segment covers the whole
                                                            // part.
                                                            double val_m = (1 / 12d) * partial_force;

                                                            //FEIN 13. skript page 29.
                                                            //PROHIBA load 41, 45 (Examples of partial loads)
                                                            double[] prohiba_x = null;
                                                            // In the TORTETRA branch, 45 is the varying partial-load
                                                            // case and 41 the constant one. The two PROH calls
                                                            // take positions as fractions of the part.
                                                            int prohiba_number = 0;

                                                            //coef combine how it is load
                                                            if (dir != null && dir.HasValue)
                                                                switch (dir.GetValueOrDefault())
                                                                {
                                                                    // These direction cases mirror the uniform ones but
                                                                    // add with +=, because several segments can fall in
                                                                    // one part.
                                                                    case direction.x:
                                                                        values_i[0] += val_i;

                                                                        values_m[0] += 0;
                                                                        values_m[1] += val_m * vector_line[2];
                                                                        values_m[2] += -val_m * vector_line[1];

                                                                        values_j[0] += val_j;

                                                                        values_n[0] += 0;
                                                                        values_n[1] += -val_m * vector_line[2];
                                                                        values_n[2] += val_m * vector_line[1];
                                                                        break;
                                                                    case direction.y:
                                                                        values_i[1] += val_i;

                                                                        values_m[0] += -val_m * vector_line[2];
                                                                        values_m[1] += 0;
                                                                        values_m[2] += val_m * vector_line[0];

                                                                        values_j[1] += val_j;

                                                                        values_n[0] += val_m * vector_line[2];
                                                                        values_n[1] += 0;
                                                                        values_n[2] += -val_m * vector_line[0];
                                                                        break;
                                                                    case direction.z:
                                                                        values_i[2] += val_i;

                                                                        values_m[0] += val_m * vector_line[1];
                                                                        values_m[1] += -val_m * vector_line[0];
                                                                        values_m[2] += 0;

                                                                        values_j[2] += val_j;

                                                                        values_n[0] += -val_m * vector_line[1];
                                                                        values_n[1] += val_m * vector_line[0];
                                                                        values_n[2] += 0;
                                                                        break;
                                                                    // A distributed moment about x is split by the same
                                                                    // lever rule into the two end moments.
                                                                    case direction.phi_x: values_m[0] += val_i; values_n[0] += val_j; break;
                                                                    case direction.phi_y:
                                                                        if ((proj != null && info.system == Manager.e_system.TORTETRA) || info.system != Manager.e_system.TORTETRA)
                                                                        {
                                                                            values_m[1] += val_i; values_n[1] += val_j;
                                                                        }
                                                                        else
                                                                        {
                                                                            prohiba_number = 45;
                                                                            if (force_end[k] == force_end[k + 1]) prohiba_number = 41;
                                                                            // The first call puts the segment end at its offset
                                                                            // from the part start divided by the part length,
                                                                            // with the end intensity. When the segment starts
                                                                            // inside the part, the offset is positive and a
                                                                            // second call at the start position uses the start
                                                                            // intensity. CreateVectorAB then subtracts that
                                                                            // second result from the first.
                                                                            PROH(prohiba_number, (force_start[k + 1] - lenghth + distance) / distance, force_end[k + 1], distance, 1, 1, out prohiba_x);
                                                                            if (force_start[k] - lenghth + distance > 0)
                                                                            {
                                                                                PROH(prohiba_number, (force_start[k] - lenghth + distance) / distance, force_end[k], distance, 1, 1, out double[] prohiba_x_2);
                                                                                prohiba_x = CreateVectorAB(prohiba_x_2, prohiba_x);
                                                                            }

                                                                            // As in the uniform case, entries 0 and 2 go into
                                                                            // the z forces negated, and entries 1 and 3 into the
                                                                            // moments about y.
                                                                            values_i[2] += -prohiba_x[0];
                                                                            values_j[2] += -prohiba_x[2];
                                                                            values_m[1] += prohiba_x[1];
                                                                            values_n[1] += prohiba_x[3];
                                                                        }
                                                                        break;
                                                                    case direction.phi_z:
                                                                        if ((proj != null && info.system == Manager.e_system.TORTETRA) || info.system != Manager.e_system.TORTETRA)
                                                                        {
                                                                            values_m[2] += val_i; values_n[2] += val_j;
                                                                        }
                                                                        else
                                                                        {
                                                                            prohiba_number = 45;
                                                                            if (force_end[k] == force_end[k + 1]) prohiba_number = 41;
                                                                            PROH(prohiba_number, (force_start[k + 1] - lenghth + distance) / distance, force_end[k + 1], distance, 1, 1, out prohiba_x);
                                                                            if (force_start[k] - lenghth + distance > 0)
                                                                            {
                                                                                PROH(prohiba_number, (force_start[k] - lenghth + distance) / distance, force_end[k], distance, 1, 1, out double[] prohiba_x_2);
                                                                                prohiba_x = CreateVectorAB(prohiba_x_2, prohiba_x);
                                                                            }

                                                                            // This mirrors phi_y, but the PROH forces go into
                                                                            // the y components without a sign change, and the
                                                                            // moments go about z.
                                                                            values_i[1] += prohiba_x[0];
                                                                            values_j[1] += prohiba_x[2];
                                                                            values_m[2] += prohiba_x[1];
                                                                            values_n[2] += prohiba_x[3];
                                                                        }
                                                                        break;
                                                                    // direction.all adds the lever-rule shares to every
                                                                    // force component and adds no moments.
                                                                    case direction.all:
                                                                        for (int j = 0; j < 3; j++)
                                                                        {
                                                                            values_i[j] += val_i;
                                                                            values_j[j] += val_j;
                                                                        }
                                                                        break;
                                                                    default: break;
                                                                }
                                                        }
                                                        else
                                                            break;
                                                        k++;
                                                    }
                                                    break;
                                                // For concentrated loads, values[k] is the load at
                                                // distances[k]: the two arrays run in parallel, and
                                                // k walks the points in order along the line.
                                                case line_load_type.concentrate:
                                                    // A point is taken by the first part whose closed
                                                    // range from start to end contains it. At a shared
                                                    // node, the part ending there takes it, and k++
                                                    // stops the next part from taking it again.
                                                    while (distances.Length > k && lenghth >= distances[k] && lenghth - distance <= distances[k])
                                                    {
                                                        // val_i is the distance from the point to the part's
                                                        // end node, so the first node receives
                                                        // val_i/distance of the load. Example: a part from 2
                                                        // to 6 (distance 4) with a load of 10 at 3 gives
                                                        // val_i = 3, so the first node gets 7.5 and the
                                                        // second 2.5.
                                                        double val_i = lenghth - distances[k];
                                                        double val_j = distance - val_i;

                                                        if (dir != null && dir.HasValue)
                                                            switch (dir.GetValueOrDefault())
                                                            {
                                                                case direction.x: values_i[0] += (val_i * values[k]) / distance; values_j[0] += (val_j * values[k]) / distance; break;
                                                                case direction.y: values_i[1] += (val_i * values[k]) / distance; values_j[1] += (val_j * values[k]) / distance; break;
                                                                case direction.z: values_i[2] += (val_i * values[k]) / distance; values_j[2] += (val_j * values[k]) / distance; break;
                                                                // Point moments about an axis are split by the same
                                                                // ratio into end moments.
                                                                case direction.phi_x: values_m[0] += (val_i * values[k]) / distance; values_n[0] += (val_j * values[k]) / distance; break;
                                                                case direction.phi_y: values_m[1] += (val_i * values[k]) / distance; values_n[1] += (val_j * values[k]) / distance; break;
                                                                case direction.phi_z: values_m[2] += (val_i * values[k]) / distance; values_n[2] += (val_j * values[k]) / distance; break;
                                                                case direction.all:
                                                                    for (int j = 0; j < 3; j++)
                                                                    {
                                                                        values_i[j] += (val_i * values[k]) / distance;
                                                                        values_j[j] += (val_j * values[k]) / distance;
                                                                    }
                                                                    break;
                                                                default: break;
                                                            }

                                                        k++;
                                                    }
                                                    break;
                                                default: break;
                                            }

                                        if (rotation != null)
                                        {
                                            values_i = MatrixXVector(rotation.AssignRotationMatrixArray(), values_i);
                                            values_m = MatrixXVector(rotation.AssignRotationMatrixArray(), values_m);
                                            values_j = MatrixXVector(rotation.AssignRotationMatrixArray(), values_j);
                                            values_n = MatrixXVector(rotation.AssignRotationMatrixArray(), values_n);
                                        }

                                        // A is the part's node-to-node vector, and the matrix T
                                        // for this part is built from it.
                                        double[] A = CreateVectorAB(mesh.GetNodeCoordinate(loc_elem[0]), mesh.GetNodeCoordinate(loc_elem[1]));
                                        double[] T = null;
                                        // A rotation stored on the line builds T through TransB.
                                        // The angle is turned from radians into degrees for that
                                        // call, and the full line length is passed as L. Without a
                                        // stored rotation, T comes from
                                        // MatrixRotationVectorToGlobalSystem with A and 0.
                                        if (line[i].rotation != null)
                                        {
                                            switch (line[i].rotation)
                                            {
                                                case VelkaData.RotationByAngle a:
                                                    T = FortranFunctions.TransB(A, angle: a.angle / Math.PI * 180, coordinete_system_angle: VelkaData.coordinete_system.Global, L: lenghth_first.Sum(), coordinete_system: VelkaData.coordinete_system.Global, rotation_def: FortranFunctions.e_rotation_def.Angle).T;
                                                    break;
                                                case VelkaData.RotationByAngleAroundAxis a:
                                                    T = FortranFunctions.TransB(A, angle: a.angle / Math.PI * 180, coordinete_system_angle: VelkaData.coordinete_system.Global, L: lenghth_first.Sum(), coordinete_system: VelkaData.coordinete_system.Global, rotation_def: FortranFunctions.e_rotation_def.Y_by_point).T;
                                                    break;
                                                // For a reference node, xz runs from the part's
                                                // first node to the node's coordinates. When an
                                                // angle is set, xz is first turned about A by
                                                // RodriguesRotateVector, and then TransB uses it.
                                                case VelkaData.RotationByNode r:
                                                    double[] xz = CreateVectorAB(mesh.GetNodeCoordinate(loc_elem[0]), r.coordinates);
                                                    if (r.rotation_angle != null)
                                                        xz = RodriguesRotateVector(xz, A, r.rotation_angle);
                                                    T = FortranFunctions.TransB(A, L: lenghth_first.Sum(), rotation_def: FortranFunctions.axis_rotation(r.axis), xz: xz).T;
                                                    break;
                                            }
                                        }
                                        else
                                            MatrixRotationVectorToGlobalSystem(A, 0, out T);

                                        // These are the eccentricity offsets at the two nodes.
                                        // They stay null when neither offset array is given, and
                                        // then no eccentricity moment is added.
                                        double[] ecc_values_i = null;
                                        double[] ecc_values_j = null;
                                        if (ecc_s != null || ecc_e != null)
                                        {
                                            ecc_values_i = new double[3];
                                            ecc_values_j = new double[3];

                                            // Only the y and z slots are filled. ecc_s[l] and
                                            // ecc_e[l] are interpolated at the fraction of the
                                            // line where the part starts, for the first node, and
                                            // where it ends, for the second. Example: a part from
                                            // 2 to 6 on a line of length 8 gives fractions 0.25
                                            // and 0.75.
                                            for (int l = 0; l < 2; l++) // x is zero
                                            {
                                                ecc_values_i[l + 1] = LinearInterpolation(ecc_s[l], ecc_e[l], 0, (lenghth - distance) / l_all);
                                                ecc_values_j[l + 1] = LinearInterpolation(ecc_s[l], ecc_e[l], 0, lenghth / l_all);
                                            }

                                            // Local offsets are turned by the matrix that
                                            // MatrixRotationVectorToGlobalSystem builds for A.
                                            // That call overwrites T2, so a rotation stored on the
                                            // line does not affect the offsets, and T itself stays
                                            // unchanged.
                                            if (coordinete_system != null && coordinete_system == VelkaData.coordinete_system.Local)
                                            {
                                                double[] T2 = T;
                                                MatrixRotationVectorToGlobalSystem(A, 0, out T2);

                                                ecc_values_i = MatrixXVector(T2, ecc_values_i);
                                                ecc_values_j = MatrixXVector(T2, ecc_values_j);
                                            }
                                        }

                                        // The four triples are multiplied by T only when no
                                        // projection setting is given. With Projection or Element
                                        // they are kept as computed above.
                                        if (proj == null)
                                        {
                                            values_i = MatrixXVector(T, values_i);
                                            values_m = MatrixXVector(T, values_m);

                                            values_j = MatrixXVector(T, values_j);
                                            values_n = MatrixXVector(T, values_n);
                                        }
                                        // Mass conversion, when both its settings are given, acts
                                        // on the end forces before the eccentricity moments are
                                        // formed from those forces.
                                        if (mass_conversion != null && global_axis_down != null)
                                        {
                                            values_i = MassLoad.LoadMassBase.MassLocalConvertionAllDirection(values_i, mass_conversion.Value, global_axis_down.Value, true);
                                            values_j = MassLoad.LoadMassBase.MassLocalConvertionAllDirection(values_j, mass_conversion.Value, global_axis_down.Value, true);
                                        }

                                        // This adds the moment of the end force at offset e, m +=
                                        // e × F, term by term. ecc_values_i[0] starts at zero, so
                                        // the terms that use it drop out unless the local rotation
                                        // has filled it.
                                        if (ecc_values_i != null)
                                        {
                                            values_m[2] -= values_i[0] * ecc_values_i[1];
                                            values_m[1] += values_i[0] * ecc_values_i[2];
                                            values_m[2] += values_i[1] * ecc_values_i[0];
                                            values_m[0] -= values_i[1] * ecc_values_i[2];
                                            values_m[1] -= values_i[2] * ecc_values_i[0];
                                            values_m[0] += values_i[2] * ecc_values_i[1];
                                        }
                                        if (ecc_values_j != null)
                                        {
                                            values_n[2] -= values_j[0] * ecc_values_j[1];
                                            values_n[1] += values_j[0] * ecc_values_j[2];
                                            values_n[2] += values_j[1] * ecc_values_j[0];
                                            values_n[0] -= values_j[1] * ecc_values_j[2];
                                            values_n[1] -= values_j[2] * ecc_values_j[0];
                                            values_n[0] += values_j[2] * ecc_values_j[1];
                                        }
                                        // With mass conversion, the end moments are replaced by
                                        // their absolute values after the eccentricity terms have
                                        // been added.
                                        if (mass_conversion != null && global_axis_down != null)
                                        {
                                            values_m = values_m.AbsArray();
                                            values_n = values_n.AbsArray();
                                        }

                                        // Forces go to degrees of freedom 1 to 3 and moments to 4
                                        // to 6 of the part's first node. add_moment false drops
                                        // only the moments. An inner node is passed to AddValue
                                        // once for each part it belongs to.
                                        for (int j = 0; j < values_i.Length; j++)
                                        {
                                            //NodalLoadAll values - forces
                                            AddValue(loc_elem[0], j + 1, values_i[j], nodal_load);
                                            //NodalLoadAll values - moments
                                            if (add_moment)
                                                AddValue(loc_elem[0], j + 4, values_m[j], nodal_load);
                                        }

                                        // Same as above for the second node, using values_j and
                                        // values_n.
                                        for (int j = 0; j < values_j.Length; j++)
                                        {
                                            //NodalLoadAll values - forces
                                            AddValue(loc_elem[1], j + 1, values_j[j], nodal_load);
                                            //NodalLoadAll values - moments
                                            if (add_moment)
                                                AddValue(loc_elem[1], j + 4, values_n[j], nodal_load);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else //ROTATION IS APPLY
                    {
                        // In the rotated branch, the factor is applied here, before the values are
                        // resolved into components. The recursive calls then multiply only by the
                        // projection rate.
                        if (lc_factor != 1)
                            values = LXFunction.ValueMultiplicationVector(lc_factor, values);

                        // x, y and z each get one component per input value, so they keep the
                        // length and order of values and can be passed as values to the recursive
                        // calls.
                        int nc = values.Length;
                        double[] x = new double[nc]; //Mx, Fx
                        double[] y = new double[nc]; //My, Fy
                        double[] z = new double[nc]; //Mz, Fz

                        if (rotation == null)
                        {
                            if (dir != null && dir.HasValue)
                                switch (dir.GetValueOrDefault())
                                {
                                    case direction.x: x = values; break;
                                    case direction.y: y = values; break;
                                    case direction.z: z = values; break;
                                    default: break;
                                }
                        }
                        else
                        {
                            // Each value is placed on the axis named by dir, with a moment axis
                            // using the same slot as its force axis, and then multiplied by the
                            // rotation matrix. direction.all matches no case and yields zero
                            // components.
                            for (int i = 0; i < nc; i++)
                            {
                                double[] values_i = new double[3];

                                if (dir != null && dir.HasValue)
                                    switch (dir.GetValueOrDefault())
                                    {
                                        case direction.x: values_i[0] = values[i]; break;
                                        case direction.y: values_i[1] = values[i]; break;
                                        case direction.z: values_i[2] = values[i]; break;
                                        case direction.phi_x: values_i[0] = values[i]; break;
                                        case direction.phi_y: values_i[1] = values[i]; break;
                                        case direction.phi_z: values_i[2] = values[i]; break;
                                    }

                                double[] rotate = MatrixXVector(rotation.AssignRotationMatrixArray(), values_i);
                                x[i] = rotate[0];
                                y[i] = rotate[1];
                                z[i] = rotate[2];
                            }
                        }

                        // moment_rotation records whether the components are forces or moments,
                        // which selects x, y, z or phi_x, phi_y, phi_z for the recursive calls. A
                        // null dir, or direction.all, keeps the force directions.
                        bool moment_rotation = true;
                        if (dir.HasValue)
                            switch (dir.GetValueOrDefault())
                            {
                                case direction.x: moment_rotation = true; break;
                                case direction.y: moment_rotation = true; break;
                                case direction.z: moment_rotation = true; break;
                                case direction.phi_x: moment_rotation = false; break;
                                case direction.phi_y: moment_rotation = false; break;
                                case direction.phi_z: moment_rotation = false; break;
                            }

                        // proj is restored from proj_org at the start of each line, because the
                        // block below can change it for that line's calls.
                        projection? proj_org = proj;
                        for (int i = 0; i < line.Count; i++)
                        {
                            bool add_x = true;
                            bool add_y = true;
                            bool add_z = true;
                            // rate is the projected length over the full line length, passed on as
                            // the load factor. Example: a full length of 5 and a projected length
                            // of 4 give 0.8. Without projection it stays 1.
                            double rate = 1;
                            double[] distances = CopyArray(distances_org);
                            proj = proj_org;

                            if (proj != null && proj.HasValue)
                            {
                                // length is measured with all three axes switched on, before any
                                // flag is cleared.
                                double length = mesh.lin.GetLenghtLineParts(line[i].id, mesh, add_x, add_y, add_z).Sum();

                                if (proj != null && proj.HasValue)
                                    if (proj.GetValueOrDefault() != projection.Element && proj.GetValueOrDefault() == projection.Projection && dir != null && dir.HasValue)
                                        switch (dir.GetValueOrDefault())
                                        {
                                            case direction.x: add_x = false; break;
                                            case direction.y: add_y = false; break;
                                            case direction.z: add_z = false; break;
                                            case direction.phi_x: add_x = false; break;
                                            case direction.phi_y: add_y = false; break;
                                            case direction.phi_z: add_z = false; break;
                                        }

                                double length_new = mesh.lin.GetLenghtLineParts(line[i].id, mesh, add_x, add_y, add_z).Sum();

                                // The projected length is measured again between nodes moved into
                                // the rotation's coordinate system, and that value replaces
                                // length_new. A node pair that contains an id of 0 counts as zero
                                // length.
                                if (rotation != null)
                                {
                                    List<int> nodes = mesh.lin.GetNodesOnLine(line[i].id);
                                    double[] lenghth_first = new double[nodes.Count - 1];
                                    for (int j = 0; j < nodes.Count - 1; j++)
                                    {
                                        if (!(nodes[j] == 0 || nodes[j + 1] == 0))
                                        {
                                            double[] ccs = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(nodes[j]));
                                            double[] cce = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(false), mesh.GetNodeCoordinate(nodes[j + 1]));
                                            lenghth_first[j] = Mesh.CalcDistanceTwoPoints(ccs, cce, add_x, add_y, add_z);
                                        }
                                        else lenghth_first[j] = 0;
                                    }

                                    length_new = lenghth_first.Sum();
                                }
                                rate = length_new / length;

                                // proj is set to Element only for this line's recursive calls, so
                                // they do not remove the direction again. It is restored at the
                                // start of each line.
                                if (proj != null && proj.HasValue && proj.GetValueOrDefault() == projection.Projection)
                                    proj = projection.Element;
                            }

                            // Each line gets three recursive calls, one per component, with
                            // rotation null and only this line. Positions are passed as given, so
                            // the Percentage conversion happens inside each call, and all three
                            // calls write into the same nodal_load.
                            if (moment_rotation)
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, x, distances, null, rate, load_type, direction.x, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);
                            else
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, x, distances, null, rate, load_type, direction.phi_x, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);

                            if (moment_rotation)
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, y, distances, null, rate, load_type, direction.y, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);
                            else
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, y, distances, null, rate, load_type, direction.phi_y, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);

                            if (moment_rotation)
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, z, distances, null, rate, load_type, direction.z, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);
                            else
                                FillLineLoadBase(ecc_s, ecc_e, coordinete_system, z, distances, null, rate, load_type, direction.phi_z, distance_type, proj, nodal_load, new List<Line> { line[i] }, mesh, info, mass_conversion, global_axis_down, add_moment);
                        }
                    }
                }
            }
        }
    }
}
