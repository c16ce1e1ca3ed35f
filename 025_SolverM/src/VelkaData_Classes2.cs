/*
 * Turns XML member-load records for temperature, geometric imperfections and strains into
 * solver-side load objects that keep the parsed values, converted directions and distance types.
 * The imperfection constructor walks the y and z data of either input shape and fills one or two
 * component lists, checking that distances and their type come together. Each
 * MemberLoad_local_imperfection_2 answers CalcTangent and CalcDef for a position along a member.
 * CalculateImperfectionLoad combines one component's tangents with a segment's internal forces and
 * returns four equivalent member loads. Strain input is gathered into one component list in a
 * fixed order, and GetDirection reads any strain component's direction by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverM.FileLX.MemberLoad;
using Newtonsoft.Json;
using SolverMc;
using static SolverM.VelkaData;

namespace SolverM
{
    public partial class VelkaData
    {
        // Temperature
        public partial class MemberLoad_uniform_temperature : MemberLoad_Temperature_base
        {
            /// <summary>
            /// Both start as NaN. The constructor always overwrites value, but deltaT stays NaN
            /// when the input did not specify it, so NaN marks an absent temperature difference.
            /// </summary>
            public double value { get; private set; } = double.NaN;
            public double deltaT { get; private set; } = double.NaN;

            public MemberLoad_uniform_temperature(SolverMi.XML.member_load_uniform_temperature m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                // The Specified flag tells whether deltaT was present in the input. Without this
                // check, an absent deltaT would be taken from whatever the XML object holds
                // instead of staying NaN.
                if (m.deltaTSpecified) deltaT = m.deltaT;
            }
        }

        /// <summary>
        /// The input arrays are stored by reference, not copied, so later changes to the XML
        /// object's arrays show here too. The distances are paired with distance_type, which is
        /// converted from the input's type.
        /// </summary>
        [Serializable]
        public class MemberLoad_variable_temperature : MemberLoad_Temperature_base
        {
            public direction? direction { get; private set; }

            public double[] values { get; private set; }

            public double[] deltaTs { get; private set; }

            public double[] distances { get; private set; }

            public VelkaData.distance_type distance_type { get; private set; }

            public MemberLoad_variable_temperature(SolverMi.XML.member_load_variable_temperature m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                deltaTs = m.deltaT;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }

        // Imperfections
        [Serializable]
        public class MemberLoad_Imperfection_base
        {
            /// <summary>
            /// Empty base shared by both imperfection component types; it carries no data.
            /// </summary>
            public MemberLoad_Imperfection_base() { }
        }

        /// <summary>
        /// Holds the imperfection components of one member load in two lists. components keeps raw
        /// start/end values and is filled only for the simple input form. components2 holds
        /// MemberLoad_local_imperfection_2 entries for both input forms; that is the type
        /// CalculateImperfectionLoad takes.
        /// </summary>
        [Serializable]
        public class MemberLoad_Imperfection : MemberLoad_base
        {
            public List<MemberLoad_local_imperfection> components { get; private set; } = new List<MemberLoad_local_imperfection>();
            public List<MemberLoad_local_imperfection_2> components2 { get; private set; } = new List<MemberLoad_local_imperfection_2>();
            public int? limit_force_analysis { get; private set; } = null;
            /// <summary>
            /// Stays null until SetValuesFromAnalysis supplies a map. The map is replaced as a
            /// whole, never merged.
            /// </summary>
            public Dictionary<int, (float[], float[])> elem_values { get; private set; } = null;

            /// <summary>
            /// Static, so one lock object is shared by every MemberLoad_Imperfection instance, and
            /// writes to elem_values on different instances wait for each other.
            /// </summary>
            private static Object _Lock = new Object();

            /// <summary>
            /// Dispatches on the runtime type of m. The simple form fills both lists, the general
            /// form fills only components2, and any other subtype throws with m serialized to JSON
            /// in the message. limit_force is passed unchanged into every component created here.
            /// </summary>
            public MemberLoad_Imperfection(SolverMi.XML.member_imperfection_type_base m, double? limit_force = null, int? limit_force_analysis = null)
            {
                this.limit_force_analysis = limit_force_analysis;
                
                if(m is SolverMi.XML.member_imperfection_type mi)
                {
                    double[] distances;
                    distance_type distance_type;

                    // Distances and their type must come together. When both are present they are
                    // converted; when both are absent, distances are null and the type is
                    // Percentage; when exactly one is present, the constructor throws. The same
                    // pair is shared by the y and z components below.
                    if(mi.distances != null && mi.typeSpecified)
                    {
                        distances = mi.distances;
                        distance_type = ConvertDistanceType(mi.type);
                    }
                    else
                    {
                        if (mi.distances == null && mi.typeSpecified)
                            throw new Exception("Missing distances attribute.");
                        if (mi.distances != null && !mi.typeSpecified)
                            throw new Exception("Missing type attribute.");
                        distances = null;
                        distance_type = distance_type.Percentage;
                    }

                    // Each axis is optional, and a null array adds nothing for that axis. Input
                    // with neither y nor z therefore yields two empty lists without error.
                    if (mi.y != null)
                    {
                        int count = mi.y.Count();
                        // The number of values picks the shape. With one value, say y = {0.003},
                        // components2 gets eccentricity (0.0, 0.003) and no camber; for relative
                        // input, CalcTangent turns this into a constant 0.003. Any count other
                        // than 1 or 2, including an empty array, throws.
                        switch (count)
                        {
                            // Konstantni predprohyb (rovnozady nebo vlnovkovy)
                            case 1:
                                components.Add(new MemberLoad_local_imperfection(direction.y, limit_force, mi.y[0]));
                                components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.y, limit_force,
                                    (0.0, mi.y[0]), null, null, null, null, null, null, null, null, distances, distance_type));

                                break;
                            // Lichobeznikovy (lzici smer a tvar na zacatku a konci prutu) nebo vlnovkovy
                            case 2:
                                // With two values, the first list keeps both ends. If
                                // CompareTwoValues reports y[0] and -y[1] as matching, e.g. {4,
                                // -4}, the entry becomes a camber of 4 * 0.25 = 1. Otherwise the
                                // pair goes in as imp, e.g. {1, 3}, which CalcTangent reads
                                // linearly along the member.
                                components.Add(new MemberLoad_local_imperfection(direction.y, limit_force, mi.y[0], mi.y[1]));
                                // tvar y-ový a) "vlnovka" b) lichobeznik pod kladnym uhlem
                                if (SolverMc.Functions.CompareTwoValues(mi.y[0], -mi.y[1]))
                                    components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.y, limit_force, null, mi.y[0] * 0.25, null, null, null, null, null, null, null, distances, distance_type));
                                else
                                    // tvar  y-ový c) lichoběžník pod zápornym uhlem
                                    components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.y, limit_force, null, null, (mi.y[0], mi.y[1]), null, null, null, null, null, null, distances, distance_type));
                                break;
                            default:
                                throw new Exception("Unknown member_imperfection_type, only 1 or 2 are supported " + JsonConvert.SerializeObject(mi, Formatting.None));
                        }
                    }
                    // The z axis repeats the y logic with direction.z, using the same distances
                    // and distance type.
                    if (mi.z != null)
                    {
                        int count = mi.z.Count();
                        switch (count)
                        {
                            // Konstantni predprohyb (rovnozady nebo vlnovkovy)
                            case 1:
                                components.Add(new MemberLoad_local_imperfection(direction.z, limit_force, mi.z[0]));
                                components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.z, limit_force,
                                    (0.0, mi.z[0]), null, null, null, null, null, null, null, null, distances, distance_type));
                                break;
                            // Lichobeznikovy (lzici smer a tvar na zacatku a konci prutu) nebo vlnovkovy
                            case 2:
                                components.Add(new MemberLoad_local_imperfection(direction.z, limit_force, mi.z[0], mi.z[1]));
                                // tvar  z-ový a) "vlnovka" b) lichobeznik pod kladnym uhlem
                                if (SolverMc.Functions.CompareTwoValues(mi.z[0], -mi.z[1]))
                                    components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.z, limit_force, null, mi.z[0] * 0.25, null, null, null, null, null, null, null, distances, distance_type));
                                else
                                    // tvar  z-ový c) lichoběžník pod zápornym uhlem
                                    components2.Add(new MemberLoad_local_imperfection_2(MemberLoad_local_imperfection_2.e_input.relative, direction.z, limit_force, null, null, (mi.z[0], mi.z[1]), null, null, null, null, null, null, distances, distance_type));
                                break;
                            default:
                                throw new Exception("Unknown member_imperfection_type, only 1 or 2 are supported " + JsonConvert.SerializeObject(mi, Formatting.None));
                        }
                    }
                }
                else if(m is SolverMi.XML.member_imperfection_type_general mg)
                {
                    // In the general form, each entry in y (and later in z) becomes its own
                    // components2 item with its own distances check, so several imperfections per
                    // axis are allowed. components stays empty in this form.
                    if (mg.y != null)
                    {
                        foreach (SolverMi.XML.member_imperfection_type_general_one mgo in mg.y)
                        {
                            double[] distances;
                            distance_type distance_type;

                            if (mgo.distances != null && mgo.typeSpecified)
                            {
                                distances = mgo.distances;
                                distance_type = ConvertDistanceType(mgo.type);
                            }
                            else
                            {
                                if (mgo.distances == null && mgo.typeSpecified)
                                    throw new Exception("Missing distances attribute.");
                                if (mgo.distances != null && !mgo.typeSpecified)
                                    throw new Exception("Missing type attribute.");
                                distances = null;
                                distance_type = distance_type.Percentage;
                            }

                            (double, double)? e = null;
                            // Eccentricity exists when either end is specified, and a missing end
                            // defaults to 0.0. For example, only eccentricity_end = 0.004 gives
                            // (0.0, 0.004). With neither end specified, e stays null.
                            if (mgo.eccentricity_startSpecified || mgo.eccentricity_endSpecified)
                                e = (mgo.eccentricity_startSpecified ? mgo.eccentricity_start : 0.0, mgo.eccentricity_endSpecified ? mgo.eccentricity_end : 0.0);

                            int? sign_member_begin = null;
                            int? sign_member_middle = null;
                            int? sign_member_end = null;
                            double? sign_location_begin = null;
                            double? sign_location_middle = null;
                            double? sign_location_end = null;
                            // Sign settings are taken all together or not at all. Without
                            // sign_attributes all six stay null; with it, the three member values
                            // are cast to int and the three locations are copied.
                            if (mgo.sign_attributes != null)
                            {
                                sign_member_begin = (int)mgo.sign_attributes.sign_member_begin;
                                sign_member_middle = (int)mgo.sign_attributes.sign_member_middle;
                                sign_member_end = (int)mgo.sign_attributes.sign_member_end;
                                sign_location_begin = mgo.sign_attributes.sign_location_begin;
                                sign_location_middle = mgo.sign_attributes.sign_location_middle;
                                sign_location_end = mgo.sign_attributes.sign_location_end;
                            }

                            // imp is passed as null here, so the constructor keeps e and camber.
                            // Camber is null unless camberSpecified is set.
                            components2.Add(new MemberLoad_local_imperfection_2(
                                MemberLoad_local_imperfection_2.e_input.relative,
                                direction.y,
                                limit_force,
                                e,
                                mgo.camberSpecified ? mgo.camber : (double?)null,
                                null,
                                sign_member_begin,
                                sign_member_middle,
                                sign_member_end,
                                sign_location_begin,
                                sign_location_middle,
                                sign_location_end,
                                distances,
                                distance_type
                                ));
                        }
                    }
                    // The z entries go through the same steps as the y entries and differ only in
                    // using direction.z.
                    if (mg.z != null)
                    {
                        foreach (SolverMi.XML.member_imperfection_type_general_one mgo2 in mg.z)
                        {
                            double[] distances;
                            distance_type distance_type;

                            if (mgo2.distances != null && mgo2.typeSpecified)
                            {
                                distances = mgo2.distances;
                                distance_type = ConvertDistanceType(mgo2.type);
                            }
                            else
                            {
                                if (mgo2.distances == null && mgo2.typeSpecified)
                                    throw new Exception("Missing distances attribute.");
                                if (mgo2.distances != null && !mgo2.typeSpecified)
                                    throw new Exception("Missing type attribute.");
                                distances = null;
                                distance_type = distance_type.Percentage;
                            }

                            (double, double)? e = null;
                            if (mgo2.eccentricity_startSpecified || mgo2.eccentricity_endSpecified)
                                e = (mgo2.eccentricity_startSpecified ? mgo2.eccentricity_start : 0.0, mgo2.eccentricity_endSpecified ? mgo2.eccentricity_end : 0.0);

                            int? sign_member_begin = null;
                            int? sign_member_middle = null;
                            int? sign_member_end = null;
                            double? sign_location_begin = null;
                            double? sign_location_middle = null;
                            double? sign_location_end = null;
                            if (mgo2.sign_attributes != null)
                            {
                                sign_member_begin = (int)mgo2.sign_attributes.sign_member_begin;
                                sign_member_middle = (int)mgo2.sign_attributes.sign_member_middle;
                                sign_member_end = (int)mgo2.sign_attributes.sign_member_end;
                                sign_location_begin = mgo2.sign_attributes.sign_location_begin;
                                sign_location_middle = mgo2.sign_attributes.sign_location_middle;
                                sign_location_end = mgo2.sign_attributes.sign_location_end;
                            }

                            components2.Add(new MemberLoad_local_imperfection_2(
                                MemberLoad_local_imperfection_2.e_input.relative,
                                direction.z,
                                limit_force,
                                e,
                                mgo2.camberSpecified ? mgo2.camber : (double?)null,
                                null,
                                sign_member_begin,
                                sign_member_middle,
                                sign_member_end,
                                sign_location_begin,
                                sign_location_middle,
                                sign_location_end,
                                distances,
                                distance_type
                                ));
                        }
                    }
                }
                else
                    throw new Exception("Unknown member_imperfection_type " + JsonConvert.SerializeObject(m, Formatting.None));
            }

            /// <summary>
            /// Replaces the whole map reference under the shared static lock. The lock covers only
            /// this assignment.
            /// </summary>
            public void SetValuesFromAnalysis(Dictionary<int, (float[], float[])> elem_values)
            {
                lock (_Lock)
                {
                    this.elem_values = elem_values;
                }
            }

            /// <summary>
            /// Computes four member loads for one element segment from L_start to L_end on a member
            /// of length L. Tangents at the start (r1), middle (r2) and end (r3) come from
            /// imp.CalcTangent, scaled by factor. int_forces gives the arrays used with the start
            /// tangent (Item1) and the end tangent (Item2). Indices 1, 2, 4 and 5 are passed as vy,
            /// vz, my and mz.
            /// </summary>
            public static List<MemberLoadBase> CalculateImperfectionLoad(int elem_id, MemberLoad_local_imperfection_2 imp, double L_start, double L_end, double L, double factor, (float[], float[]) int_forces)
            {
                // zjisti zatizeni
                List<MemberLoadBase> loads = new List<MemberLoadBase>(4);

                // definovani r1, r2 a r3
                double r1 = imp.CalcTangent(L_start, L) * factor;
                // r2 uses the segment midpoint. For example, L_start 2 and L_end 4 evaluate the
                // tangent at x = 3 of length L.
                double r2 = imp.CalcTangent((L_start + L_end) / 2.0, L) * factor;
                double r3 = imp.CalcTangent(L_end, L) * factor;

                // delka segmentu
                double l = L_end - L_start;

                // forces blends Item1 and Item2 with parameter 0.5 and feeds only the r2-based
                // pair. The r1 and r3 pairs use the raw start and end arrays instead.
                double[] forces = SolverMc.Functions.CalcLinearInterpolation(int_forces.Item1, int_forces.Item2, 0.5);			// interpolace mezi zacatkem/koncem segmentu

                // dodefinovani zatizeni pro danou osu
                switch (imp.direction)
                {
                    // For y, the tangent goes into the imp_y slot and 0 into imp_z; the z case
                    // swaps them. The first pair differs from the second in the fourth
                    // MemberLoadBase argument (1, then 2). Within each pair, the eighth argument
                    // is 0 for the start value and 1 for the end value.
                    case direction.y:
                        {
                            // posouvajici sila NexX_max (FY)
                            // ---------  FYmax_Zacatek = 1/2*ml*(-Fz1*vsi1 + Fy1.vsk1 )    [kN]
                            // ---------  FYmax_Konec = 1/2*ml*(-Fz1*vsi1 + Fy1.vsk1 )    [kN]

                            // Posouvajici Fy
                            double value = CalcStartMxNexxStart(r2, 0, l, forces[4], forces[5], forces[2], forces[1]);
                            // Example: with r2 = 0.01, l = 2, forces[4] = 5 and forces[2] = 3, the
                            // start value is 5*0.01 + 0.5*2*(-3*0.01) = 0.02. The end value is
                            // -0.05 - 0.03 = -0.08.
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 1, 1, value, 0, 0, 0, -0, null, null, 3));
                            value = CalcStartMxNexxEnd(r2, 0, l, forces[4], forces[5], forces[2], forces[1]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 1, 1, value, 0, 1, 0, -0, null, null, 3));

                            // Posouvajici Mz

                            value = CalcStartMxSprutStart(r1, 0, l, int_forces.Item1[4], int_forces.Item1[5]);
                            // The second pair uses only moments: the start value is Item1[4]*r1
                            // and the end value is -(Item2[4]*r3). With equal moments and
                            // tangents, the two cancel.
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 2, 1, value, 0, 0, 0, -0, null, null, 3));
                            value = CalcStartMxSprutEnd(r3, 0, l, int_forces.Item2[4], int_forces.Item2[5]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 2, 1, value, 0, 1, 0, -0, null, null, 3));
                            break;
                        }
                    // Same scheme as y, with the tangent in the imp_z slot. forces[5] and
                    // forces[1], and index 5 of the start and end arrays, drive the values
                    // instead.
                    case direction.z:
                        {
                            // posouvajici sila NexX_max (FZ)

                            // Posouvajici Fz
                            double value = CalcStartMxNexxStart(0, r2, l, forces[4], forces[5], forces[2], forces[1]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 1, 1, value, 0, 0, 0, -0, null, null, 3));
                            value = CalcStartMxNexxEnd(0, r2, l, forces[4], forces[5], forces[2], forces[1]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 1, 1, value, 0, 1, 0, -0, null, null, 3));

                            // Posouvajici My

                            value = CalcStartMxSprutStart(0, r1, l, int_forces.Item1[4], int_forces.Item1[5]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 2, 1, value, 0, 0, 0, -0, null, null, 3));
                            value = CalcStartMxSprutEnd(0, r3, l, int_forces.Item2[4], int_forces.Item2[5]);
                            loads.Add(new MemberLoadBase(elem_id, 0, 1, 2, 1, value, 0, 1, 0, -0, null, null, 3));
                            break;
                        }
                    // Directions other than y and z throw.
                    default:
                        {
                            throw new Exception("Wrong direction in imperfection_load.");
                        }
                }

                return loads;
            }

            /// <summary>
            /// The start value is the moment term plus half the segment length times the shear
            /// term. Start and end share the shear half while their moment terms have opposite
            /// sign, so their sum is l * (-vz*imp_y + vy*imp_z).
            /// </summary>
            static double CalcStartMxNexxStart(double imp_y, double imp_z, double l, double my, double mz, double vz, double vy)
            {
                return my * imp_y + mz * imp_z + 0.5 * l * (-(vz * imp_y) + vy * imp_z);
            }

            /// <summary>
            /// Negates the moment term and keeps the same shear half as the start value.
            /// </summary>
            static double CalcStartMxNexxEnd(double imp_y, double imp_z, double l, double my, double mz, double vz, double vy)
            {
                return -my * imp_y - mz * imp_z + 0.5 * l * (-(vz * imp_y) + vy * imp_z);
            }

            /// <summary>
            /// Moment-only counterpart of CalcStartMxNexxStart, fed with the start tangent and
            /// start moments.
            /// </summary>
            static double CalcStartMxSprutStart(double imp_y, double imp_z, double l, double my, double mz)
            {
                return my * imp_y + mz * imp_z;
            }

            /// <summary>
            /// Negated counterpart of CalcStartMxSprutStart, applied with the end tangent and end
            /// moments.
            /// </summary>
            static double CalcStartMxSprutEnd(double imp_y, double imp_z, double l, double my, double mz)
            {
                return -my * imp_y - mz * imp_z;
            }
        }

        /// <summary>
        /// Raw record for the simple input form. start holds the first value; the one-value
        /// constructor leaves end null.
        /// </summary>
        [Serializable]
        public class MemberLoad_local_imperfection : MemberLoad_Imperfection_base
        {
            public direction direction { get; private set; }
            public double start { get; private set; }
            public double? end { get; private set; }
            public double? limit_force { get; private set; }

            public MemberLoad_local_imperfection(direction dir, double? limit_force, double value)
            {
                direction = dir;
                start = value;
                this.limit_force = limit_force;
            }

            /// <summary>
            /// Two-value form, used when the input gives separate start and end values.
            /// </summary>
            public MemberLoad_local_imperfection(direction dir, double? limit_force, double start_value, double end_value)
            {
                direction = dir;
                start = start_value;
                this.limit_force = limit_force;
                end = end_value;
            }
        }

        /// <summary>
        /// One imperfection component in local direction y or z. When imp is given it takes
        /// precedence: the constructor drops e and f, CalcTangent interpolates imp linearly, and
        /// CalcDef throws. Otherwise camber f and eccentricity e are combined, scaled according to
        /// input.
        /// </summary>
        [Serializable]
        public class MemberLoad_local_imperfection_2 : MemberLoad_Imperfection_base
        {
            public enum e_input
            {
                relative,
                absolute
            }

            public e_input input { get; private set; }
            public direction direction { get; private set; }

            public (double, double)? imp { get; private set; }

            public (double, double)? e { get; private set; }          // eccentricity (values are given in mm)
            public double? f { get; private set; }                   // camber (values are in mm)

            public double? limit_force { get; private set; }

            /// <summary>
            /// Null distances come with Percentage, as set by MemberLoad_Imperfection when the
            /// input had neither distances nor a type.
            /// </summary>
            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            /// <summary>
            /// These stay null unless the general input form supplied sign_attributes.
            /// </summary>
            public int? sign_member_begin { get; private set; }
            public int? sign_member_middle { get; private set; }
            public int? sign_member_end { get; private set; }

            public double? sign_loc_begin { get; private set; }
            public double? sign_loc_middle { get; private set; }
            public double? sign_loc_end { get; private set; }


            /// <summary>
            /// All optional values are stored as given; only e and f depend on imp being null.
            /// </summary>
            public MemberLoad_local_imperfection_2(e_input input, direction dir, double? limit_force, (double, double)? e, double? f,
                (double, double)? imp = null,
                int? sign_member_begin = null,
                int? sign_member_middle = null,
                int? sign_member_end = null,
                double? sign_loc_begin = null,
                double? sign_loc_middle = null,
                double? sign_loc_end = null,
                double[] distances = null,
                distance_type type = distance_type.Percentage)
            {
                this.input = input;
                direction = dir;
                this.imp = imp;
                this.sign_member_begin = sign_member_begin;
                this.sign_member_middle = sign_member_middle;
                this.sign_member_end = sign_member_end;
                this.sign_loc_begin = sign_loc_begin;
                this.sign_loc_middle = sign_loc_middle;
                this.sign_loc_end = sign_loc_end;
                this.distances = distances;
                this.distance_type = type;
                if (imp == null)
                {
                    this.e = e;
                    this.f = f;
                }
                this.limit_force = limit_force;
            }

            /// <summary>
            /// Returns the slope at x along a member of length len. With imp (a, b) it is a + (b -
            /// a)*x/len; e.g. (1, 3), len 4, x 2 gives 2. Otherwise the camber slope is the
            /// derivative of CalcDef's parabola, multiplied by len for relative input. The
            /// eccentricity then adds e.end - e.start, divided by len for absolute input.
            /// </summary>
            public double CalcTangent(double x, double len)
            {
                double t = 0;
                // imperfection (mm/m)
                if (imp != null) 
                    t = imp.Value.Item1 + ((imp.Value.Item2 - imp.Value.Item1) * x / len);
                else
                {
                    // camber (mm)
                    if (f != null) 
                        t += -(8 * f.Value * x / (len * len)) + (4 * f.Value / len);
                    // Scaling by len happens before the eccentricity term is added, so it applies
                    // only to the camber part. Example: relative input, f = 10, len = 5, x = 0
                    // gives 4*10/5 = 8, then 8*5 = 40. At x = 2.5 the camber slope is 0.
                    if (input == e_input.relative) 
                        t *= len;
                    // eccentricity (mm)
                    if (e != null)
                    {
                        // For relative input the difference is used as is, so e = (0, 0.002) adds
                        // 0.002 at every x.
                        double tmp = e.Value.Item2 - e.Value.Item1;
                        if (input == e_input.absolute)
                            tmp /= len;
                        t += tmp;
                    }
                }

                return t;
            }

            /// <summary>
            /// Returns the offset at x. The camber part is the parabola 4f(x/len)(1 - x/len), which
            /// is 0 at both ends and f at mid-length; the eccentricity part is a line from e.start
            /// to e.end. Input given only as imp cannot be turned into an offset, so this throws.
            /// </summary>
            public double CalcDef(double x, double len)
            {
                double d = 0;
                // imperfectione (mm/m)
                if (imp != null)
                    throw new Exception("Unable to calculate deformation from current input values -> use new member imperfection input.");
                else
                {
                    // camber (mm)
                    if (f != null) 
                        d += -(4 * f.Value * x * x / (len * len)) + (4 * f.Value * x / len);
                    // As in CalcTangent, the len factor applies only to the camber part. Relative
                    // input with f = 10, len = 5, x = 2.5 gives 10 * 5 = 50.
                    if (input == e_input.relative)
                        d *= len;
                    // eccentricity
                    if (e != null)
                    {
                        // The start eccentricity is scaled by len for relative input, while the
                        // slope part (e.end - e.start)*x is divided by len for absolute input.
                        // Relative e = (0, 0.002), len 5, x 5 gives 0 + 0.01. Absolute e = (1, 3),
                        // len 4, x 2 gives 1 + 1 = 2.
                        double tmp = e.Value.Item1;
                        if (input == e_input.relative) 
                            tmp *= len;
                        d += tmp;

                        tmp = (e.Value.Item2 - e.Value.Item1) * x;
                        if (input == e_input.absolute)
                            tmp /= len;
                        d += tmp;
                    }
                }

                return d;
            }

        }

        /// <summary>
        /// Collects all strain components of one member load in a single list.
        /// </summary>
        [Serializable]
        public class MemberLoad_Strain : MemberLoad_base
        {
            public List<MemberLoad_Strain_base> components { get; private set; } = new List<MemberLoad_Strain_base>();

            /// <summary>
            /// Adds components group by group in a fixed order: absolute, uniform local, uniform,
            /// concentrated local, concentrated, variable local, variable, then both Bourdon
            /// groups. Null groups are skipped. vd is passed only to the kinds without local in
            /// their name.
            /// </summary>
            public MemberLoad_Strain(SolverMi.XML.member_strain ms, VelkaData vd)
            {
                if (ms.absolute_value != null)
                    for (int i = 0; i < ms.absolute_value.Count(); i++)
                        components.Add(new MemberLoad_absolute_strain(ms.absolute_value[i]));
                if (ms.uniform_local != null)
                    for (int i = 0; i < ms.uniform_local.Count(); i++)
                        components.Add(new MemberLoad_uniform_local_strain(ms.uniform_local[i]));
                if (ms.uniform != null)
                    for (int i = 0; i < ms.uniform.Count(); i++)
                        components.Add(new MemberLoad_uniform_strain(ms.uniform[i], vd));

                if (ms.concentrated_local != null)
                    for (int i = 0; i < ms.concentrated_local.Count(); i++)
                        components.Add(new MemberLoad_concentrated_local_strain(ms.concentrated_local[i]));
                if (ms.concentrated != null)
                    for (int i = 0; i < ms.concentrated.Count(); i++)
                        components.Add(new MemberLoad_concentrated_strain(ms.concentrated[i], vd));

                if (ms.variable_local != null)
                    for (int i = 0; i < ms.variable_local.Count(); i++)
                        components.Add(new MemberLoad_variable_local_strain(ms.variable_local[i]));
                if (ms.variable != null)
                    for (int i = 0; i < ms.variable.Count(); i++)
                        components.Add(new MemberLoad_variable_strain(ms.variable[i], vd));

                // bourdonuv efekt je take odmeren v poli jako pritizeni, ale v prediktoru a mezikroku ho neuvazujeme. Proto se musi pridavat jako strain
                if (ms.uniform_bourdon_effect != null)
                    for (int i = 0; i < ms.uniform_bourdon_effect.Count(); i++)
                        components.Add(new MemberLoad_uniform_local_strain(ms.uniform_bourdon_effect[i]));
                // Like the uniform Bourdon group, variable Bourdon entries reuse
                // MemberLoad_variable_local_strain. In components they therefore cannot be told
                // apart from ordinary variable local strains.
                if (ms.variable_bourdon_effect != null)
                    for (int i = 0; i < ms.variable_bourdon_effect.Count(); i++)
                        components.Add(new MemberLoad_variable_local_strain(ms.variable_bourdon_effect[i]));
            }

            /// <summary>
            /// Appends after the entries made by the constructor. The list instance is kept, so
            /// existing references to components see the additions.
            /// </summary>
            public void AddComponents(List<MemberLoad_Strain_base> components)
            {
                this.components.AddRange(components);
            }
        }

        /// <summary>
        /// Shared base for strain components that holds no data. Each derived class shown here
        /// exposes a public direction property, which GetDirection finds by name.
        /// </summary>
        [Serializable]
        public class MemberLoad_Strain_base
        {
            /// <summary>
            /// vraci smer, pokud existuje a je nastaven
            /// </summary>
            /// <returns></returns>
            public direction? GetDirection()
            {
                // Looks up a public instance property named direction on the runtime type and
                // returns null when there is none. The unboxing cast accepts a property typed
                // direction or direction?, and a null value gives null.
                direction? d = null;

                var p = GetType().GetProperty("direction");
                if (p != null)
                {
                    d = (direction?)p.GetValue(this);
                }

                return d;
            }
        }

        [Serializable]
        public class MemberLoad_absolute_strain : MemberLoad_Strain_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            public MemberLoad_absolute_strain(SolverMi.XML.member_load_local_strain_absolut m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
            }
        }

        [Serializable]
        public class MemberLoad_uniform_local_strain : MemberLoad_Strain_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;

            public MemberLoad_uniform_local_strain(SolverMi.XML.member_load_uniform_local_strain m)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
            }
        }

        /// <summary>
        /// Besides direction and value, keeps the projection choice from on. A rotation is built
        /// only when the input has one; otherwise rotation stays null.
        /// </summary>
        [Serializable]
        public class MemberLoad_uniform_strain : MemberLoad_Strain_base
        {
            public direction? direction { get; private set; }
            public double value { get; private set; } = double.NaN;
            public projection on { get; private set; }
            public Rotation rotation { get; private set; } = null;

            public MemberLoad_uniform_strain(SolverMi.XML.member_load_uniform_strain m, VelkaData vd)
            {
                direction = ConvertDirection(m.direction);
                value = m.value;
                on = ConvertProjection(m.on);
                if (m.rotation != null)
                    rotation = Rotation.AssignRotation(m.rotation, vd);
            }
        }

        /// <summary>
        /// The values and distances arrays are stored by reference from the input, with
        /// distance_type converted from its type attribute.
        /// </summary>
        [Serializable]
        public class MemberLoad_concentrated_local_strain : MemberLoad_Strain_base
        {
            public direction? direction { get; private set; }
            public double[] values { get; private set; }

            public double[] distances { get; private set; }
            public distance_type distance_type { get; private set; }

            public MemberLoad_concentrated_local_strain(SolverMi.XML.member_load_concentrated_local_strain m)
            {
                direction = ConvertDirection(m.direction);
                values = m.values;
                distances = m.distances;
                distance_type = ConvertDistanceType(m.type);
            }
        }

        [Serializable]
        public partial class MemberLoad_concentrated_strain : MemberLoad_Strain_base
        {
            /// <summary>
            /// Direction plus the values and distances arrays of a concentrated strain in the
            /// non-local form.
            /// </summary>
            public direction? direction { get; private set; }
            public double[] values { get; private set; }

            public double[] distances { get; private set; }
        }
    }
}
