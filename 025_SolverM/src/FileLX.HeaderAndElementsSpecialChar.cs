/*
 * Writes and reads parts of the binary LX file and gathers the per-element temperature and water
 * state that goes with it. The FileLX part writes tables through a BinaryWriter and records each
 * table's stream address and entry count in an in-memory integer header array whose slots are
 * named by Header.e_ix. PushOverLoadBase moves one fixed-size record between a byte array and the
 * writer, and merges records from several files by keeping the first one found.
 * ElementsSpecialChar.FillData builds dictionaries keyed by element number that hold a temperature
 * and an in-water flag for member, surface and solid elements. It starts from reference
 * temperatures, adds scaled thermal load case values through AddValue, and then marks in-water
 * solid elements. The Get methods read those dictionaries and fall back to the reference
 * temperature.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static SolverM.VelkaData;
using SolverMc;
using SolverMi;
using Functions = SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {

        public partial class Shrinkage
        {
            /// <summary>
            /// Writes the shrinkage (initial strain) loads of 1D or 2D elements: per entry the
            /// three key numbers, the load's lx number and the one-based function number of its
            /// initial strain diagram, in key order; the table address and the entry count go
            /// into the header, as for the other loads. Nothing is written for no entry.
            /// </summary>
            public static void WriteLoad(BinaryWriter br, ref int[] header_array, int header_pozition_adress, int header_pozition_number, Dictionary<(int, int, int), (int lx, Material_initial_strain loadtype)> load)
            {
                // A null or empty dictionary returns before anything is written, so both header
                // slots keep whatever they held before the call.
                if (load == null || load.Count == 0) return;
                // The position is taken before the first record so the header address points at
                // the start of the table; the checked cast below throws OverflowException once the
                // stream has grown past int.MaxValue bytes.
                long adress = br.BaseStream.Position;
                // Tuple keys sort by Item1, then Item2, then Item3, so the table order does not
                // depend on dictionary insertion order; each record is five Int32 values, 20
                // bytes.
                foreach (var item in load.OrderBy(x => x.Key))
                {
                    br.Write(item.Key.Item1);
                    br.Write(item.Key.Item2);
                    br.Write(item.Key.Item3);
                    br.Write(item.Value.lx);
                    // Only the function number of the initial strain diagram is stored; no other
                    // member of Material_initial_strain is written.
                    br.Write(item.Value.loadtype.nfunction);
                }
                header_array[header_pozition_adress] = checked((int)adress);
                // The count is in records, not bytes; with 20 bytes per record it fixes the table
                // length, e.g. three entries end 60 bytes after the stored address.
                header_array[header_pozition_number] = load.Count;
            }
        }

        /// <summary>                                             
        /// Provides definition of load distribution              
        /// </summary>                                              
        public enum LoadDistribution
        {
            Uniform,
            /// <summary>
            /// FillSurfaceLoadVar treats Linear, ThreeNodes and Circle as a gradient along one
            /// axis, an interpolation between three corner points and a formula based on distance
            /// from an axis.
            /// </summary>
            Linear,
            ThreeNodes,
            Circle,
            FunctionZorAlfa
        };

        /// <summary>
        /// The members take the default numbering from zero, so Force is 0 and Mass is 4;
        /// reordering them changes their numeric values.
        /// </summary>
        public enum LoadType
        {
            Force,
            Deformation,
            Temperature,
            OwnLoad,
            Mass
        };

        /// <summary>
        /// The values are fixed explicitly, so member, surface and solid stay 0, 1 and 2 regardless
        /// of declaration order.
        /// </summary>
        public enum elem_type
        {
            member = 0,
            surface = 1,
            solid = 2,
        }; // id kod elementu pro napeti podle CSN

        /// <summary>                                             
        /// Provides definition of load type                      
        /// </summary>                                              
        public enum load_type
        {
            /// <summary>
            /// StaticalLoad is 0, which is also the value of a load_type field that was never
            /// assigned.
            /// </summary>
            StaticalLoad,
            MassLoad,
        };

        /// <summary>                                             
        /// Provides definition of load type                      
        /// </summary>                                              
        public enum nonlinear_load_type
        {
            /// <summary>
            /// Numbering starts at 1, so default(nonlinear_load_type), which is 0, is neither
            /// Ponding nor Snow.
            /// </summary>
            Ponding = 1,
            Snow = 2,
        };

        /// <summary>
        /// Serves as an outer scope for PushOverLoadBase; its own constructor does nothing.
        /// </summary>
        public class PushOverLoad
        {
            public PushOverLoad()
            {

            }
            /// <summary>
            /// Holds one record of 8 Int32 and 8 Double values, 96 bytes, in the order the
            /// byte-array constructor reads it and WritePushOverLoad writes it; the properties can
            /// be set only inside the class, though the elements of the reserve arrays stay
            /// writable through their getters.
            /// </summary>
            public class PushOverLoadBase
            {
                public int i_dyn_comb { get; private set; }
                public int i_mode { get; private set; }
                public int i_err { get; private set; }
                public double m { get; private set; }
                public double gama { get; private set; }
                /// <summary>
                /// Both reading and writing loop over Length, so changing this size changes the
                /// record size by 4 bytes per entry.
                /// </summary>
                public int[] integer_reserve { get; private set; } = new int[5];
                /// <summary>
                /// Six doubles of 8 bytes each; like the integer reserve, its Length sets how many
                /// values are read and written.
                /// </summary>
                public double[] double_reserve { get; private set; } = new double[6];

                /// <summary>
                /// Leaves every number at zero and both reserve arrays filled with zeros.
                /// </summary>
                public PushOverLoadBase()
                {
                }
                /// <summary>
                /// Reads the record from start_index, advancing the offset by 4 per Int32 and by 8
                /// per Double: the three ids take bytes 0 to 11, the integer reserve 12 to 31, m
                /// sits at 32, gama at 40 and the reserve doubles fill 48 to 95.
                /// </summary>
                public PushOverLoadBase(byte[] array, int start_index)
                {
                    // A start index of zero or below is taken as no record and leaves the
                    // defaults; BitConverter throws if the array ends before all 96 bytes are
                    // read.
                    if (start_index > 0)
                    {
                        i_dyn_comb = BitConverter.ToInt32(array, start_index); start_index += 4;
                        i_mode = BitConverter.ToInt32(array, start_index); start_index += 4;
                        i_err = BitConverter.ToInt32(array, start_index); start_index += 4;
                        for (int i = 0; i < integer_reserve.Length; i++)
                        { integer_reserve[i] = BitConverter.ToInt32(array, start_index); start_index += 4; }
                        m = BitConverter.ToDouble(array, start_index); start_index += 8;
                        gama = BitConverter.ToDouble(array, start_index); start_index += 8;
                        for (int i = 0; i < double_reserve.Length; i++)
                        { double_reserve[i] = BitConverter.ToDouble(array, start_index); start_index += 8; }
                    }
                }

                /// <summary>
                /// Stores the current stream position in the given header slot, then writes the
                /// fields in exactly the order the byte-array constructor reads them; a null record
                /// writes nothing and leaves the slot unchanged, and the checked cast throws
                /// OverflowException beyond int.MaxValue.
                /// </summary>
                public static void WritePushOverLoad(BinaryWriter br, ref int[] header_array, int header_pozition_adress, PushOverLoadBase data)
                {
                    if (data != null)
                    {
                        long pos = br.BaseStream.Position;
                        header_array[header_pozition_adress] = checked((int)pos);
                        br.Write(data.i_dyn_comb);
                        br.Write(data.i_mode);
                        br.Write(data.i_err);
                        for (int i = 0; i < data.integer_reserve.Length; i++)
                        { br.Write(data.integer_reserve[i]); }
                        br.Write(data.m);
                        br.Write(data.gama);
                        for (int i = 0; i < data.double_reserve.Length; i++)
                        { br.Write(data.double_reserve[i]); }
                    }
                }
                /// <summary>
                /// The first non-null record is adopted by reference, and only the ZX_AN_REF slot
                /// of its header is copied to the result header; once lx.push_over is set, later
                /// calls change nothing. Example: sources giving null, A and then B leave A and the
                /// ZX_AN_REF value from the second header.
                /// </summary>
                public static void CombinatePushOverLoad(PushOverLoadBase lx_i, FileLX lx, int[] header_i, int[] header_result)
                {
                    if (lx.push_over == null && lx_i != null)
                    {
                        lx.push_over = lx_i;
                        header_result[(int)Header.e_ix.ZX_AN_REF] = header_i[(int)Header.e_ix.ZX_AN_REF];
                    }
                }
            }
        }

        /// <summary>
        /// Names the slots of the integer header array: number_int_header is its length, value_size
        /// is the byte size of one slot, and e_ix gives each slot's index.
        /// </summary>
        public static class Header
        {
            //byte size of value                                    
            public const int value_size = 4; //4 byte (uint)

            //number of header                                              
            public const int number_int_header = 64;

            //In this case we have to use integer records indexed 
            //from zero. This means that:                         
            //Version number - first record is indexed by 0       
            //Subversion number - 12-th record is indexed by 11   
            //and so on  
            public enum e_ix
            {
                /// <summary>
                /// All indices lie in 0 to 63, inside the 64 slots given by number_int_header.
                /// </summary>
                ZX_VERZIA = 0,
                ZX_SUBVERZIA = 11,
                ZX_MODEL = 1,
                ZX_NDIM = 2,
                ZX_JF = 3,
                ZX_NN = 4,
                ZX_NBEAM = 5,
                ZX_NELEM = 6,
                ZX_NBRIK = 7,
                ZX_KONT = 8,
                ZX_KONTB = 9,
                ZX_SUP_NREC = 10,
                ZX_NGEOM = 12,
                ZX_NPHYS = 13,
                ZX_RAD = 14,
                ZX_DIMIX = 15,
                ZX_AN_REF = 16,
                ZX_SM_TAB = 17,

                ZX_0S_POC = 20,
                ZX_0S_EXC_POC = 18, 
                ZX_0D_POC = 21,
                ZX_1_POC = 22,
                ZX_2_POC = 23,
                ZX_3_POC = 24,
                ZX_1IM_POC = 25,
                ZX_1EXC_POC = 26,
                ZX_1IM_SPRUT_POC = 27,
                ZX_2_GSS_POC = 28,
                ZX_2_GSS_PRM_POC = 29,
                ZX_2_MEM_H2O_POC = 45,   // 2RO membrane 2D
                ZX_0HEAT_POC = 47,       // temparature and/or water flux
                ZX_0HEAT_FL_POC = 60,    // temparature flux
                ZX_1D_SHR_POC = 61,
                ZX_2D_SHR_POC = 56,

                ZX_0S_TAB = 30,
                ZX_0S_EXC_TAB = 19,
                ZX_0D_TAB = 31,
                ZX_1_TAB = 32,
                ZX_2_TAB = 33,
                ZX_3_TAB = 34,

                /// <summary>
                /// ZX_1L_POC and ZX_3L_POC share 47 and 60 with ZX_0HEAT_POC and ZX_0HEAT_FL_POC,
                /// so each pair addresses the same header slot; C# allows equal enum values, and
                /// ToString or a comparison cannot tell the two names apart.
                /// </summary>
                ZX_1L_POC = 47,
                ZX_2L_POC = 48,
                ZX_3L_POC = 60,

                /// <summary>
                /// ZX_1L_TAB, ZX_2L_TAB and ZX_3L_TAB likewise share 57, 58 and 62 with
                /// ZX_0HEAT_TAB, ZX_0SEEP_TAB and ZX_0HEAT_FL_TAB.
                /// </summary>
                ZX_1L_TAB = 57,
                ZX_2L_TAB = 58,
                ZX_3L_TAB = 62,
                ZX_1IM_TAB = 35,
                ZX_1EXC_TAB = 36,
                ZX_1IM_SPRUT_TAB = 37,
                ZX_2_GSS_TAB = 38,
                ZX_2_GSS_PRM_TAB = 39,
                ZX_2_MEM_H2O_TAB = 46,   // 2RO membrane 2D
                ZX_0HEAT_TAB = 57,            // temparature and/or water flux
                ZX_0SEEP_TAB = 58,            // water flux
                ZX_0HEAT_FL_TAB = 62,         // temparature flux
                ZX_1D_SHR_TAB = 63,
                ZX_2D_SHR_TAB = 59,

                CX_0_POC = 40,
                CX_1_POC = 41,
                CX_2_POC = 42,
                CX_3_POC = 43,
                CX_0_TAB = 50,
                CX_1_TAB = 51,
                CX_2_TAB = 52,
                CX_3_TAB = 53,

                ZX_1F_SPRUT_TAB = 54,
                ZX_1FEXC_SPRUT_TAB = 55,

                /// <summary>
                /// ZX_INFO_TOT shares index 3 with ZX_JF, and ZX_INFO_1ZS below shares 63 with
                /// ZX_1D_SHR_TAB.
                /// </summary>
                ZX_INFO_TOT = 3,       // Type of results in LX (1 - only calculations, 2 shrink, 3 temperature + shrink)
                ZX_INFO_1ZS = 63       // This variable is not used!
            };

        }

    }

    /// <summary>
    /// FillData fills an instance once; the dictionaries are keyed by the element numbers in each
    /// macro's firstElem to lastElem range, not by member, surface or solid ids.
    /// </summary>
    public class ElementsSpecialChar
    {
        /// <summary>
        /// reference_temperature.
        /// </summary>
        public double reference_temperature { get; private set; } = double.NaN;
        /// <summary>
        /// Key = elem id.
        /// Value = Item 1: temperature value.
        /// Value = Item 2:  if element is in a water
        /// </summary>
        public Dictionary<int, (double, bool)> member_temperature_water { get; private set; } = new Dictionary<int, (double, bool)>();
        /// <summary>
        /// Same layout as member_temperature_water, for the elements of surfaces.
        /// </summary>
        public Dictionary<int, (double, bool)> surface_temperature_water { get; private set; } = new Dictionary<int, (double, bool)>();
        /// <summary>
        /// Same layout for the elements of solids; it is the only dictionary that FillData marks as
        /// in water.
        /// </summary>
        public Dictionary<int, (double, bool)> solid_temperature_water { get; private set; } = new Dictionary<int, (double, bool)>();
        /// <summary>
        /// Set true by FillData when a reference temperature was given or any of the three
        /// dictionaries has an entry; no code in the class sets it back to false.
        /// </summary>
        public bool IsTemperaruteOrWater { get; private set; }

        /// <summary>
        /// Keyed by a Tuple of an int, a temperature and a water flag; Tuple compares by value, so
        /// two equal triples find the same Material.
        /// </summary>
        public Dictionary<Tuple<int, double, bool>, Material> material_temperature_water_data { get; private set; } = new Dictionary<Tuple<int, double, bool>, Material>();
        /// <summary>
        /// Uses the same value-compared triple key as the material dictionary, mapping to a
        /// SurfaceSection.
        /// </summary>
        public Dictionary<Tuple<int, double, bool>, SurfaceSection> surface_section_temperature_water_data { get; private set; } = new Dictionary<Tuple<int, double, bool>, SurfaceSection>();

        public ElementsSpecialChar()
        {
        }
        /// <summary>
        /// Fills ET in three passes whose order matters: reference temperatures first, then thermal
        /// load case values added on top of them, then in-water flags for solid elements. mesh must
        /// be given whenever rt is, because the first two passes look up macro element ranges in
        /// it. A second call with the same rt on the same ET throws ArgumentException from
        /// Dictionary.Add.
        /// </summary>
        public static void FillData(ElementsSpecialChar ET, ReferenceTemperatures rt, FileTR fileTR = null, List<Loads> loads = null,
            Mesh mesh = null, List<Member> members = null, List<Surface> surfaces = null, List<Solid> solids = null, VelkaData.Mesh.Sdc sdc = null)
        {
            if (rt != null)
            {
                // When rt is null this stays NaN, and the sdc pass below then stores NaN as the
                // temperature of newly added in-water elements.
                ET.reference_temperature = rt.global_temp;

                // Add throws if an element already has an entry, e.g. when two rt entries map to
                // overlapping element ranges.
                foreach (var keyData in rt.members)
                {
                    Mesh.Mto.Macro1d macro1d;
                    mesh.mto.macro1d.TryGetValue(keyData.Key, out macro1d);
                    // The range is inclusive: firstElem 5 and lastElem 8 fill elements 5, 6, 7 and
                    // 8 with this member's temperature and water false.
                    for (int i = macro1d.firstElem; i < macro1d.lastElem + 1; i++)
                    { ET.member_temperature_water.Add(i, (keyData.Value, false)); }
                }

                foreach (var keyData in rt.surfaces)
                {
                    Mesh.Mto.Macro2d macro2d;
                    mesh.mto.macro2d.TryGetValue(keyData.Key, out macro2d);
                    for (int i = macro2d.firstElem; i < macro2d.lastElem + 1; i++)
                    { ET.surface_temperature_water.Add(i, (keyData.Value, false)); }
                }

                foreach (var keyData in rt.solids)
                {
                    Mesh.Mto.Macro3d macro3d;
                    mesh.mto.macro3d.TryGetValue(keyData.Key, out macro3d);
                    for (int i = macro3d.firstElem; i < macro3d.lastElem + 1; i++)
                    { ET.solid_temperature_water.Add(i, (keyData.Value, false)); }
                }
            }

            // Thermal load cases are read only when rt asks for temperature loading; their values
            // are added to the reference values above rather than replacing them.
            if (rt != null && rt.use_temperature_loading == true && loads != null && loads.Count > 0)
            {
                for (int i = 0; i < loads.Count; i++)
                {
                    // Only statical load groups are read; lc and lc_factor are parallel lists,
                    // with lc_factor[j] scaling load case j.
                    if (loads[i].typ == Loads.e_type.StaticalLoads)
                    {
                        for (int j = 0; j < loads[i].lc.Count; j++)
                        {
                            bool tempLoad = loads[i].lc[j].isThermalLoad;
                            double tempLC_factor = loads[i].lc_factor[j];

                            // A zero factor would add nothing, so such cases are skipped entirely,
                            // as are non-thermal cases.
                            if (tempLoad == true && tempLC_factor != 0)
                            {
                                for (int k = 0; k < loads[i].lc[j].member_load.Count; k++)
                                {
                                    MemberLoad_base memberForce = loads[i].lc[j].member_load[k].load;
                                    // These member load kinds carry no temperature and are passed
                                    // over; any other kind that is not a temperature load reaches
                                    // the throw below.
                                    if (memberForce is MemberLoad_Force || memberForce is MemberLoad_Formfinding || memberForce is MemberLoad_Mass ||
                                        memberForce is MemberLoad_Rotation || memberForce is MemberLoad_rotary_motion || memberForce is MemberLoad_Strain)
                                    { continue; }
                                    var memberTemperature = memberForce as MemberLoad_Temperature;
                                    if (memberTemperature != null)
                                    {
                                        // Each component is applied to every member the load
                                        // lists, so a member listed twice receives it twice.
                                        List<Member> mem = loads[i].lc[j].member_load[k].member;
                                        for (int w = 0; w < mem.Count; w++)
                                        {
                                            for (int q = 0; q < memberTemperature.components.Count; q++)
                                            {
                                                var component = memberTemperature.components[q];
                                                MemberLoad_uniform_temperature mlut = component as MemberLoad_uniform_temperature;
                                                if (mlut != null)
                                                {
                                                    double value = 0;
                                                    // A NaN value counts as zero, but AddValue still
                                                    // runs, so the elements still get an entry at the
                                                    // reference temperature.
                                                    if (!Double.IsNaN(mlut.value))
                                                    { value = value + mlut.value * tempLC_factor; }
                                                    Mesh.Mto.Macro1d macro1d;
                                                    mesh.mto.macro1d.TryGetValue(mem[w].id, out macro1d);
                                                    // Every element of the member gets the same scaled
                                                    // value; e.g. value 10 with factor 0.5 adds 5 to
                                                    // each element.
                                                    for (int n = macro1d.firstElem; n < macro1d.lastElem + 1; n++)
                                                    { AddValue(n, value, ET.reference_temperature, ET.member_temperature_water); }
                                                }
                                                else
                                                {
                                                    MemberLoad_variable_temperature mlvt = component as MemberLoad_variable_temperature;
                                                    if (mlvt != null)
                                                    {
                                                        if (mlvt.values != null)
                                                        {
                                                            // Only the first two values are tested: when both
                                                            // are zero nothing is added, whatever the later
                                                            // values hold.
                                                            if (mlvt.values[0] != 0 || mlvt.values[1] != 0)
                                                            {
                                                                Mesh.Mto.Macro1d m1d;
                                                                mesh.mto.macro1d.TryGetValue(mem[w].id, out m1d);
                                                                // Lengths of the member's elements in macro order;
                                                                // their sum is the member length used to turn
                                                                // relative distances into absolute ones.
                                                                double[] memberElemLenghts = mesh.GetMacro1dLenghts(mem[w].id, true, false, true, false, fileTR);
                                                                double sumMemberElemLenghts = memberElemLenghts.Sum();
                                                                double[] distance = mlvt.distances;
                                                                // Values are scaled by the load case factor here,
                                                                // before interpolation, so AddValue receives results
                                                                // that are already scaled.
                                                                List<double> val = SolverMc.Functions.MultiplyVector(loads[i].lc_factor[j], mlvt.values).ToList();
                                                                // Relative distances are fractions of the member
                                                                // length; e.g. [0, 0.5, 1] on a member of length 6
                                                                // becomes [0, 3, 6].
                                                                if (mlvt.distance_type == distance_type.relative)
                                                                { distance = SolverMc.Functions.MultiplyVector(sumMemberElemLenghts, mlvt.distances); }
                                                                double memberElemLenght = 0;
                                                                for (int row = 0; row < memberElemLenghts.Length; row++)
                                                                {
                                                                    // The sample point is the element midpoint measured
                                                                    // from the member start: with lengths [2, 3], row 0
                                                                    // samples 1 and row 1 samples 2 + 1.5 = 3.5.
                                                                    List<double> xPositionOfMiddleOfAnElem = new List<double>() { memberElemLenght + memberElemLenghts[row] / 2 };
                                                                    // NajdiHodnoty gets the values, their distances and
                                                                    // the single sample point; only Item1 of the first
                                                                    // returned pair is used, and an empty result leaves
                                                                    // the element untouched.
                                                                    List<(double, double)> result = SolverMc.Functions.NajdiHodnoty(val, distance.ToList(), xPositionOfMiddleOfAnElem);
                                                                    if (result.Count > 0)
                                                                    { AddValue(m1d.firstElem + row, result.First().Item1, ET.reference_temperature, ET.member_temperature_water); }
                                                                    // Moves the running start to this element's far end
                                                                    // for the next midpoint.
                                                                    memberElemLenght = memberElemLenght + memberElemLenghts[row];
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    { throw new Exception("Unknown member load in LoadCase ID:\"" + loads[i].lc[j].id + "\", MemberForce ID:\"" + loads[i].lc[j].member_load[k].id + "\" Load type: " + memberTemperature.components[q].GetType() + "."); }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    { throw new Exception("Unknown member load in LoadCase ID:\"" + loads[i].lc[j].id + "\", MemberForce ID:\"" + loads[i].lc[j].member_load[k].id + "\"."); }
                                }
                                for (int k = 0; k < loads[i].lc[j].surface_load.Count; k++)
                                {
                                    SurfaceLoad_base surfaceForce = loads[i].lc[j].surface_load[k].load;
                                    // Force loads carry no temperature; other kinds that are not
                                    // temperature loads are sorted out in the else branch further
                                    // down.
                                    if (surfaceForce is SurfaceLoad_Force) { continue; }
                                    var surfaceTemperature = surfaceForce as SurfaceLoad_Temperature;
                                    if (surfaceTemperature != null)
                                    {
                                        for (int q = 0; q < surfaceTemperature.components.Count; q++)
                                        {
                                            var component = surfaceTemperature.components[q];
                                            SurfaceLoad_temperature_uniform_local slut = component as SurfaceLoad_temperature_uniform_local;
                                            if (slut != null)
                                            {
                                                // A missing deltaT becomes 0; it is passed as the
                                                // second value, but with no nodes given
                                                // FillSurfaceLoadVar applies only the first value to
                                                // every element.
                                                double deltaT = 0;
                                                if (slut.deltaT.HasValue)
                                                { deltaT = (double)slut.deltaT; }
                                                FillSurfaceLoadVar(new double[] { slut.value, deltaT }, loads[i].lc_factor[j], FileLX.LoadDistribution.Uniform, null,
                                                    null, null, direction.z, null, ET.surface_temperature_water,
                                                    ET.reference_temperature, mesh, loads[i].lc[j].surface_load[k].surface);
                                            }
                                            else
                                            {
                                                SurfaceLoad_temperature_3nodes_linear_local slt3L = component as SurfaceLoad_temperature_3nodes_linear_local;
                                                if (slt3L != null)
                                                {
                                                    // Three-node loads pass their node numbers, so
                                                    // FillSurfaceLoadVar evaluates each element at its
                                                    // centroid instead of using a constant.
                                                    FillSurfaceLoadVar(slt3L.values, loads[i].lc_factor[j], FileLX.LoadDistribution.ThreeNodes, slt3L.nodes,
                                                        null, null, direction.x, null, ET.surface_temperature_water,
                                                        ET.reference_temperature, mesh, loads[i].lc[j].surface_load[k].surface);
                                                }
                                                else
                                                {
                                                    SurfaceLoad_temperature_linear_local slt2L = component as SurfaceLoad_temperature_linear_local;
                                                    if (slt2L != null)
                                                    {
                                                        // The linear form also passes the direction its
                                                        // values vary in, which FillSurfaceLoadVar turns
                                                        // into the coordinate index used for the gradient.
                                                        FillSurfaceLoadVar(slt2L.values, loads[i].lc_factor[j], FileLX.LoadDistribution.Linear, slt2L.nodes,
                                                            null, null, direction.x, slt2L.linear_in, ET.surface_temperature_water,
                                                            ET.reference_temperature, mesh, loads[i].lc[j].surface_load[k].surface);
                                                    }
                                                    else
                                                    {
                                                        SurfaceLoad_radial_temperature_local slt = component as SurfaceLoad_radial_temperature_local;
                                                        if (slt != null)
                                                        {
                                                            // The radial form passes the two axis points, so
                                                            // FillSurfaceLoadVar computes each element's value
                                                            // from its centroid's distance to that axis.
                                                            FillSurfaceLoadVar(slt.values, loads[i].lc_factor[j], FileLX.LoadDistribution.Circle, slt.nodes,
                                                                 slt.axisnode1, slt.axisnode2, direction.x, null, ET.surface_temperature_water,
                                                                 ET.reference_temperature, mesh, loads[i].lc[j].surface_load[k].surface);
                                                        }
                                                        else
                                                        { throw new Exception("Unknown surface load in LoadCase ID:\"" + loads[i].lc[j].id + "\", SurfaceForce ID:\"" + loads[i].lc[j].surface_load[k].id + "\" Load type: " + surfaceTemperature.components[q].GetType() + "."); }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // These surface load kinds have no temperature part and
                                        // are skipped; any other kind not handled above throws.
                                        if (surfaceForce is SurfaceLoad_Strain || surfaceForce is SurfaceLoad_rotary_motion ||
                                            surfaceForce is SurfaceLoad_Mass || surfaceForce is SurfaceLoad_Formfinding ||
                                            surfaceForce is SurfaceLoad_Ponding ||
                                            surfaceForce is SurfaceLoad_Snow) { continue; }
                                        else
                                        { throw new Exception("Unknown surface load in LoadCase ID:\"" + loads[i].lc[j].id + "\", SurfaceForce ID:\"" + loads[i].lc[j].surface_load[k].id + "\"."); }
                                    }
                                }

                                // Solid loads follow the same pattern as surface loads, with a
                                // uniform and a linear temperature component handled.
                                for (int k = 0; k < loads[i].lc[j].solid_load.Count; k++)
                                {
                                    SolidLoad_base solidLoad = loads[i].lc[j].solid_load[k].load;
                                    if (solidLoad is SolidLoad_Force) { continue; }
                                    var solidTemperature = solidLoad as SolidLoad_Temperature;
                                    if (solidTemperature != null)
                                    {
                                        for (int q = 0; q < solidTemperature.components.Count; q++)
                                        {
                                            var component = solidTemperature.components[q];
                                            SolidLoad_temperature_uniform slut = component as SolidLoad_temperature_uniform;
                                            if (slut != null)
                                            {
                                                // A uniform solid temperature is sent as {value, 0}
                                                // with no nodes and no direction, so
                                                // FillSolidLoadVar uses a zero gradient and adds
                                                // value times the factor to every element.
                                                FillSolidLoadVar(new double[] { slut.value, 0 }, loads[i].lc_factor[j],
                                                    null, null, ET.solid_temperature_water,
                                                    ET.reference_temperature, mesh, loads[i].lc[j].solid_load[k].solid);
                                            }
                                            else
                                            {
                                                SolidLoad_temperature_linear sltL = component as SolidLoad_temperature_linear;
                                                if (sltL != null)
                                                {
                                                    FillSolidLoadVar(sltL.values, loads[i].lc_factor[j], sltL.nodes, sltL.linear_in, ET.solid_temperature_water,
                                                        ET.reference_temperature, mesh, loads[i].lc[j].solid_load[k].solid);
                                                }
                                                else
                                                { throw new Exception("Unknown solid load in LoadCase ID:\"" + loads[i].lc[j].id + "\", SolidForce ID:\"" + loads[i].lc[j].solid_load[k].id + "\" Load type: " + solidTemperature.components[q].GetType() + "."); }
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // The solid load kinds listed here have no temperature
                                        // part and are skipped; any other kind throws.
                                        if (solidLoad is SolidLoad_Strain || solidLoad is SolidLoad_Mass ||
                                            solidLoad is SolidLoad_rotary_motion || solidLoad is SolidLoad_Formfinding) { continue; }
                                        else
                                        { throw new Exception("Unknown solid load in LoadCase ID:\"" + loads[i].lc[j].id + "\", SolidForce ID:\"" + loads[i].lc[j].solid_load[k].id + "\"."); }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Runs even when rt is null or temperature loading is off; only solid elements can be
            // marked as in water here.
            if (sdc != null)
            {
                for (int i = 0; i < sdc.elements.Count; i++)
                {
                    int value = sdc.elements[i].id;
                    if (sdc.elements[i].in_water)
                    {
                        (double, bool) elem;
                        // An element that already has a temperature keeps it and only has its flag
                        // set; a new one starts at the reference temperature, which is NaN when rt
                        // was null.
                        if (ET.solid_temperature_water.TryGetValue(value, out elem))
                        { ET.solid_temperature_water[value] = (elem.Item1, true); }
                        else { ET.solid_temperature_water.Add(value, (ET.reference_temperature, true)); }
                    }
                }
            }
            // NaN marks a missing reference temperature, so the flag comes either from a given
            // reference or from any element entry made by the passes above.
            if (double.IsNaN(ET.reference_temperature) == false || ET.member_temperature_water.Count > 0 || ET.surface_temperature_water.Count > 0 || ET.solid_temperature_water.Count > 0)
            {
                ET.IsTemperaruteOrWater = true;
            }
        }
        /// <summary>
        /// Adds onto an existing entry and keeps its water flag; a new entry starts from the
        /// reference temperature with water false. Example: reference 20 and loads of +5 then -2 on
        /// one element give 25, then 23. With a NaN reference, a new entry stays NaN.
        /// </summary>
        private static void AddValue(int elem_id, double value, double ref_global_temp, Dictionary<int, (double, bool)> load)
        {
            if (load.ContainsKey(elem_id))
            { load[elem_id] = (load[elem_id].Item1 + value, load[elem_id].Item2); }
            else { load.Add(elem_id, (ref_global_temp + value, false)); }
        }
        /// <summary>
        /// Computes one contribution per element of every listed surface and adds it through
        /// AddValue after multiplying it by lc_factor. TryGetLoadValueFromVariableLoad first
        /// derives, from the distribution and the load node coordinates, the constant, the gradient
        /// A, the three corner points and the linear coordinate index used in the loop.
        /// </summary>
        private static void FillSurfaceLoadVar(double[] values_x, double lc_factor, FileLX.LoadDistribution? load_distribution, int[] nodes,
            double[] axis_node_1, double[] axis_node_2, direction? dir, direction? lin_dir, Dictionary<int, (double, bool)> surface_load, double reference_temperature,
            Mesh mesh, List<Surface> surface)
        {
            int linear_ori = FileLX.LXFunction.DirectionPozition(dir);
            double constant = 0, A = 0;
            double[] xyzNodes = null, xyzCornerNodes1 = null, xyzCornerNodes2 = null, xyzCornerNodes3 = null;
            int linear_in = -1;
            // Without nodes this first value is what every element receives.
            double value = values_x[0];
            FileLX.LXFunction.TryGetLoadValueFromVariableLoad(load_distribution, values_x,
                FileLX.LXFunction.VariableLoadCoordinateNodes(nodes, mesh), axis_node_1, axis_node_2, lin_dir, out constant, out A, out xyzCornerNodes1, out xyzCornerNodes2, out xyzCornerNodes3, out linear_in);

            for (int i = 0; i < surface.Count; i++)
            {
                Mesh.Mto.Macro2d macro2d;
                mesh.mto.macro2d.TryGetValue(surface[i].id, out macro2d);
                int qElementsInMacro = 0;
                // Element count of the macro's inclusive range; e.g. firstElem 10 and lastElem 14
                // give 5 elements.
                qElementsInMacro = macro2d.lastElem - macro2d.firstElem + 1;
                for (int e = 0; e < qElementsInMacro; e++)
                {
                    int iLXElem = macro2d.firstElem + e;
                    if (nodes != null)
                    {
                        FileLX.LXFunction.GetCoordinateSurfaceNodes(iLXElem, mesh, out List<double> xAllElementNodes,
                                out List<double> yAllElementNodes, out List<double> zAllElementNodes);
                        // The centroid is the plain mean of the element's node coordinates; e.g.
                        // nodes at x 0, 2, 2 and 0 give x = 1.
                        xyzNodes = new double[] { Functions.Sum(xAllElementNodes) / xAllElementNodes.Count,
                        Functions.Sum(yAllElementNodes) / yAllElementNodes.Count, Functions.Sum(zAllElementNodes) / zAllElementNodes.Count };
                        // With axis points given, the else branch sets the value to the constant
                        // plus A times the centroid's distance from the axis through the two
                        // points.
                        if (axis_node_1 == null)
                        {
                            // Exactly three nodes and no axis select the three-corner
                            // interpolation at the centroid.
                            if (nodes.Length == 3)
                            { value = FileLX.SurfaceLoad.SurfaceLoadBase.GetValueForSurfaceLoad3Node(xyzNodes, xyzCornerNodes1, xyzCornerNodes2, xyzCornerNodes3); }
                            else
                            {
                                // A given lin_dir overrides the coordinate index from
                                // TryGetLoadValueFromVariableLoad: x, y and z become 0, 1 and 2.
                                if (lin_dir != null)
                                {
                                    switch (lin_dir)
                                    {
                                        case direction.x: linear_in = 0;
                                            break;
                                        case direction.y: linear_in = 1;
                                            break;
                                        case direction.z: linear_in = 2;
                                            break;
                                    }
                                }
                                // Linear growth from the first load node: with first value 10, A =
                                // 2, centroid x 4 and node x 1 the value is 10 + 2 * 3 = 16; node
                                // numbers are one-based, hence the -1.
                                value = values_x[0] + A * (xyzNodes[linear_in] - mesh.xyz.node[nodes[0] - 1, linear_in]);
                            }
                        }
                        else { value = constant + A * FileLX.LXFunction.GetDistanceAxisToNode(axis_node_1, axis_node_2, xyzNodes); }
                    }
                    // The factor is applied here, so with factor 1.5 the 16 above adds 24; value
                    // changes per element only when nodes are given.
                    AddValue(iLXElem, value * lc_factor, reference_temperature, surface_load);
                }
            }
        }
        /// <summary>
        /// Gives every element of each listed solid the value v0 + A * d, scaled by lc_factor,
        /// where A is the gradient between the two load nodes along lin_dir and d is the centroid's
        /// offset from the first node along that axis. Without lin_dir, A is 0 and d is 1, so each
        /// element gets values_x[0] * lc_factor.
        /// </summary>
        private static void FillSolidLoadVar(double[] values_x, double lc_factor, int[] nodes, direction? lin_dir,
            Dictionary<int, (double, bool)> solid_load, double reference_temperature, Mesh mesh, List<Solid> solid)
        {
            double fxyz = 1, A = 0;
            if (lin_dir != null)
            {
                if (lin_dir != null)
                {
                    switch (lin_dir)
                    {
                        case direction.x: fxyz = mesh.xyz.node[nodes[1] - 1, 0] - mesh.xyz.node[nodes[0] - 1, 0];
                            break;
                        case direction.y: fxyz = mesh.xyz.node[nodes[1] - 1, 1] - mesh.xyz.node[nodes[0] - 1, 1];
                            break;
                        case direction.z: fxyz = mesh.xyz.node[nodes[1] - 1, 2] - mesh.xyz.node[nodes[0] - 1, 2];
                            break;
                    }
                }
                // Gradient per unit length: values [10, 30] with nodes 4 apart along x give A = 5.
                A = (values_x[1] - values_x[0]) / fxyz;
            }

            for (int i = 0; i < solid.Count; i++)
            {
                Mesh.Mto.Macro3d macro3d;
                mesh.mto.macro3d.TryGetValue(solid[i].id, out macro3d);

                int qElementsInMacro = 0;
                qElementsInMacro = macro3d.lastElem - macro3d.firstElem + 1;
                for (int e = 0; e < qElementsInMacro; e++)
                {
                    int iLXElem = macro3d.firstElem + e;
                    double kontrola = 1;

                    if (lin_dir != null)
                    {
                        // The centroid comes from GetCenterOfGravityOnSolid for the element's LX
                        // number, the same number as iLXElem.
                        double[] xyzElem = FileLX.SolidLoad.SolidLoadBase.GetCenterOfGravityOnSolid(e + macro3d.firstElem, mesh);

                        if (lin_dir != null)
                        {
                            switch (lin_dir)
                            {
                                // Offset of the centroid from the first load node; continuing the
                                // example, a centroid 1 past that node gives 10 + 5 * 1 = 15
                                // before the factor.
                                case direction.x: kontrola = xyzElem[0] - mesh.xyz.node[nodes[0] - 1, 0];
                                    break;
                                case direction.y: kontrola = xyzElem[1] - mesh.xyz.node[nodes[0] - 1, 1];
                                    break;
                                case direction.z: kontrola = xyzElem[2] - mesh.xyz.node[nodes[0] - 1, 2];
                                    break;
                            }
                        }
                    }
                    AddValue(iLXElem, (values_x[0] + A * kontrola) * lc_factor, reference_temperature, solid_load);
                }
            }
        }

        /// <summary>
        /// If element has not value then method return deafult value (reference_temperature)
        /// </summary>
        /// <param name="elem_id"></param>
        /// <param name="reference_temperature"></param>
        /// <param name="spec_data"></param>
        /// <returns></returns>
        public static (double, bool) GetSpecChar(int elem_id, double reference_temperature, Dictionary<int, (double, bool)> spec_data)
        {
            (double, bool) specChar;
            // A listed element returns its stored pair; otherwise the result is the reference
            // temperature with water false, the same default AddValue starts from.
            if (spec_data.TryGetValue(elem_id, out specChar))
            {
                specChar = (specChar.Item1, specChar.Item2);
            }
            else
            {
                specChar = (reference_temperature, false);
            }
            return specChar;
        }

        /// <summary>
        /// Same lookup as GetSpecChar but returns only the temperature; an unlisted element gets
        /// reference_temperature, which may be NaN.
        /// </summary>
        public static double GetTemperature(int elem_id, double reference_temperature, Dictionary<int, (double, bool)> spec_data)
        {
            double temp = double.NaN;
            (double, bool) specChar;
            if (spec_data.TryGetValue(elem_id, out specChar) == false)
            {
                temp = reference_temperature;
            }
            else { temp = specChar.Item1; }
            return temp;
        }

        /// <summary>
        /// Unlisted elements count as not in water, so no reference value is needed here.
        /// </summary>
        public static bool GetWater(int elem_id, Dictionary<int, (double, bool)> spec_data)
        {
            bool b = false;
            (double, bool) specChar;
            if (spec_data.TryGetValue(elem_id, out specChar))
            { b = specChar.Item2; }
            return b;
        }
    }
}
