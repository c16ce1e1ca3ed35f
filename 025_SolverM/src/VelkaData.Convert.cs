/*
 * Converts SolverMi.XML input values into the solver's own enums, arrays and lists. It also keeps
 * a lazily rebuilt byte buffer of a VelkaData, and loads and queries mesh tables from a result
 * folder. The enum converters share one pattern: known values map one-to-one, and anything else
 * throws. The array, list and point converters turn null input or unspecified coordinates into
 * empty collections or zeros, so callers need no null checks. Every uint-to-int conversion uses a
 * checked cast, so an id above int.MaxValue throws OverflowException instead of turning negative.
 * VD_data guards its buffer with one static lock: UpdateVdBuffer only marks the buffer stale, and
 * the next read of vd_buffer rebuilds it.
 */
using Newtonsoft.Json;
using Serilog;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml;

namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Maps the six XML axis values one-to-one onto the solver direction. Any other value, such
        /// as an integer cast into the enum, throws with the value's name in the message.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.direction RD)
        {
            switch (RD)
            {
                case SolverMi.XML.direction.X:
                    return direction.x;
                case SolverMi.XML.direction.Y:
                    return direction.y;
                case SolverMi.XML.direction.Z:
                    return direction.z;
                case SolverMi.XML.direction.PHI_X:
                    return direction.phi_x;
                case SolverMi.XML.direction.PHI_Y:
                    return direction.phi_y;
                case SolverMi.XML.direction.PHI_Z:
                    return direction.phi_z;
                default:
                    throw new Exception("Unknown direction: \"" + RD.ToString() + "\".");

            }
        }
        /// <summary>
        /// X1 and Y1 map to x_minus and y_minus, so the sign of a pushover direction survives
        /// conversion. Only these four values are accepted; Z and the rotations fall into the
        /// throwing default.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.direction_pushover RD)
        {
            switch (RD)
            {
                case SolverMi.XML.direction_pushover.X:
                    return direction.x;
                case SolverMi.XML.direction_pushover.Y:
                    return direction.y;
                case SolverMi.XML.direction_pushover.X1:
                    return direction.x_minus;
                case SolverMi.XML.direction_pushover.Y1:
                    return direction.y_minus;
                default:
                    throw new Exception("Unknown direction_pushover: \"" + RD.ToString() + "\".");
            }
        }
        /// <summary>
        /// Accepts only Y and Z, so this XML type can never yield x or a rotation.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.axis_yz RD)
        {
            switch (RD)
            {
                case SolverMi.XML.axis_yz.Y:
                    return direction.y;
                case SolverMi.XML.axis_yz.Z:
                    return direction.z;
                default:
                    throw new Exception("Unknown direction: \"" + RD.ToString() + "\".");

            }
        }
        /// <summary>
        /// Accepts only X and Y; every other value throws.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.axis_xy RD)
        {
            switch (RD)
            {
                case SolverMi.XML.axis_xy.X:
                    return direction.x;
                case SolverMi.XML.axis_xy.Y:
                    return direction.y;
                default:
                    throw new Exception("Unknown direction: \"" + RD.ToString() + "\".");

            }
        }
        /// <summary>
        /// Besides the six single directions, it maps the group values ALL, TRANSLATIONS and
        /// ROTATIONS to direction.all, direction.translation and direction.rotation. Callers of
        /// this overload must therefore handle group values, not just single axes.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.mass_direction RD)
        {
            switch (RD)
            {
                case SolverMi.XML.mass_direction.X:
                    return direction.x;
                case SolverMi.XML.mass_direction.Y:
                    return direction.y;
                case SolverMi.XML.mass_direction.Z:
                    return direction.z;
                case SolverMi.XML.mass_direction.PHI_X:
                    return direction.phi_x;
                case SolverMi.XML.mass_direction.PHI_Y:
                    return direction.phi_y;
                case SolverMi.XML.mass_direction.PHI_Z:
                    return direction.phi_z;
                case SolverMi.XML.mass_direction.ALL:
                    return direction.all;
                case SolverMi.XML.mass_direction.TRANSLATIONS:
                    return direction.translation;
                case SolverMi.XML.mass_direction.ROTATIONS:
                    return direction.rotation;
                default:
                    throw new Exception("Unknown direction: \"" + RD.ToString() + "\".");

            }
        }
        /// <summary>
        /// Resolves db through VelkaData.Functions.GetDiagramBase against VD, then demands that the
        /// result be a diagram_xy. Any other resolved type throws, and the message holds the JSON
        /// of the original reference db rather than the resolved object, so the failing input can
        /// be found.
        /// </summary>
        private static SolverMi.XML.diagram_xy GetDiagramXYFromBase(VelkaData VD, SolverMi.XML.diagram_xy_base db)
        {
            SolverMi.XML.diagram_xy_base d_base = VelkaData.Functions.GetDiagramBase(db, VD);
            if (!(d_base is SolverMi.XML.diagram_xy d_xy))
            {
                throw new Exception("Reference to the unsupported function. This function is not type == diagram_xy: " + JsonConvert.SerializeObject(db, Newtonsoft.Json.Formatting.None) + "!");
            }

            return d_xy;
        }
        /// <summary>
        /// Accepts the three translations plus ALL; rotations are not part of this XML type and
        /// throw.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.mass_translation_direction RD)
        {
            switch (RD)
            {
                case SolverMi.XML.mass_translation_direction.X:
                    return direction.x;
                case SolverMi.XML.mass_translation_direction.Y:
                    return direction.y;
                case SolverMi.XML.mass_translation_direction.Z:
                    return direction.z;
                case SolverMi.XML.mass_translation_direction.ALL:
                    return direction.all;
                default:
                    throw new Exception("Unknown direction: \"" + RD.ToString() + "\".");

            }
        }
        /// <summary>
        /// Only the three rotational directions are valid here.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.rotation_direction RRD)
        {
            switch (RRD)
            {
                case SolverMi.XML.rotation_direction.PHI_X:
                    return direction.phi_x;
                case SolverMi.XML.rotation_direction.PHI_Y:
                    return direction.phi_y;
                case SolverMi.XML.rotation_direction.PHI_Z:
                    return direction.phi_z;
                default:
                    throw new Exception("Unknown direction: \"" + RRD.ToString() + "\".");
            }
        }
        private static bool CheckProjectionDirection(projection on, SolverMi.XML.translation_direction projection_direction)
        {
            bool missing_projection_dir = false;

            if (missing_projection_dir)
            {
                throw new Exception("Missing projection_direction for surface_load_uniform_mass!");
            }
            return missing_projection_dir;
        }
        /// <summary>
        /// Only the three translational directions are valid here.
        /// </summary>
        private static direction ConvertDirection(SolverMi.XML.translation_direction RTD)
        {
            switch (RTD)
            {
                case SolverMi.XML.translation_direction.X:
                    return direction.x;
                case SolverMi.XML.translation_direction.Y:
                    return direction.y;
                case SolverMi.XML.translation_direction.Z:
                    return direction.z;
                default:
                    throw new Exception("Unknown direction: \"" + RTD.ToString() + "\".");

            }
        }
        /// <summary>
        /// Unlike the other overloads, this one returns the separate plate_thickness_direction
        /// enum, which also has local_x and local_y. Overload resolution selects it by the XML
        /// parameter type.
        /// </summary>
        private static plate_thickness_direction ConvertDirection(SolverMi.XML.plate_thickness_direction RTD)
        {
            switch (RTD)
            {
                case SolverMi.XML.plate_thickness_direction.X:
                    return plate_thickness_direction.x;
                case SolverMi.XML.plate_thickness_direction.Y:
                    return plate_thickness_direction.y;
                case SolverMi.XML.plate_thickness_direction.Z:
                    return plate_thickness_direction.z;
                case SolverMi.XML.plate_thickness_direction.local_x:
                    return plate_thickness_direction.local_x;
                case SolverMi.XML.plate_thickness_direction.local_y:
                    return plate_thickness_direction.local_y;
                default:
                    throw new Exception("Unknown direction: \"" + RTD.ToString() + "\".");

            }
        }
        /// <summary>
        /// ELEMENT maps to Element and PROJECTION maps to Projection. Other values throw
        /// NotImplementedException, not the message-carrying exception used by the direction
        /// converters.
        /// </summary>
        private static projection ConvertProjection(SolverMi.XML.projection_type RPT)
        {
            switch (RPT)
            {
                case SolverMi.XML.projection_type.ELEMENT:
                    return projection.Element;
                case SolverMi.XML.projection_type.PROJECTION:
                    return projection.Projection;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same mapping as the projection_type overload, applied to the separate
        /// distance_projection_type enum.
        /// </summary>
        private static projection ConvertProjection(SolverMi.XML.distance_projection_type RPT)
        {
            switch (RPT)
            {
                case SolverMi.XML.distance_projection_type.ELEMENT:
                    return projection.Element;
                case SolverMi.XML.distance_projection_type.PROJECTION:
                    return projection.Projection;
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Copies each entry through a checked cast, so {3, 7} becomes {3, 7} while 2147483648u
        /// throws OverflowException. A null input gives an empty array, never null.
        /// </summary>
        private static int[] ConvertUintArray(uint[] v)
        {
            int[] a;
            if (v != null)
            {
                a = new int[v.Count()];
                for (int i = 0; i < v.Count(); i++)
                {
                    a[i] = checked((int)v[i]);
                }
            }
            else
            {
                a = new int[0];
            }
            return a;
        }
        /// <summary>
        /// Same rules as ConvertUintArray, but it returns a list with its capacity preset to the
        /// input length; null gives an empty list.
        /// </summary>
        private static List<int> ConvertUintArrayToList(uint[] v)
        {
            List<int> a;
            if (v != null)
            {
                a = new List<int>(v.Count());
                for (int i = 0; i < v.Count(); i++)
                {
                    a.Add(checked((int)v[i]));
                }
            }
            else
            {
                a = new List<int>();
            }
            return a;
        }
        /// <summary>
        /// Pairs each id with a second value, so {5, 9} becomes [(5, 0), (9, 0)]. A null input
        /// gives an empty list, and ids above int.MaxValue throw.
        /// </summary>
        private static List<(int, int)> ConvertUintArrayToListOfTuplesIntInt(uint[] v)
        {
            List<(int, int)> a;
            if (v != null)
            {
                a = new List<(int, int)>(v.Length);
                for (int i = 0; i < v.Count(); i++)
                {
                    a.Add((checked((int)v[i]), 0)); //I choose 0 as the second value, I can change it in future as needed.
                }
            }
            else
            {
                a = new List<(int, int)>();
            }
            return a;
        }
        /// <summary>
        /// Wraps one id in a one-element array, with the same overflow check as the array overload.
        /// </summary>
        private static int[] ConvertUintArray(uint v)
        {
            return new int[]
            {
                checked((int)v)
            };
        }
        /// <summary>
        /// FREQUENCY maps to Frequency and PERIOD maps to Period. Any other diagram type throws a
        /// "not implemented" message naming the value.
        /// </summary>
        private static SpectralAnalysis.e_spectrumType ConvertResponseSpectrumDiagramType(SolverMi.XML.response_spectrum_diagram_type type)
        {
            SpectralAnalysis.e_spectrumType returnType;
            if (type != SolverMi.XML.response_spectrum_diagram_type.FREQUENCY)
            {
                if (type == SolverMi.XML.response_spectrum_diagram_type.PERIOD)
                {
                    returnType = SpectralAnalysis.e_spectrumType.Period;
                }
                else
                {
                    throw new Exception("response_spectrum_diagram_type: " + type.ToString() + " is not implemented!");
                }
            }
            else
            {
                returnType = SpectralAnalysis.e_spectrumType.Frequency;
            }

            return returnType;
        }
        /// <summary>
        /// Ids up to int.MaxValue (2147483647) pass unchanged; larger values throw
        /// OverflowException. The reference converters below rely on this.
        /// </summary>
        private static int ConvertUint(uint v)
        {
            return checked((int)v);
        }
        /// <summary>
        /// Copies the values into a new list; a null input gives an empty list.
        /// </summary>
        private static List<double> ConverDoubleArrayToList(double[] v)
        {
            List<double> a;
            if (v != null)
            {
                a = new List<double>(v.Count());
                for (int i = 0; i < v.Count(); i++)
                {
                    a.Add(v[i]);
                }
            }
            else
            {
                a = new List<double>();
            }
            return a;
        }
        /// <summary>
        /// Returns a new array, not the input, so later changes to the result leave the XML object
        /// untouched. A null input gives a zero-length array.
        /// </summary>
        private static double[] ConvertDoubleArray(double[] v)
        {
            double[] a;
            if (v != null)
            {
                a = new double[v.Count()];
                for (int i = 0; i < v.Count(); i++)
                {
                    a[i] = v[i];
                }
            }
            else
            {
                a = new double[0];
            }
            return a;
        }
        /// <summary>
        /// Each component whose Specified flag is false stays 0.0, because a new double[3] is
        /// zero-filled. For example, only x = 2 and z = 5 specified gives {2, 0, 5}.
        /// </summary>
        private static double[] ConvertVector(SolverMi.XML.vector_3d v)
        {
            double[] a = new double[3];

            if (v.xSpecified)
            {
                a[0] = v.x;
            }
            if (v.ySpecified)
            {
                a[1] = v.y;
            }
            if (v.zSpecified)
            {
                a[2] = v.z;
            }
            return a;
        }

        /// <summary>
        /// Same zero-default rule as ConvertVector, for a global member eccentricity.
        /// </summary>
        private static double[] ConvertPoint(SolverMi.XML.member_eccentricity_global p)
        {
            double[] a = new double[3];

            if (p.xSpecified)
            {
                a[0] = p.x;
            }
            if (p.ySpecified)
            {
                a[1] = p.y;
            }
            if (p.zSpecified)
            {
                a[2] = p.z;
            }
            return a;
        }
        /// <summary>
        /// Same zero-default rule, for a local member eccentricity.
        /// </summary>
        private static double[] ConvertPoint(SolverMi.XML.member_eccentricity_local p)
        {
            double[] a = new double[3];

            if (p.xSpecified)
            {
                a[0] = p.x;
            }
            if (p.ySpecified)
            {
                a[1] = p.y;
            }
            if (p.zSpecified)
            {
                a[2] = p.z;
            }
            return a;
        }
        /// <summary>
        /// Same zero-default rule, for a 3D point.
        /// </summary>
        private static double[] ConvertPoint(SolverMi.XML.point_3d p)
        {
            double[] a = new double[3];

            if (p.xSpecified)
            {
                a[0] = p.x;
            }
            if (p.ySpecified)
            {
                a[1] = p.y;
            }
            if (p.zSpecified)
            {
                a[2] = p.z;
            }
            return a;
        }
        /// <summary>
        /// A null component counts as 0, so (1, null, 3) gives {1, 0, 3}.
        /// </summary>
        private static double[] ConvertPoint(double? x, double? y, double? z)
        {
            double[] a = new double[3];

            if (x != null)
            {
                a[0] = x.Value;
            }
            if (y != null)
            {
                a[1] = y.Value;
            }
            if (z != null)
            {
                a[2] = z.Value;
            }
            return a;
        }
        /// <summary>
        /// Same zero-default rule, for a coordinate origin.
        /// </summary>
        private static double[] ConvertPoint(SolverMi.XML.coordinate_origin p)
        {
            double[] a = new double[3];

            if (p.xSpecified)
            {
                a[0] = p.x;
            }
            if (p.ySpecified)
            {
                a[1] = p.y;
            }
            if (p.zSpecified)
            {
                a[2] = p.z;
            }
            return a;
        }

        /// <summary>
        /// Same zero-default rule, for a normal node.
        /// </summary>
        private static double[] ConvertPoint(SolverMi.XML.normal_node p)
        {
            double[] a = new double[3];

            if (p.xSpecified)
            {
                a[0] = p.x;
            }
            if (p.ySpecified)
            {
                a[1] = p.y;
            }
            if (p.zSpecified)
            {
                a[2] = p.z;
            }
            return a;
        }
        /// <summary>
        /// The XML value Item maps to Percentage and M maps to Meters; any other value throws
        /// NotImplementedException.
        /// </summary>
        private static distance_type ConvertDistanceType(SolverMi.XML.distance_type RDT)
        {
            switch (RDT)
            {
                case SolverMi.XML.distance_type.Item:
                    return distance_type.Percentage;
                case SolverMi.XML.distance_type.M:
                    return distance_type.Meters;
                default:
                    throw new NotImplementedException();
            }
        }
        /// <summary>
        /// Wraps the single reference in a one-element array, so it shares the array overload's id
        /// check and multiplier default.
        /// </summary>
        private static List<Tuple<int, double>> ConvertToListOfTuples(SolverMi.XML.load_case_ref_in_analysis load_case)
        {
            return ConvertToListOfTuples(new SolverMi.XML.load_case_ref_in_analysis[] { load_case });
        }
        /// <summary>
        /// Turns each reference into (id, multiplier). For example, {ref 4, multiplier 1.5} and
        /// {ref 7, no multiplier} give [(4, 1.5), (7, 1.0)]. A null array gives an empty list.
        /// </summary>
        private static List<Tuple<int, double>> ConvertToListOfTuples(SolverMi.XML.load_case_ref_in_analysis[] load_case)
        {
            List<Tuple<int, double>> listOfTuples = new List<Tuple<int, double>>();
            if (load_case != null)
            {
                for (int l = 0; l < load_case.Length; l++)
                {
                    int load_case_id = VelkaData.ConvertUint(load_case[l].@ref);
                    // An unspecified multiplier means the load case is taken unscaled.
                    double load_case_multiplier = 1.0;
                    if (load_case[l].multiplierSpecified)
                    {
                        load_case_multiplier = load_case[l].multiplier;
                    }
                    listOfTuples.Add(Tuple.Create(load_case_id, load_case_multiplier));
                }
            }
            return listOfTuples;
        }
        /// <summary>
        /// Wraps the single reference in a one-element array, so both overloads share the same
        /// conversion.
        /// </summary>
        private static List<int> ConvertToList(SolverMi.XML.load_combination_ref_in_analysis load_combination)
        {
            return ConvertToList(new SolverMi.XML.load_combination_ref_in_analysis[] { load_combination });
        }
        /// <summary>
        /// Keeps only the referenced ids, in input order and without multipliers; a null array
        /// gives an empty list.
        /// </summary>
        private static List<int> ConvertToList(SolverMi.XML.load_combination_ref_in_analysis[] load_combination)
        {
            List<int> listOfTuples = new List<int>();
            if (load_combination != null)
            {
                for (int k = 0; k < load_combination.Length; k++)
                {
                    listOfTuples.Add(VelkaData.ConvertUint(load_combination[k].@ref));
                }
            }
            return listOfTuples;
        }
        /// <summary>
        /// The argument order is the reverse of IsAssignableFrom. The result is true when
        /// derivedType equals baseType, inherits from it or implements it.
        /// </summary>
        private static bool IsDerivedFrom(System.Type derivedType, System.Type baseType)
        {
            return baseType.IsAssignableFrom(derivedType);
        }
        /// <summary>
        /// Splits on single spaces and keeps only tokens that int.TryParse accepts; other tokens
        /// are dropped silently. For example, "3 x 12  -5" gives [3, 12, -5], because the empty
        /// token between the two spaces fails to parse. A null string throws NullReferenceException
        /// at Split.
        /// </summary>
        private static List<int> IListFromString(string s)
        {
            List<int> IL = new List<int>();
            string[] s1 = s.Split(' ');
            int i = 0;
            for (int k = 0, len = s1.Count(); k < len; k++)
            {
                if (int.TryParse(s1[k], out i))
                {
                    IL.Add(i);
                }
            }
            return IL;
        }
      





        /// <summary>
        /// These fields are public static and not readonly, so a change made anywhere is seen by
        /// all code in the process. The id constants are negative, so they cannot coincide with ids
        /// from the checked uint-to-int conversions, which are never negative.
        /// </summary>
        private static class IntStr
        {
            public static int lin_phase_and_phased_sections_iterations = 100;
            public static int pocet_typyzovanych_prurezu_prutu = 1;
            public static int id_rigid_member_section = -1;
          
            public static int pocet_typyzovanych_prurezu_ploch = 1;
            public static int id_rigid_surface_section = -1;
            

            public static int pocet_typyzovanych_hingu = 1;
            public static int id_truss_hinge = -1;
           

            public static int pocet_typyzovanych_nelinearit = 3;
            public static int id_failure_in_compresion = -1;
            public static int id_failure_in_tension = -2;
            public static int id_buckling = -3;
            public static int id_tendon_prestressing = -4;
        }

        /// <summary>
        /// Pairs a VelkaData with a byte buffer built from it by DeepCloneBuff. The buffer is built
        /// only when first read or after being marked stale.
        /// </summary>
        public class VD_data
        {
            /// <summary>
            /// Set only by CreateVD_dataWithoutBuffer, because the constructor and the setter are
            /// private.
            /// </summary>
            public VelkaData vd { get; private set; }
            private byte[] _vd_buffer { get; set; } = null;
            /// <summary>
            /// Static, so every VD_data instance shares this one lock. A rebuild in one instance
            /// blocks buffer access in all the others.
            /// </summary>
            private static object _Lock_update = new object();
            /// <summary>
            /// True after UpdateVdBuffer until the next read of vd_buffer rebuilds the buffer.
            /// </summary>
            private bool update = false;

            public byte[] vd_buffer
            {
                // Rebuilds the buffer when it is stale or absent and then clears the flag. Doing
                // this under the lock stops two threads from building at once. Between rebuilds,
                // every caller receives the same array reference.
                get
                {
                    lock (_Lock_update)
                    {
                        if (update || this._vd_buffer == null)
                        {
                            this._vd_buffer = DeepCloneBuff(this.vd);
                            update = false;
                        }
                        return _vd_buffer;
                    }
                }
                // Private, so only DeleteBuffer can clear the stored buffer from outside the
                // getter.
                private set
                {
                    this._vd_buffer = value;
                }
            }

            /// <summary>
            /// Private, so instances come only from the factory method.
            /// </summary>
            private VD_data()
            {
            }

            /// <summary>
            /// Clearing both the flag and the buffer leaves nothing stale. The next read finds the
            /// buffer null and rebuilds it from vd.
            /// </summary>
            public void DeleteBuffer()
            {
                lock (_Lock_update)
                {
                    update = false;
                    this.vd_buffer = null;
                }
            }

            /// <summary>
            /// No serialization happens here; the first read of vd_buffer pays for it.
            /// </summary>
            public static VD_data CreateVD_dataWithoutBuffer(VelkaData vd)
            {
                return new VD_data() { vd = vd };
            }

            /// <summary>
            /// Only marks the buffer stale, so several calls between two reads cost a single
            /// rebuild on the next read.
            /// </summary>
            public void UpdateVdBuffer()
            {
                lock(_Lock_update)
                {
                    if(update == false)
                    {
                        update = true;
                    }
                }

            }
        }

        [Serializable]
        public partial class Mesh
        {



            public Xyz xyz { get; private set; } = null;
            public Xyz xyz0 { get; private set; } = null;
            public Mto mto { get; private set; } = null;
            public Beams elem1d { get; private set; } = null;
            public Lin lin { get; private set; } = null;
            public Planes elem2d { get; private set; } = null;
            public Solids elem3d { get; private set; } = null;
            public RelmacrTable relmacr { get; private set; } = null;
            public E1dc elem0d { get; private set; } = null;//K45*
            public E2dw elem2d_thickness { get; private set; } = null;
            public Sdc soilDepth { get; private set; } = null; //Mmm
            public Sds soilDepthSoilin { get; private set; } = null;

            /// <summary>
            /// Read before any table in LoadMesh, because LoadXyz takes it as an argument.
            /// </summary>
            public e_dimension dimension { get; private set; }

            /// <summary>
            /// Private, so a Mesh comes only from LoadMesh, with every table filled.
            /// </summary>
            private Mesh() { }
            /// <summary>
            /// Returns null when the folder is missing. Otherwise it reads the dimension first,
            /// because LoadXyz needs it, and then loads each table from the same folder and name.
            /// An exception from any loader propagates, so no partly filled mesh is returned.
            /// </summary>
            public static Mesh LoadMesh(string folder, string name)
            {

                Mesh mesh = null;
                if (!Directory.Exists(folder))
                {
                    return mesh; //If the folder does not exist we expect that the analysis/postprocessing is not made.
                }

                Mesh m = new Mesh();

                m.dimension = ReadDimension(folder, name); //Need to figure out the mesh dimension (1.5d is needed for seismic analysis applied to 2d model)

                // xyz and xyz0 come from separate LoadXyz calls on the same folder and name.
                m.xyz = Xyz.LoadXyz(folder, name, m.dimension);
                m.xyz0 = Xyz.LoadXyz(folder, name, m.dimension);
                m.elem1d = Beams.LoadBeams(folder, name);
                m.lin = Lin.LoadLin(folder, name);
                m.elem2d = Planes.LoadPlanes(folder, name);
                m.elem3d = Solids.LoadSolids(folder, name);
                m.mto = Mto.LoadMto(folder, name);
                m.relmacr = RelmacrTable.LoadRelmacr(folder, name);
                m.elem0d = E1dc.LoadE1dc(folder, name); // K45*
                m.elem2d_thickness = E2dw.LoadE2dw(folder, name);
                m.soilDepth = Sdc.LoadSdc(folder, name);//Mmm
                m.soilDepthSoilin = Sds.LoadSds(folder, name); //Mss
                // Assigned only after every loader has returned.
                mesh = m;
                return mesh;
            }
            /// <summary>
            /// Returns early when the MTO file is missing. It also returns early when the file is
            /// empty, but only if Mlink.IsSymbolic is false for the path; otherwise the length
            /// check is skipped.
            /// </summary>
            public static void TendonsHack(string folder, string name, VelkaData VD)
            {
                string MTOPath = Path.Combine(folder, name + ".MTO");
                if (!File.Exists(MTOPath) || (!Mlink.IsSymbolic(MTOPath) && new FileInfo(MTOPath).Length == 0))
                {
                    return;
                }
                try
                {
                    var lineList = File.ReadAllLines(MTOPath).ToList();

                    for (int i = 0; i < lineList.Count; i++) //After combination_for_increment_results_1d. no longer necessary
                    {

                    }
                }
                catch (Exception ex)
                {
                    // The original exception is kept only as text in the message, together with
                    // the file path; it is not attached as an inner exception.
                    throw new Exception("Unable to read file " + MTOPath + "\n" + ex.ToString() + "\n");
                }


            }


            /// <summary>
            /// contDim selects the release_0d, release_1d or release_2d map, which gives a macro id
            /// whose contact elements supply node pairs. Item1 holds the from nodes and Item2 the
            /// to nodes, aligned by index.
            /// </summary>
            public (List<int>, List<int>) GetContactNodes(int contDim, int id)
            {
                switch (contDim)
                {
                    case 0:
                        {
                            relmacr.release_0d.TryGetValue(id, out int macro);
                            Mto.Macro1d m1d = mto.GetMacro1d(macro);
                            int line = m1d.firstElem;
                            // A value of 0 means no element. first0dElem is preferred and
                            // last0dElem is the fallback; for example, first 0 and last 57 gives
                            // row 57, and both 0 throws.
                            int row = m1d.first0dElem != 0 ? m1d.first0dElem : m1d.last0dElem;

                            if (row == 0)
                            {
                                throw new Exception("Missing contact element in the mesh (1d element " + line.ToString() + ")!");
                            }

                            if (!elem0d.elements_0d_member.TryGetValue(row, out E1dc.E1dcData line0d))
                            {
                                throw new Exception("Missing 0d contact element in the mesh (0d element " + row.ToString() + ")!");
                            }
                            // One-element lists let callers treat all three dimensions the same
                            // way.
                            return new ValueTuple<List<int>, List<int>>(new List<int>(1) { line0d.from }, new List<int>(1) { line0d.to });
                        }
                    case 1:
                        {
                            relmacr.release_1d.TryGetValue(id, out int macro);
                            mto.macro2d.TryGetValue(macro, out Mto.Macro2d m2d);
                            // The capacity equals the number of elements in the inclusive range;
                            // for example, first 10 and last 13 gives 4.
                            ValueTuple<List<int>, List<int>> lists = new ValueTuple<List<int>, List<int>>
                                (new List<int>(m2d.last1dElem - m2d.first1dElem + 1), new List<int>(m2d.last1dElem - m2d.first1dElem + 1));
                            // The upper bound is inclusive, hence last1dElem + 1.
                            for (int l = m2d.first1dElem; l < m2d.last1dElem + 1; l++)
                            {
                                E1dc.E1dcData row = elem0d.elements_0d_surface[l];
                                lists.Item1.Add(row.from);
                                lists.Item2.Add(row.to);
                            }
                            return lists;
                        }
                    case 2:
                        {
                            relmacr.release_2d.TryGetValue(id, out int macro);
                            mto.macro3d.TryGetValue(macro, out Mto.Macro3d m3d);
                            // Same inclusive range as the 1d case, taken from the 3d macro's
                            // element bounds.
                            ValueTuple<List<int>, List<int>> lists = new ValueTuple<List<int>, List<int>>
                                (new List<int>(m3d.last1dElem - m3d.first1dElem + 1), new List<int>(m3d.last1dElem - m3d.first1dElem + 1));
                            for (int l = m3d.first1dElem; l < m3d.last1dElem + 1; l++)
                            {
                                E1dc.E1dcData row = elem0d.elements_0d_surface[l];
                                lists.Item1.Add(row.from);
                                lists.Item2.Add(row.to);
                            }
                            return lists;
                        }
                    default:
                        throw new NotImplementedException(string.Format("Unsupported contact dimension = {0}.", contDim));
                }
            }

            /// <summary>
            /// Converts distance to meters along the member, using the sum of its segment lengths.
            /// It clamps to the end nodes, otherwise finds the segment holding that distance and
            /// picks its nearer end. nodes[i] and nodes[i + 1] are expected to bound segment i. It
            /// returns false when the chosen node is 0.
            /// </summary>
            public bool GetClosestNodeOnMemberLine(int member, double distance, distance_type distance_type, out int node)
            {
                node = 0;
                int[] nodes = GetMacro1dNodes(member, true);
                double[] lenghts = GetMacro1dLenghts(member, true, true, false, false, null);
                double L = lenghts.Sum();
                switch (distance_type)
                {
                    case distance_type.Percentage:
                        // Percentage is a fraction of L. With lengths {2, 3, 5}, L is 10, and 0.45
                        // becomes 4.5 m. A value of 45 becomes 450 m and clamps to the last node.
                        distance *= L;
                        break;
                    case distance_type.Meters:
                        break;
                    default:
                        throw new Exception("Unknown distance_type:\"" + distance_type.GetType().ToString() + "\".");
                }
                // A distance at or before the start takes the first node; one at or past L takes
                // the last node.
                if (distance <= 0)
                {
                    node = nodes[0];
                }
                else if (distance >= L)
                {
                    node = nodes.Last();
                }
                else
                {
                    double L_act = 0;
                    for (int i = 0, len = lenghts.Length; i < len; i++)
                    {
                        double delta_act = L_act - distance;
                        double delta_next = L_act + lenghts[i] - distance;
                        // Tracing 4.5 m over lengths {2, 3, 5}: segment 0 gives -4.5 and -2.5 and
                        // fails. Segment 1 gives -2.5 and 0.5, so the distance lies inside it.
                        if (delta_act <= 0 && 0 <= delta_next)
                        {
                            // In the trace, |-2.5| > 0.5, so the end node nodes[2] wins. A tie
                            // goes to the earlier node because the test is <=.
                            if (Math.Abs(delta_act) <= Math.Abs(delta_next))
                            {
                                node = nodes[i];
                            }
                            else
                            {
                                if (i == len)
                                {
                                    throw new Exception("Some problem.");
                                }

                                node = nodes[i + 1];
                            }
                            break;
                        }
                        // Accumulates the start position of the next segment.
                        L_act += lenghts[i];
                    }
                }
                return node != 0;
            }

            /// <summary>
            /// Weights each 1d element by 1, each 2d element by 6 and each 3d element by 28, then
            /// adds elem0d.GetTotalCount(). For example, 10 beams, 4 planes, 2 solids and a 0d
            /// total of 3 give 10 + 24 + 56 + 3 = 93.
            /// </summary>
            public long GetTotalNodeElementConnectionsApprox()
            {
                return (long)0 + elem1d.count + 6 * elem2d.count + 28 * elem3d.count + elem0d.GetTotalCount();
            }
        }
    }
}
