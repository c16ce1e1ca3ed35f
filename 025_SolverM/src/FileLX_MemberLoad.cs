/*
 * Collects line loads on 1D finite elements, stores them as MemberLoadBase records, and writes
 * them to a binary stream. Loads come in through AddMemberLoadToListVar, AddMemberLoadToList or
 * FillMemberLoadVariableInDirection. Depending on eccentricity, coordinate system and line
 * support, each load goes into lx.member_load or lx.member_load_ecc, or is turned into nodal
 * forces or nodal masses. Varying loads are cut into linear segments per element, and each segment
 * is passed down as its own load. WriteMemberLoad merges records with identical binary keys and
 * drops zero loads. It then writes fixed-size records plus a separate block of flags, which
 * ReadMemberLoad reads back with the same strides. CombinateMemberLoad copies a list with both
 * values scaled by a load-case factor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SolverMc;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class MemberLoad
        {
            //------------------------------------------------------------------------------------------------------------
            public partial class MemberLoadBase
            {
                /// <summary>
                /// One-based element number, used by the callers as the row index plus one into
                /// mesh.elem1d.beam. It is written first in each binary record as a 4-byte int.
                /// </summary>
                public int element_number { get; private set; }
                /// <summary>
                /// The code tests load_type, force_type, direction and load_degree against literal
                /// values. Each is written to the binary record as a single signed byte, so they
                /// must fit in -128..127.
                /// </summary>
                public int load_type { get; private set; }
                public int force_type { get; private set; }
                /// <summary>
                /// Positive and negative values take different branches in AddMemberLoadToList and
                /// in the mass path of FillMemberLoadVariableInDirection. Negative directions
                /// -1..-3 pick which cross-product components become the eccentric moment loads.
                /// </summary>
                public int direction { get; private set; }
                /// <summary>
                /// Value 3 marks a segment with separate end values. AddMemberLoadToList turns 3
                /// into 2 when both values are equal, and WriteMemberLoad drops degree-3 records
                /// whose two distances are within 1e-8 of each other.
                /// </summary>
                public int load_degree { get; private set; }
                /// <summary>
                /// Values at distance_1 and distance_2. A record is written only if at least one of
                /// them exceeds 1e-16 in magnitude, and a NaN in either one makes WriteMemberLoad
                /// throw.
                /// </summary>
                public double value_1 { get; private set; }
                public double value_2 { get; private set; } = double.NaN;
                /// <summary>
                /// Positions along the element, with 0 at the first node and 1 at the last, as the
                /// callers in this file build them. Both are rounded to 8 decimals in the first
                /// constructor.
                /// </summary>
                public double distance_1 { get; private set; }
                public double distance_2 { get; private set; } = double.NaN;
                /// <summary>
                /// Written only for MemberLoadIMP records. Every record built in this file passes
                /// NaN here.
                /// </summary>
                public double n_lim { get; private set; } = double.NaN;
                /// <summary>
                /// WriteMemberLoad writes only the average of ecc_start and ecc_end per component.
                /// AddMemberLoadToList therefore passes the same averaged vector for both.
                /// </summary>
                public double[] ecc_start { get; private set; }
                public double[] ecc_end { get; private set; }
                /// <summary>
                /// Written as a 2-byte short in a separate block after the records, for every load
                /// type except MemberLoadIMP.
                /// </summary>
                public int flag { get; private set; }

                /// <summary>
                /// Stores the given values unchanged, except for rounding the two distances.
                /// Math.Round leaves a NaN distance as NaN.
                /// </summary>
                public MemberLoadBase(int element_number, int load_type, int force_type, int direction, int load_degree, double value_1, double value_2, 
                                      double distance_1, double distance_2, double n_lim, 
                                      double[] ecc_start, double[] ecc_end, int flag)
                {
                           this.element_number = element_number;
                           this.load_type = load_type;
                           this.force_type = force_type;
                           this.direction = direction;
                           this.load_degree = load_degree;
                           this.value_1 = value_1;
                           this.distance_1 = Math.Round(distance_1, 8); // oprava ABAQUSu, vystupy od ABAQUSu v 7 desetinnych mistech, jejich vysledky se potom nerovnaly zadanemu zatezovacimu stavu
                           this.value_2 = value_2;
                           this.distance_2 = Math.Round(distance_2, 8);
                           this.n_lim = n_lim;
                           this.ecc_start = ecc_start;
                           this.ecc_end = ecc_end;
                           this.flag = flag;
                }
                /// <summary>
                /// Copies every field from memberload except the two values, which are replaced.
                /// The eccentricity arrays are assigned by reference, so the copy and the source
                /// share the same array objects.
                /// </summary>
                public MemberLoadBase(MemberLoadBase memberload, double value_1, double value_2)
                {
                    this.element_number = memberload.element_number;
                    this.load_type = memberload.load_type;
                    this.force_type = memberload.force_type;
                    this.direction = memberload.direction;
                    this.load_degree = memberload.load_degree;
                    this.value_1 = value_1;
                    this.distance_1 = memberload.distance_1;
                    this.value_2 = value_2;
                    this.distance_2 = memberload.distance_2;
                    this.n_lim = memberload.n_lim;
                    this.ecc_start = memberload.ecc_start;
                    this.ecc_end = memberload.ecc_end;
                    this.flag = memberload.flag;
                }

            }
            //-------------------------------------------------------------------------------------------------------------
            public static void AddMemberLoadToListVar(int element_number, int load_type, int force_type, int direction, int load_degree, double value_1,
                                          double value_2, double distance_1, double distance_2, VelkaData.coordinete_system? coordinete_system_ecc,
                                          double[] ecc_start, double[] ecc_grad, double section_rotation_alfa, double lenght_start, double lenght_end,
                                          int flag, double[] member_transformation_matrix, FileLX lx, FileTR fileTR, bool member_on_line_support,
                                          VelkaData.Mesh mesh, double length, VelkaData.VaryingLoad_in_direction varyingLoad, double[] ecc_shift = null)
            {
                // A load with both values exactly zero produces no record at all.
                if (value_1 != 0 || value_2 != 0)
                {
                    // With a varying load, the segment is split at the break points of the
                    // varying-load table. Each piece is scaled by the table coefficients.
                    if (varyingLoad != null)
                    {
                        // The element's first and last node give the coordinates that map relative
                        // distances onto the varying-load axis.
                        List<int> nodes = mesh.elem1d.GetNodes(element_number);
                        double[] x1 = mesh.GetNodeCoordinate(nodes.First());
                        double[] x2 = mesh.GetNodeCoordinate(nodes.Last());

                        // dirpoz is the coordinate index (0, 1 or 2) along which the varying-load
                        // table is defined.
                        int dirpoz = LXFunction.DirectionPozition(varyingLoad.direction);
                        double dis_1;
                        // Distances 0 and 1 take the node coordinate directly. Any other distance
                        // is interpolated between the two end coordinates.
                        if (distance_1 == 0)
                            dis_1 = x1[dirpoz];
                        else
                            dis_1 = Functions.LinearInterpolation(x1[dirpoz], x2[dirpoz], 0, distance_1);

                        double dis_2;
                        if (distance_2 == 1)
                            dis_2 = x2[dirpoz];
                        else
                            dis_2 = Functions.LinearInterpolation(x1[dirpoz], x2[dirpoz], 0, distance_2);

                        // The original relative distances are saved here, because distance_1 and
                        // distance_2 are overwritten on each pass of the loop below. The value
                        // interpolation needs the original span.
                        double dis_1_temp = distance_1;
                        double dis_2_temp = distance_2;
                        // FindValues gets the coefficient and coordinate lists in reversed order,
                        // plus the two global coordinates of this load. It returns tuples of
                        // coefficient (Item1) and coordinate (Item2); each consecutive pair
                        // becomes one sub-load.
                        var member_load_tuple = Functions.FindValues(varyingLoad.coef.Reverse().ToList(),
                            varyingLoad.coordinate_dis.Reverse().ToList(), new List<double> { dis_1, dis_2 }, load_degree != 1);

                        for (int i = 0; i < member_load_tuple.Count() - 1; i++) // jednim radku muze byt zavedeno stejne zatizeni jen pro jeden elem1d
                        {
                            // When the element is perpendicular to the varying-load axis, both
                            // ends share one coordinate and cannot be mapped back to relative
                            // distances. Every piece then keeps the original span.
                            if(x1[dirpoz] == x2[dirpoz])
                            {
                                distance_1 = dis_1_temp;
                                distance_2 = dis_2_temp;
                            }
                            else
                            {
                                // Converts the tuple coordinates back to relative positions along
                                // the element.
                                distance_1 = Functions.LinearInterpolationRelativ(x1[dirpoz], x2[dirpoz], member_load_tuple[i].Item2);
                                distance_2 = Functions.LinearInterpolationRelativ(x1[dirpoz], x2[dirpoz], member_load_tuple[i + 1].Item2);
                            }
                            double val_1_temp = value_1;
                            double val_2_temp = value_2;
                            // Re-evaluates the original linear load at the new end of the piece.
                            // For example, with value_1 = 2 and value_2 = 6 over 0..1, a piece
                            // from 0.25 to 0.5 gets 2 + 4 * 0.25 = 3 and 2 + 4 * 0.5 = 4.
                            if (dis_1_temp != distance_1)
                                val_1_temp = (value_2 - value_1) / (dis_2_temp - dis_1_temp) * (distance_1 - dis_1_temp) + value_1;

                            if (dis_2_temp != distance_2)
                                val_2_temp = (value_2 - value_1) / (dis_2_temp - dis_1_temp) * (distance_2 - dis_1_temp) + value_1;

                            // Each end value is multiplied by the varying-load coefficient at that
                            // end of the piece.
                            double val_1 = val_1_temp * member_load_tuple[i].Item1;
                            double val_2 = val_2_temp * member_load_tuple[i + 1].Item1;
                            // For a non-uniform load every piece becomes degree 3. The assignment
                            // changes load_degree for all later pieces too.
                            if (load_degree != 1)
                            {
                                load_degree = 3;

                                // When the coordinates run opposite to the element direction, the
                                // piece comes out reversed. Distances and values are swapped
                                // together so that each value stays with its own end.
                                if (distance_2 - distance_1 < 1e-9) // v tomto pripade se musi prohodit vse od distances
                                {
                                    double temp = distance_1;
                                    distance_1 = distance_2;
                                    distance_2 = temp;

                                    double temp2 = val_1;
                                    val_1 = val_2;
                                    val_2 = temp2;

                                    if (distance_2 - distance_1 < 1e-9)
                                    {
                                        // sem se nema dostat
                                        throw new Exception("Any wrong in varyingLoad with distances");
                                    }
                                }
                            }
                            // Each piece goes through the same routing as an ordinary load,
                            // including the eccentricity and line-support handling.
                            AddMemberLoadToList(element_number, load_type, force_type, direction, load_degree, val_1, val_2, distance_1, distance_2, coordinete_system_ecc, ecc_start, ecc_grad, section_rotation_alfa, lenght_start, lenght_end, flag, member_transformation_matrix, lx, fileTR, member_on_line_support, mesh, length, ecc_shift);
                        }
                    }
                    else
                    {
                        AddMemberLoadToList(element_number, load_type, force_type, direction, load_degree, value_1, value_2, distance_1, distance_2, coordinete_system_ecc, ecc_start, ecc_grad, section_rotation_alfa, lenght_start, lenght_end, flag, member_transformation_matrix, lx, fileTR, member_on_line_support, mesh, length, ecc_shift);
                    }
                }
            }
            public static void AddMemberLoadToList(int element_number, int load_type, int force_type, int direction, int load_degree, double value_1,
                                          double value_2, double distance_1, double distance_2, VelkaData.coordinete_system? coordinete_system_ecc,
                                          double[] ecc_start, double[] ecc_grad, double section_rotation_alfa, double lenght_start, double lenght_end,
                                          int flag, double[] member_transformation_matrix, FileLX lx, FileTR fileTR, bool member_on_line_support,
                                          VelkaData.Mesh mesh, double length, double[] ecc_shift = null)
            {
                // Zero loads are skipped here as well, because this method can also be called
                // directly.
                if (value_1 != 0 || value_2 != 0)
                {
                    // Without any eccentricity input, the load is either kept as a plain member
                    // load or moved onto the element's nodes.
                    if (ecc_start == null && ecc_grad == null && ecc_shift == null)
                    {
                        // The load stays a member load unless the element lies on a line support
                        // and neither force_type nor load_type is 1.
                        if (!member_on_line_support || force_type == 1 || load_type == 1)
                        {
                            // Equal end values make the load uniform, so degree 3 becomes 2. For
                            // example, values 5 and 5 give degree 2.
                            if (load_degree == 3 && value_1 == value_2)
                                load_degree = 2;
                            lx.member_load.Add(new MemberLoadBase(element_number, load_type, force_type, direction, load_degree, value_1, value_2, distance_1, distance_2, double.NaN, ecc_start, ecc_grad, flag));
                            return;
                        }
                        // On a line support the load is replaced by equivalent forces and moments
                        // at the first and last node. ReCalculateElementForceIntoNodeForce
                        // computes them from the element vector and length.
                        List<int> nodes = mesh.elem1d.GetNodes(element_number);
                        double[] member_vector = Functions.CreateVectorAB(mesh.GetNodeCoordinate(nodes.First()), mesh.GetNodeCoordinate(nodes.Last()));
                        ReCalculateElementForceIntoNodeForce(element_number, load_type, force_type, direction, load_degree, value_1, value_2, distance_1, distance_2, length, member_vector, fileTR,
                                                             out double[] force_start, out double[] force_end, out double[] moment_start, out double[] moment_end);
                        // Force components go to DOFs 1..3 and moments to DOFs 4..6 of the same
                        // node. The loop assumes the force and moment arrays have the same length.
                        for (int i = 0; i < force_start.Length; i++)
                        {
                            NodalLoad.NodalLoadBase.AddValue(nodes.First(), i + 1, force_start[i], lx.nodal_load_force);
                            NodalLoad.NodalLoadBase.AddValue(nodes.First(), i + 4, moment_start[i], lx.nodal_load_force);
                        }
                        for (int i = 0; i < force_end.Length; i++)
                        {
                            NodalLoad.NodalLoadBase.AddValue(nodes.Last(), i + 1, force_end[i], lx.nodal_load_force);
                            NodalLoad.NodalLoadBase.AddValue(nodes.Last(), i + 4, moment_end[i], lx.nodal_load_force);
                        }
                        return;
                    }

                    // All three arrays start at zero, so a missing ecc_start or ecc_grad leaves
                    // only the mesh shift, if any.
                    double[] ecc_relat_avg = new double[2];
                    double[] ecc_abs_start = new double[2];
                    double[] ecc_abs_end = new double[2];
                    // The eccentricity grows linearly with the given lengths. For example,
                    // ecc_start 0.1 and ecc_grad 0.02 at lengths 5 and 10 give 0.2 and 0.3, with
                    // an average of 0.25.
                    if (ecc_start != null && ecc_grad != null)
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            ecc_abs_start[i] = ecc_start[i] + ecc_grad[i] * lenght_start;
                            ecc_abs_end[i] = ecc_start[i] + ecc_grad[i] * lenght_end;
                            ecc_relat_avg[i] = (ecc_abs_start[i] + ecc_abs_end[i]) / 2;
                        }
                    }
                    // pricteni posunu od MESH
                    if (ecc_shift != null)
                    {
                        // The mesh shift is added equally to both ends and to the average.
                        for (int i = 0; i < 2; i++)
                        {
                            ecc_abs_start[i] = ecc_abs_start[i] + ecc_shift[i];
                            ecc_abs_end[i] = ecc_abs_end[i] + ecc_shift[i];
                            ecc_relat_avg[i] = ecc_relat_avg[i] + ecc_shift[i];
                        }
                    }
                    // When coordinete_system_ecc is null, an eccentric load adds nothing to either
                    // list.
                    if (coordinete_system_ecc != null)
                        switch (coordinete_system_ecc)
                        {
                            // In the default system, the load is stored without eccentricity. Only
                            // loads with load_type 0 and force_type 0 get the extra eccentricity
                            // loads.
                            case VelkaData.coordinete_system.Default:
                                lx.member_load.Add(new MemberLoadBase(element_number, load_type, force_type, direction, load_degree, value_1, value_2, distance_1, distance_2, double.NaN, null, null, flag));
                                if (load_type == 0 && force_type == 0)
                                {
                                    //x kolmy
                                    double val_temp_1 = 0;
                                    double val_temp_2 = 0;
                                    //y kolmy
                                    double val_temp_3 = 0;
                                    double val_temp_4 = 0;
                                    //z kolmy
                                    double val_temp_5 = 0;
                                    double val_temp_6 = 0;

                                    // These three-component vectors hold the eccentricity at the
                                    // load's start and end. Index 0 stays zero here, and indexes 1
                                    // and 2 take the two interpolated eccentricity components.
                                    double[] ecc_start_dis_1 = new double[3];
                                    double[] ecc_start_dis_2 = new double[3];
                                    for (int i = 1; i < 3; i++)
                                    {
                                        ecc_start_dis_1[i] = Functions.LinearInterpolation(ecc_abs_start[i - 1], ecc_abs_end[i - 1], 0, distance_1);
                                        ecc_start_dis_2[i] = Functions.LinearInterpolation(ecc_abs_start[i - 1], ecc_abs_end[i - 1], 0, distance_2);
                                    }

                                    // For a positive direction, the eccentricity vectors are
                                    // transformed with the member matrix. None of the six moment
                                    // values is set in that branch, so no extra loads are added.
                                    if (direction > 0)
                                    {
                                        ecc_start_dis_1 = Functions.MatrixXVector(member_transformation_matrix, ecc_start_dis_1);
                                        ecc_start_dis_2 = Functions.MatrixXVector(member_transformation_matrix, ecc_start_dis_2);
                                    }
                                    else if (direction < 0)
                                    {
                                        // Each case gives the components of r × F, where r is the
                                        // eccentricity and F is the load along axis |direction|.
                                        // For example, for direction -1 with F = (f, 0, 0) and r =
                                        // (0, ey, ez), the result is (0, f * ez, -f * ey).
                                        switch (Math.Abs(direction))
                                        {
                                            case 1:
                                                val_temp_1 = 0;
                                                val_temp_2 = 0;
                                                val_temp_3 = value_1 * ecc_start_dis_1[2];
                                                val_temp_4 = value_2 * ecc_start_dis_2[2];
                                                val_temp_5 = -value_1 * ecc_start_dis_1[1];
                                                val_temp_6 = -value_2 * ecc_start_dis_2[1];
                                                break;
                                            case 2:
                                                val_temp_1 = -value_1 * ecc_start_dis_1[2];
                                                val_temp_2 = -value_2 * ecc_start_dis_2[2];
                                                val_temp_3 = 0;
                                                val_temp_4 = 0;
                                                val_temp_5 = value_1 * ecc_start_dis_1[0];
                                                val_temp_6 = value_2 * ecc_start_dis_2[0];
                                                break;
                                            case 3:
                                                val_temp_1 = value_1 * ecc_start_dis_1[1];
                                                val_temp_2 = value_2 * ecc_start_dis_2[1];
                                                val_temp_3 = -value_1 * ecc_start_dis_1[0];
                                                val_temp_4 = -value_2 * ecc_start_dis_2[0];
                                                val_temp_5 = 0;
                                                val_temp_6 = 0;
                                                break;
                                        }
                                    }
                                    // A component pair is added only if at least one end is
                                    // non-zero. It is added with force_type 1 and direction -1, -2
                                    // or -3 for the first, second or third component.
                                    if (!(val_temp_1 == 0 && val_temp_2 == 0))
                                        lx.member_load.Add(new MemberLoadBase(element_number, load_type, 1, -1, load_degree, val_temp_1, val_temp_2, distance_1, distance_2, double.NaN, null, null, flag));
                                    if (!(val_temp_3 == 0 && val_temp_4 == 0))
                                        lx.member_load.Add(new MemberLoadBase(element_number, load_type, 1, -2, load_degree, val_temp_3, val_temp_4, distance_1, distance_2, double.NaN, null, null, flag));
                                    if (!(val_temp_5 == 0 && val_temp_6 == 0))
                                        lx.member_load.Add(new MemberLoadBase(element_number, load_type, 1, -3, load_degree, val_temp_5, val_temp_6, distance_1, distance_2, double.NaN, null, null, flag));

                                }
                                break;
                            // In the local system, the averaged eccentricity is rotated by the
                            // section angle, given in degrees. The load then goes to
                            // member_load_ecc instead of member_load.
                            case VelkaData.coordinete_system.Local:
                                double[] ecc_rel_avg_temp = Functions.CopyArray(ecc_relat_avg);
                                if (section_rotation_alfa != 0)
                                {
                                    section_rotation_alfa = section_rotation_alfa * (Math.PI / 180);
                                    // This is a plane rotation by -alfa. For example, alfa = 90
                                    // maps (1, 0) to (0, -1).
                                    ecc_rel_avg_temp[0] = (Math.Cos(section_rotation_alfa) * ecc_relat_avg[0] + Math.Sin(section_rotation_alfa) * ecc_relat_avg[1]);
                                    ecc_rel_avg_temp[1] = (-Math.Sin(section_rotation_alfa) * ecc_relat_avg[0] + Math.Cos(section_rotation_alfa) * ecc_relat_avg[1]);
                                }
                                // The same rotated average is passed as both ecc_start and
                                // ecc_end, so the average written by WriteMemberLoad equals it.
                                lx.member_load_ecc.Add(new MemberLoadBase(element_number, load_type, force_type, direction, load_degree, value_1, value_2, distance_1, distance_2, double.NaN, ecc_rel_avg_temp, ecc_rel_avg_temp, flag));
                                break;
                        }
                }
            }
            /// <summary>
            /// Turns a load distance into meters. A relative distance is multiplied by the
            /// projected length, for example 0.25 on 8 gives 2. A meter distance passes through
            /// unchanged, and a null or other type gives 0.
            /// </summary>
            private static double ConvertDistance(VelkaData.distance_type? distance_type, double distance, double lenght_projection_macro)
            {
                double distance_temp = 0;
                if (distance_type != null)
                    switch (distance_type)
                    {
                        case VelkaData.distance_type.Relativ:
                            distance_temp = distance * lenght_projection_macro;
                            break;
                        case VelkaData.distance_type.Meters:
                            distance_temp = distance;
                            break;
                    }
                return distance_temp;
            }
            //*******************************************************************************************************
            public static void FillMemberLoadVariableInDirection(VelkaData.direction? dir_value, VelkaData.Rotation rotation, VelkaData.coordinete_system? coordinete_system_ecc, double[] ecc_start, double[] ecc_end, int load_type,
                                                                  int force_type, int direction, int load_degree, double[] values, double[] distances, bool flag_b,
                                                                  FilPXDS filPXDS, FileTR fileTR, VelkaData.distance_type? distance_type, VelkaData.projection? proj,
                                                                  VelkaData.Mesh mesh, List<VelkaData.Member> member, LoadType type_load,
                                                                  Dictionary<int, VelkaData.LineSupport> line_support, FileLX lx, VelkaData.load_mass_conversion? mass_conversion = null, bool? global_axis_down = null)
            {
                // Index of the global coordinate (0, 1 or 2) along which the distances table is
                // defined.
                int dir_value_pozition = LXFunction.DirectionPozition(dir_value);

                // The load value at the coordinate, linearly interpolated in the table
                // (distances, values) along the load direction. next is the index of the first
                // tabulated point past the coordinate (in table order); a coordinate outside the
                // table gives force 0 and clears on_interval.
                void LinearIpol(double[] coordinate, out int next, out double force, ref bool on_interval)
                {
                    double c = coordinate[dir_value_pozition];
                    next = distances.Length;
                    force = 0;
                    for (int k = 0; k + 1 < distances.Length; k++)
                    {
                        double d0 = distances[k], d1 = distances[k + 1];
                        if (c >= Math.Min(d0, d1) && c <= Math.Max(d0, d1))
                        {
                            force = d1 == d0 ? values[k] : values[k] + (values[k + 1] - values[k]) * (c - d0) / (d1 - d0);
                            next = k + 1;
                            return;
                        }
                    }
                    // A one-point table matches only a coordinate exactly equal to that point.
                    if (distances.Length == 1 && c == distances[0])
                    {
                        force = values[0];
                        next = 1;
                        return;
                    }
                    on_interval = false;
                }

                //rozdělení do jednotlivých prutů

                foreach (var v in member)
                {
                    // The macro reference gives the first and last element numbers of this member.
                    // Every element in that range is handled separately.
                    VelkaData.Mesh.Mto.Macro1d reference = mesh.mto.GetMacro1d(v.id);
                    bool memb_on_line_support = false;
                    for (int i = 0; i < (reference.lastElem - reference.firstElem + 1); i++) //pro vse elementy v ramci prutu
                    {
                        bool on_interval = false;
                        int num = reference.firstElem + i;
                        double[] transfMatrix = fileTR.GetTrMatrixOf1dElementWithoutEcc(num);

                        // Element numbers are one-based, so row num - 1 of the beam table holds
                        // the two node numbers.
                        double[] coordinate_start = mesh.GetNodeCoordinate(mesh.elem1d.beam[num - 1, 0]);
                        double[] coordinate_end = mesh.GetNodeCoordinate(mesh.elem1d.beam[num - 1, 1]);

                        // With a rotation, the node coordinates are moved into the rotated system
                        // before they are compared with the table.
                        if(rotation != null)
                        {
                            coordinate_start = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(), coordinate_start);
                            coordinate_end = LXFunction.transformation_coordinate(rotation.coordinate_origin, rotation.AssignRotationMatrixArray(), coordinate_end);
                        }

                        // memb_number becomes the record flag. It is 1 for the member's first
                        // element, 2 for its last and 3 when one element forms the whole member.
                        // It stays 0 for elements in between or when flag_b is false.
                        int memb_number = 0;
                        if (flag_b)
                        {
                            if (num == reference.firstElem)
                                memb_number = 1;
                            else if (num == reference.lastElem)
                                memb_number = 2;
                            if (num == reference.firstElem && num == reference.lastElem)
                                memb_number = 3;
                        }

                        List<double> values_list = new List<double>();
                        List<double> distance_list = new List<double>();
                        // An element is processed only if the first tabulated distance is not
                        // below both end coordinates and the last is not above both. Otherwise the
                        // lists stay empty and nothing is added.
                        if (!(distances.First() < coordinate_start[dir_value_pozition] && distances.First() < coordinate_end[dir_value_pozition]) // vypocita se jen pokud je zatizni v ramci konce prvku 
                            && !(distances.Last() > coordinate_start[dir_value_pozition] && distances.Last() > coordinate_end[dir_value_pozition])) // vypocita se jen pokud je zatizni v ramci konce prvku 
                        {
                            double force = 0;
                            on_interval = true;

                            // An element perpendicular to the load axis gets a constant load over
                            // its full length, from 0 to 1. The constant is the table value at its
                            // shared coordinate.
                            if (coordinate_start[dir_value_pozition] == coordinate_end[dir_value_pozition])
                            {
                                LinearIpol(coordinate_start, out _, out force, ref on_interval);
                                if (force != 0)
                                {
                                    values_list.Add(force);
                                    distance_list.Add(0);
                                    values_list.Add(force);
                                    distance_list.Add(1);
                                }
                            }
                            else
                            {
                                // The walk always starts at the end with the larger coordinate.
                                // invert_list ends up false when that is the element's end node,
                                // and the lists are then mirrored below.
                                bool invert_list = true;
                                double[] start_coordinate_start = null;
                                double[] start_coordinate_end = null;
                                if (coordinate_start[dir_value_pozition] < coordinate_end[dir_value_pozition])
                                {
                                    invert_list = false;
                                    start_coordinate_start = Functions.CopyArray(coordinate_end);
                                    start_coordinate_end = Functions.CopyArray(coordinate_start);
                                }
                                else
                                {
                                    start_coordinate_start = Functions.CopyArray(coordinate_start);
                                    start_coordinate_end = Functions.CopyArray(coordinate_end);
                                }
                                int konec = distances.Length;
                                int i2 = 0;
                                // LinearIpol gives the load at the higher end and the index of the
                                // next table point. An exactly zero value at an end is not added,
                                // so the segment starts at the next table point.
                                LinearIpol(start_coordinate_start, out i2, out force, ref on_interval);
                                if (force != 0)
                                {
                                    values_list.Add(force);
                                    distance_list.Add(0);
                                }
                                // Table points are added while they lie above the lower end
                                // coordinate. Their relative distance is measured from the higher
                                // end. Setting j to konec ends the loop at the first point that
                                // does not.
                                for (int j = i2; j < konec; j++)
                                {
                                    if (start_coordinate_end[dir_value_pozition] < distances[j])
                                    {
                                        values_list.Add(values[j]);
                                        double dis1 = coordinate_end[dir_value_pozition] - coordinate_start[dir_value_pozition];
                                        double dis2 = distances[j] - start_coordinate_start[dir_value_pozition];
                                        distance_list.Add(Math.Abs(dis2 / dis1));
                                    }
                                    else
                                    {
                                        j = konec;
                                    }
                                }
                                LinearIpol(start_coordinate_end, out i2, out force, ref on_interval);
                                if (force != 0)
                                {
                                    values_list.Add(force);
                                    distance_list.Add(1);
                                }
                                // Reversing and mirroring with 1 - d makes the distances measure
                                // from the element start. For example, an element from 2 to 6 with
                                // table points 8, 4, 0 gives 0, 0.5, 1 from node 6, which becomes
                                // 0, 0.5, 1 from node 2 with the values in reverse order.
                                if (invert_list == false)
                                {
                                    values_list.Reverse();
                                    distance_list.Reverse();
                                    List<double> distance_list_1 = new List<double>();
                                    for (int j = 0; j < distance_list.Count; j++)
                                    {
                                        distance_list_1.Add(1 - distance_list[j]);
                                    }
                                    distance_list = distance_list_1;
                                }
                            }
                        }

                        switch (type_load)
                        {
                            case LoadType.Force:
                                // Each pair of neighbouring points becomes one degree-3 segment
                                // without eccentricity. memb_on_line_support is false, so
                                // AddMemberLoadToList keeps every segment as a member load.
                                for (int j = 0; j < values_list.Count - 1; j++)
                                {
                                    double ecc_multiplyer_start = 0;
                                    // Setting ecc_start to null overwrites the parameter, so the
                                    // caller's eccentricity is ignored for every later segment and
                                    // element too.
                                    ecc_start = null;
                                    double[] ecc_shift = null; //n (0) y (1) z (2)                                    
                                    load_degree = 3;
                                    double length = mesh.CalcDistance(mesh.elem1d.beam[num - 1, 0], mesh.elem1d.beam[num - 1, 1], true);
                                    // The varying-load argument is null here, so
                                    // AddMemberLoadToListVar passes the segment straight to
                                    // AddMemberLoadToList.
                                    AddMemberLoadToListVar(num, load_type, force_type, direction, load_degree, values_list[j], values_list[j + 1],
                                                       distance_list[j], distance_list[j + 1], coordinete_system_ecc, ecc_start, null, ecc_multiplyer_start,
                                                       double.NaN, double.NaN, memb_number, transfMatrix, lx, fileTR, memb_on_line_support, mesh, length, null, ecc_shift);
                                }
                                break;
                            case LoadType.Mass:
                                // Relative distances are scaled to meters.
                                // CalcVariableLoatIntoConcentrateForce then turns the
                                // piecewise-linear load into concentrated masses, each with its
                                // position.
                                double member_lenght = mesh.GetElem1dLenght(num, true);
                                List<double> distance_list_mass = LXFunction.ValueMultiplicationVector(member_lenght, distance_list);
                                NodalLoad.NodalLoadBase.CalcVariableLoatIntoConcentrateForce(distance_list_mass, values_list, out List<double> distance_list_mass_L, out List<double> values_list_mass);
                                for (int j = 0; j < values_list_mass.Count; j++)
                                {
                                    double value_L = 0;
                                    // Each mass is split between the two element ends by the lever
                                    // rule. For example, a mass of 10 at 1 m on a 4 m element
                                    // gives 10 * 3 / 4 = 7.5 for the first part and 2.5 for the
                                    // second. A mass at position 0 is given wholly to the first
                                    // part.
                                    if (distance_list_mass_L[j] != 0)
                                    {
                                        value_L = values_list_mass[j] * (member_lenght - distance_list_mass_L[j]) / member_lenght;
                                    }
                                    else
                                    {
                                        value_L = values_list_mass[j];
                                    }
                                    // With a positive direction and both conversion settings
                                    // present, each part is set along the local axis. It is then
                                    // turned into global components with the transposed element
                                    // matrix.
                                    if (direction > 0 && mass_conversion != null && global_axis_down != null) // hmotnost v lokalnim smeru prvku se prevede do globalniho systemu
                                    {
                                        double[] mass_direction_defoult = new double[3];
                                        double[] mass_direction = new double[3];
                                        double[] mass_direction_L_side = new double[3]; // obe strany teziste jsou v jednom prvku 
                                        double[] mass_direction_R_side = new double[3];
                                        mass_direction_defoult[direction - 1] = value_L;
                                        mass_direction[direction - 1] = values_list_mass[j] - value_L;
                                        double[] matrix_TR = fileTR.GetTrMatrixOf1dElementWithoutEcc(num);
                                        mass_direction_L_side = Functions.MatrixTransXVector(matrix_TR, mass_direction_defoult);
                                        mass_direction_R_side = Functions.MatrixTransXVector(matrix_TR, mass_direction);
                                        mass_direction_L_side = MassLoad.LoadMassBase.MassLocalConvertionAllDirection(mass_direction_L_side, mass_conversion.Value, global_axis_down.Value);
                                        mass_direction_R_side = MassLoad.LoadMassBase.MassLocalConvertionAllDirection(mass_direction_R_side, mass_conversion.Value, global_axis_down.Value);
                                        // Each global component is added to the element's nodes
                                        // only if one of its two parts is non-zero.
                                        for (int kkk = 0; kkk < 3; kkk++)
                                        {
                                            double[] sum_test = new double[] { mass_direction_L_side[kkk], mass_direction_R_side[kkk] };
                                            if (sum_test.Any(x => (x != 0)))
                                            {
                                                NodalLoad.NodalLoadBase.NodalMassAddToNodes(num, sum_test, lx.nodal_load_mass, mesh.elem1d);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // This branch reads mass_conversion.Value and
                                        // global_axis_down.Value, so both must be non-null here.
                                        // Each part is reduced to a single converted mass, and the
                                        // two are passed in first-part, second-part order.
                                        int dir = Math.Abs(direction);
                                        double[] mass_direction_L_side = new double[3]; // obe strany teziste jsou v jednom prvku
                                        double[] mass_direction_R_side = new double[3];
                                        mass_direction_L_side[dir - 1] = value_L;
                                        mass_direction_R_side[dir - 1] = values_list_mass[j] - value_L;
                                        double m1 = MassLoad.LoadMassBase.MassLocalConvertion(mass_direction_L_side, mass_conversion.Value, global_axis_down.Value, true);
                                        double m2 = MassLoad.LoadMassBase.MassLocalConvertion(mass_direction_R_side, mass_conversion.Value, global_axis_down.Value, true);
                                        NodalLoad.NodalLoadBase.NodalMassAddToNodes(num, new double[] { m1, m2 }, lx.nodal_load_mass, mesh.elem1d);
                                    }                                   
                                }                                
                                break;                                                     
                            default:
                                throw new Exception("Unknown load type for variableindirectory. Type: " + type_load.GetType().ToString() + ".");
                        }                                                        
                    }
                }
            }
            //*******************************************************************************************************
            public static void ReadMemberLoad(byte[] array, int adress, int n, int adress_flag, List<MemberLoadBase> load, load_type load_type)
            {

                // Records are 24 bytes: a 4-byte element number, four signed bytes, and four
                // floats. IMP records add 4 bytes for n_lim, and ECC records add 8 bytes for two
                // eccentricity floats. This matches what WriteMemberLoad writes.
                int byte_lenght = 24;
                switch (load_type)
                {
                    case load_type.MemberLoadIMP:
                        byte_lenght += 4;
                        break;
                    case load_type.MemberLoadECC:
                        byte_lenght += 8;
                        break;
                    case load_type.MemberLoad:
                        break;
                }
                for (int i = 0; i < n; i++)
                {
                    // Record i starts at adress + i * byte_lenght, and its 2-byte flag at
                    // adress_flag + i * 2. Each record is decoded by the MemberLoadBase byte-array
                    // constructor.
                    load.Add(new MemberLoadBase(array, adress + i * byte_lenght, adress_flag + i * 2, load_type));
                }
            }
            //-------------------------------------------------------------------------------------------------------------                        
            public static void WriteMemberLoad(System.IO.BinaryWriter br, ref int[] header_array, int header_pozition_adress,
                int header_pozition_number, int header_pozition_adress_flag,
                List<MemberLoadBase> load, load_type load_type, SortedDictionary<int, double> strain_temp_coef)
            {
                // The stream position before writing becomes the block address in the header. It
                // is cast to int when stored, so it must fit in int.
                long adress = br.BaseStream.Position;
                int count = 0;
                if (load != null)
                {
                    if (load.Count > 0)
                    {
                        // Records whose binary form is identical are merged. The first record with
                        // a given key is kept, and SumValues adds each later duplicate into it.
                        Dictionary<byte[], MemberLoadBase> comp = new Dictionary<byte[], MemberLoadBase>(load.Count, new ByteArrayKeyComparer());

                        for (int i = 0; i < load.Count; i++)
                        {
                            byte[] bytes = load[i].CreateBinaryData(load_type);
                            if (comp.TryGetValue(bytes, out MemberLoadBase temp_load))
                            {
                                temp_load.SumValues(load[i]);
                            }
                            else
                            {
                                comp.Add(bytes, load[i]);
                            }

                        }

                        // Loads whose values are both within 1e-16 of zero are dropped. Degree-3
                        // segments whose distances are within 1e-8 of each other are dropped as
                        // well.
                        MemberLoadBase[] member_load_array = comp.Values.Where(x => (Math.Abs(x.value_2) > 1e-16 || Math.Abs(x.value_1) > 1e-16) // zde odstranuji nulove zatizeni
                            && (x.load_degree != 3 || (x.load_degree == 3 && Math.Abs(x.distance_2 - x.distance_1) > 1e-8))).ToArray();

                        foreach (MemberLoadBase member_load in member_load_array)
                        {
                            if (Double.IsNaN(member_load.value_1) || Double.IsNaN(member_load.value_2))
                            {
                                throw new Exception("Member load on element No." + member_load.element_number.ToString() + " must not be equal to NaN.");
                            }
                            // Field order and widths here must match ReadMemberLoad's record size.
                            // Values and distances are narrowed to float.
                            br.Write(member_load.element_number);
                            br.Write((sbyte)member_load.load_type);
                            br.Write((sbyte)member_load.force_type);
                            br.Write((sbyte)member_load.direction);
                            br.Write((sbyte)member_load.load_degree);
                            br.Write((float)member_load.value_1);
                            br.Write((float)member_load.distance_1);
                            br.Write((float)member_load.value_2);
                            br.Write((float)member_load.distance_2);
                            switch (load_type)
                            {
                                case load_type.MemberLoad:
                                    break;
                                case load_type.MemberLoadIMP:
                                    br.Write((float)member_load.n_lim);
                                    break;
                                case load_type.MemberLoadECC:
                                    // Only the average of the start and end eccentricity is
                                    // written, one float per component.
                                    br.Write((float)((member_load.ecc_start[0] + member_load.ecc_end[0]) / 2));
                                    br.Write((float)((member_load.ecc_start[1] + member_load.ecc_end[1]) / 2));
                                    break;
                            }
                            count++;

                        }

                        // The header is updated only if at least one record was written. With a
                        // null, empty or fully filtered list, the header entries keep their
                        // previous values.
                        if (count > 0)
                        {
                            header_array[header_pozition_adress] = (int)adress;
                            header_array[header_pozition_number] = count;
                            if (load_type != load_type.MemberLoadIMP)
                            {
                                adress = br.BaseStream.Position;
                                count = 0;
                                // Flags are written after all the records in the same order, 2
                                // bytes each, so flag i belongs to record i.
                                foreach (MemberLoadBase member_load in member_load_array)
                                {
                                    br.Write((short)member_load.flag);
                                }
                                header_array[header_pozition_adress_flag] = (int)adress;
                            }
                        }
                    }
                }
            }
            //*******************************************************************************************************
            public static void CombinateMemberLoad(double factor, List<MemberLoadBase> input, List<MemberLoadBase> result)
            {
                // Every input load is appended to result with both values multiplied by factor.
                // For example, factor 1.5 turns values 2 and 4 into 3 and 6, and all other fields
                // are copied unchanged.
                for (int i = 0; i < input.Count; i++)
                {
                    result.Add(new MemberLoadBase(input[i], input[i].value_1 * factor, input[i].value_2 * factor));
                }
            }
        }
        //-------------------------------------------------------------------------------------------------------------
    }
}
