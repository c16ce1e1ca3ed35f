/*
 * Holds the per-element stiffness of 2D elements and writes one binary table of 2D element ids.
 * Stiffness stores the DB, DS and z coefficient groups together with material values. Its
 * constructors build fixed presets (types 5 and 101, line releases, membranes) or a copy whose
 * coefficients come from a FiniteElementData2dCenter. CreateStiffness builds a stiffness from
 * thickness and material constants through CalcStiffness2D and then applies an optional
 * modification. GetStiffnesByValue looks up a Stiffness by the int it is mapped to in a
 * dictionary.
 */
using Newtonsoft.Json;
using SolverMc;
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;

namespace SolverM
{
    public partial class FilPXDS
    {
        [Serializable]
        public partial class Elements_2D
        {            
            [System.Serializable]
            public partial class Stiffness
            {
                /// <summary>
                /// Set to 5 or 101 by the preset constructors, and to 0 by the membrane constructor
                /// and by linearized copies.
                /// </summary>
                public int NONSTIFF { get; private set; } = 0;
                public int NCSS { get; private set; } = 0;
                /// <summary>
                /// Filled only by the copy constructor, with the origin's NCSS. It is kept even
                /// when NCSS itself is zeroed for linearization.
                /// </summary>
                public int NCSS_s { get; private set; } = 0;
                public int RVE { get; private set; } = 0;//PUVODNE neprectene mate z PKON-3/2020
                public int reserve_int { get; private set; } = 0;//PUVODNE INT-3/2020
                public double H { get; private set; } = 0;
                /// <summary>
                /// Null means no value; none of the constructors here assigns it.
                /// </summary>
                public double? H_ecc { get; private set; } = null;

                /// <summary>
                /// In the copy constructor this group is taken from the d11–d55 entries (plus d12,
                /// d13, d23, d45) of the element data.
                /// </summary>
                public double DB11 { get; private set; } = 0;
                public double DB22 { get; private set; } = 0;
                public double DB33 { get; private set; } = 0;
                public double DB44 { get; private set; } = 0;
                public double DB55 { get; private set; } = 0;
                public double DB12 { get; private set; } = 0;
                public double DB13 { get; private set; } = 0;
                public double DB23 { get; private set; } = 0;
                public double DB45 { get; private set; } = 0;
                
                /// <summary>
                /// In the copy constructor this group comes from d66, d77, d88, d67, d68 and d78.
                /// </summary>
                public double DS11 { get; private set; } = 0;
                public double DS22 { get; private set; } = 0;
                public double DS33 { get; private set; } = 0;
                public double DS12 { get; private set; } = 0;
                public double DS13 { get; private set; } = 0;
                public double DS23 { get; private set; } = 0;

                /// <summary>
                /// In the copy constructor these come from the cross terms d16, d27, d38, d17, d18
                /// and d28.
                /// </summary>
                public double z11 { get; private set; } = 0;
                public double z22 { get; private set; } = 0;
                public double z33 { get; private set; } = 0;
                public double z12 { get; private set; } = 0;
                public double z13 { get; private set; } = 0;
                public double z23 { get; private set; } = 0;

                public double Alfa12 { get; private set; } = 0;
                
                public double E { get; private set; } = 0;
                public double Mi { get; private set; } = 0;
                public double G { get; private set; } = 0;
                public double AlfaT { get; private set; } = 0;
                public double T { get; private set; } = 0;
                public double HRVE { get; private set; } = 0;//PUVODNE neprectene mate z PKON-3/2020
                public double wall_sigma_1 { get; private set; } = 0;
                public double wall_sigma_2 { get; private set; } = 0;
                /// <summary>
                /// Pairs of an int and a PhysicalProperties. The copy constructor shares this same
                /// list instance rather than creating a new one.
                /// </summary>
                public List<(int, VelkaData.Sections.PhysicalProperties)> physical_properties { get; private set; } = new List<(int, VelkaData.Sections.PhysicalProperties)>();

                public double reserve_double { get; private set; } = 0.0;//PUVODNE neprectene mate z PKON-3/2020
                public int laminate_unit_sigma_ref { get; private set; } = 0;

                public Stiffness() { }
                /// <summary>
                /// Only 5 and 101 are recognised. Any other value leaves every field at its default
                /// of 0, including NONSTIFF.
                /// </summary>
                public Stiffness(int WithOutThicknessSurface)
                {
                    switch (WithOutThicknessSurface)
                    {
                        // Zero thickness with only DB44 and DB13 set to 1; every other coefficient
                        // stays 0.
                        case 5:
                        {
                                NONSTIFF = 5;
                                H = 0.0;
                                DB44 = 1.0;
                                DB13 = 1.0;
                            break;
                        }
                        // Fixed table of values with unit thickness; DB12, DB13, DB23, DB45, the z
                        // terms and Mi stay 0.
                        case 101://Tabulkovy type stiffnesu 3-vrstva s dutym
                        {
                            NONSTIFF = 101;
                            H =1;

                            DB11 = 83E-6;
                            DB22 = 83E-6;
                            DB33 = 42E-6;
                            DB44 = 411E-6;
                            DB55 = 411E-6;

                            DS11 = 1E-3;
                            DS22 = 1E-3;
                            DS33 = 500E-6;

                            E = 1E-3;
                            G = 500E-6;

                            break;
                        }
                    }
                }

                /// <summary>
                /// The DB coefficients are fixed constants. The DS entries start at 0 and are
                /// filled from the release's components.
                /// </summary>
                public Stiffness(VelkaData.LineReleaseType line_reales)
                {
                    NONSTIFF = 5;
                    H = 0.0;
                    DB44 = 1.0;
                    DB55 = 12.0;
                    // distributed moment
                    const double concFactor = 1.0;
                    DB33 = concFactor;
                    DB12 = 12.0;
                    const double normalFactor = 1.0;
                    DB11 = normalFactor;
                    DB22 = normalFactor;
                    
                    DB13 = 2.0;

                    // A rigid value of true replaces the given value with 1e10; null or false
                    // keeps the value. Each direction writes exactly one DS entry, and unknown
                    // directions are ignored.
                    void directionvalue(VelkaData.direction direction, bool? rigid, double value)
                    {
                        if (rigid != null && (bool)rigid == true)
                            value = 1e10;

                        switch (direction)
                        {
                            case VelkaData.direction.x:
                                DS11 = value;
                                break;
                            case VelkaData.direction.y:
                                DS22 = value;
                                break;
                            case VelkaData.direction.z:
                                DS33 = value;
                                break;
                            case VelkaData.direction.phi_x:
                                DS12 = value;
                                break;
                            case VelkaData.direction.phi_y:
                                DS13 = value;
                                break;
                            case VelkaData.direction.phi_z:
                                DS23 = value;
                                break;
                            default:
                                break;
                        }
                        return;
                    }

                    // Components are applied in order, so a later component for the same direction
                    // overwrites an earlier one. Spring_Add writes 0, and other component types
                    // are skipped. For example, a rigid linear spring in z sets DS33 to 1e10
                    // whatever its c is.
                    for (int i = 0; i < line_reales.components.Count; i++)
                    {
                        switch (line_reales.components[i])
                        {
                            case VelkaData.Spring_Add add:
                                directionvalue(add.direction, false, 0.0);
                                break;
                            case VelkaData.Spring_linear linear:
                                directionvalue(linear.direction, linear.rigid, linear.c);
                                break;
                        }
                    }
                }
                /// <summary>
                /// Creates a new stiffness instance to simulate a model with membrane.
                /// </summary>
                /// <param name="Area"></param>
                public Stiffness(double Area)
                {
                    this.NONSTIFF = 0;
                    this.H = 1.0;

                    this.DB11 = 1.0;
                    this.DB22 = 1.0;
                    this.DB33 = 0.5;

                    // The DB44 and DB55 entries scale inversely with area: Area 2 gives 500000.
                    // Area 0 gives positive infinity by floating-point division rather than
                    // throwing.
                    this.DB44 = 1e6 / Area;
                    this.DB55 = 1e6 / Area;
                }
                /// <summary>
                /// Creates a new stiffness instance that is copy without properties for lineariyation.
                /// </summary>
                /// <param name="origin"></param>
                /// <param name="linear">TRUE = using for linearization; FALSE = using for no linearization.</param>
                public Stiffness(Stiffness origin, VelkaData.FiniteElementData.FiniteElementData2dCenter fed, bool linear = true)
                {
                    // NCSS_s always records the origin's NCSS, whichever branch follows.
                    this.NCSS_s = origin.NCSS;
                    // The linear copy clears NONSTIFF and NCSS; the non-linear copy keeps both
                    // from the origin.
                    if (linear)
                    {
                        this.NONSTIFF = 0; 
                        this.NCSS = 0;
                    }
                    else
                    {
                        this.NONSTIFF = origin.NONSTIFF;
                        this.NCSS = origin.NCSS;
                    }

                    this.H = origin.H;

                    // All coefficient groups and Alfa12 come from fed, not from origin.
                    this.DB11 = fed.d11;
                    this.DB22 = fed.d22;
                    this.DB33 = fed.d33;
                    this.DB44 = fed.d44;
                    this.DB55 = fed.d55;
                    this.DB12 = fed.d12;
                    this.DB13 = fed.d13;
                    this.DB23 = fed.d23;
                    this.DB45 = fed.d45;

                    this.DS11 = fed.d66;
                    this.DS22 = fed.d77;
                    this.DS33 = fed.d88;
                    this.DS12 = fed.d67;
                    this.DS13 = fed.d68;
                    this.DS23 = fed.d78;

                    this.z11 = fed.d16;
                    this.z22 = fed.d27;
                    this.z33 = fed.d38;
                    this.z12 = fed.d17;
                    this.z13 = fed.d18;
                    this.z23 = fed.d28;

                    this.Alfa12 = fed.alfa;

                    // Material and wall values come from origin. RVE, HRVE, reserve_int,
                    // reserve_double, laminate_unit_sigma_ref and H_ecc are not copied and keep
                    // their defaults.
                    this.E = origin.E;
                    this.Mi = origin.Mi;
                    this.G = origin.G;
                    this.AlfaT = origin.AlfaT;
                    this.T = origin.T;

                    this.wall_sigma_1 = origin.wall_sigma_1;
                    this.wall_sigma_2 = origin.wall_sigma_2;

                    // Both instances refer to the same list, so adding to one list is seen through
                    // the other.
                    this.physical_properties = origin.physical_properties;
                }

                // initializing "linear" stiffness
                /*
                 * thickness: mean + 1/2 * minor
                 */
                public static Stiffness CreateStiffness(double thickness, double E, double Mi, double G, double[] AlfaTep, double T, int elem_id, VelkaData.StructureModification.SurfaceModification mod)
                {
                    Stiffness stiffness = new Stiffness();
                    // Only NaN is rejected with an exception; infinite or negative thicknesses
                    // pass on to CalcStiffness2D. Only AlfaTep[0] is used, so the array needs at
                    // least one entry. A non-null mod is applied after CalcStiffness2D, so its
                    // changes take precedence over the computed values.
                    if (!double.IsNaN(thickness))
                    {
                        stiffness.CalcStiffness2D(thickness, E, G, Mi, null, elem_id);
                        stiffness.AlfaT = AlfaTep[0];
                    }
                    else
                    {
                        throw new Exception("Wrong stiffness thickness \" !!");
                    }

                    // modification - torsion components are modified, improved part of Stiffness calculation
                    if (mod != null && stiffness != null)
                        stiffness.Modify(mod);

                    return stiffness;
                }
            }

            /// <summary>
            /// Writes elements with zero thickness into their own item in a CSA file.
            /// </summary>
            /// <param name="br"></param>
            /// <param name="header_array"></param>
            /// <param name="list">List of element IDs.</param>
            public static void WriteNoNPlanarElements(BinaryWriter br, ref int[] header_array, List<int> list)
            {
                // Stream position before writing; stored as the table offset.
                long l = br.BaseStream.Position;
                int a_temp = list.Count;

                // An empty list writes nothing and leaves both header slots unchanged.
                if (a_temp > 0)
                {
                    for (int i = 0; i < a_temp; i++)
                    {
                        // Each record is two 32-bit ints, 8 bytes: the element id followed by the
                        // constant 3. No record-size slot is set for this table.
                        br.Write(list[i]);// id elementu
                        br.Write(3);// flag, 3d nelinearni kontakty
                    }

                    header_array[Header.e_ix.PX_MAK_TAB.GetHashCode()] = checked((int)l);
                    header_array[Header.e_ix.PX_MAK_POC.GetHashCode()] = a_temp;
                }
            }
            public static Stiffness GetStiffnesByValue(Dictionary<Stiffness, int> element_2D_stiffness, int value_id)
            {
                // Linear scan that returns the first key whose mapped value equals value_id. When
                // nothing matches, it returns the Key of a default KeyValuePair, which is null.
                return element_2D_stiffness.FirstOrDefault(x => x.Value == value_id).Key;
            }
        }
    }    
}
