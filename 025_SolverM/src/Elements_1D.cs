/*
 * Writes and reads fixed-size binary records for 1D element data. There are three kinds of record:
 * releases, end eccentricities and local-axis rotations. Releases are 40-byte records preceded by
 * an element-to-release table. Eccentricities are 32 or 48 bytes depending on the model type, and
 * rotations are 56 bytes. Each static Write appends its records at the BinaryWriter's current
 * position. Only when it writes something does it store the start offset, the record count and,
 * where there is one, the record size into header_array slots indexed by Header.e_ix values. The
 * byte-array constructors read back the same field order from one record, and the nested comparers
 * give value equality over the stored fields.
 */
using Newtonsoft.Json;
using SolverMc;
using System;
using System.Collections.Generic;
using System.IO;
using static SolverM.VelkaData;
using static SolverM.VelkaData.Sections;

namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class Elements_1D
        {
            /// <summary>
            /// LayoutKind.Auto lets the runtime arrange these fields in any order, so this struct
            /// must not be handed to code that relies on a fixed memory layout.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
            internal struct cw
            {
                public VelkaData.Mesh.Mto.Macro1d elem;
                public Dictionary<Eccentricity, int> element_1D_eccentricity;
                public Dictionary<int, int> element_1D_eccentricity_type_id;
            }
            public partial class Release
            {
                /// <summary>
                /// Reads one release record in the order Write emits it: two 16-bit values, then
                /// three 32-bit ints, then three doubles, 40 bytes in all. model_type does not
                /// change the layout. ITF_odkaz is not part of the record and stays at its default.
                /// The array must hold at least 40 bytes from index 0, or BitConverter throws.
                /// </summary>
                public Release(VelkaData.model_type model_type, byte[] array)
                {
                    int a = 0;
                    IREL = BitConverter.ToInt16(array, a); a += 2;
                    ITYP = BitConverter.ToInt16(array, a); a += 2;
                    IFUN1 = BitConverter.ToInt32(array, a); a += 4;
                    IFUN2 = BitConverter.ToInt32(array, a); a += 4;
                    reserve_int = BitConverter.ToInt32(array, a); a += 4;
                    SREL = BitConverter.ToDouble(array, a); a += 8;
                    FRICT1 = BitConverter.ToDouble(array, a); a += 8;
                    FRICT2 = BitConverter.ToDouble(array, a); a += 8;
                }
                /// <summary>
                /// Builds a release from explicit values. ITF is kept only in ITF_odkaz, which the
                /// binary record does not contain.
                /// </summary>
                public Release(int ITF, int IREL, int ITYP, int IFUN1, int IFUN2, int reserve_int, double SREL, double FRICT1, double FRICT2)
                {
                    ITF_odkaz = ITF;
                    this.IREL = IREL;
                    this.ITYP = ITYP;
                    this.IFUN1 = IFUN1;
                    this.IFUN2 = IFUN2;
                    this.reserve_int = reserve_int;
                    this.SREL = SREL;
                    this.FRICT1 = FRICT1;
                    this.FRICT2 = FRICT2;
                }

                /// <summary>
                /// Assigns release indices to the contacts and collects one Release per release
                /// direction of each distinct release type. It then writes the contact table
                /// followed by the release records. Contacts whose type has already been seen only
                /// get their ITF updated through ChangeITF. The table is written after all
                /// ChangeITF calls, so it carries the updated ITF values.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, FilePKON.Contact0D contact, VelkaData.model_type model)
                {
                    // Degrees of freedom per node for this model. It is used only to shift
                    // parameter indices for releases at hinge position 2.
                    int DOF = VelkaData.GlobalStructureSettings.GetDOF(model);
                    List<Release> release = new List<Release>();
                    // Maps each release_ix_new already processed to the first index assigned to
                    // it. Later contacts with the same value reuse that index instead of emitting
                    // the release records again.
                    Dictionary<int, int> dic_new_table = new Dictionary<int, int>();
                    if (contact.contact0d != null && contact.contact0d.Count > 0)
                    {
                        // Indices start at 1 and advance by the number of release directions of
                        // each new type. For example, a first type with 3 directions is assigned
                        // 1, and the next new type is assigned 4.
                        int counter = 1;
                        for (int i = 0; i < contact.contact0d.Count; i++)
                        {
                            int stiffness_id;
                            // A repeated release_ix_new only retargets this contact's ITF; no new
                            // records are produced.
                            if (dic_new_table.TryGetValue(contact.contact0d[i].release_ix_new, out stiffness_id))
                                contact.contact0d[i].ChangeITF(stiffness_id);
                            else
                            {
                                FilePKON.Contact0D.ReleaseType Stiffnes = FilePKON.Contact0D.ReleaseType.
                                        GetStiffnesByValue(contact.contact_0d_type, contact.contact0d[i].release_ix_new);
                                // Types with no release directions, or marked write_to_PKON, are
                                // skipped. The contact keeps its ITF, nothing is added to the
                                // release list, and nothing is stored in the map, so a later
                                // contact with the same value is looked up again.
                                if(Stiffnes.number_realese > 0 && !Stiffnes.write_to_PKON)
                                {
                                    dic_new_table.Add(contact.contact0d[i].release_ix_new, counter);
                                    contact.contact0d[i].ChangeITF(counter);
                                    counter += Stiffnes.number_realese;

                                    int dof = 0;
                                    // At hinge position 2 the parameter is offset by DOF. For
                                    // example, with DOF 6 a parameter of 2 becomes IREL 8. Other
                                    // positions keep the parameter unchanged.
                                    if (Stiffnes.pozition_hinge == 2)
                                        dof = DOF;

                                    // One record per direction. The arrays parametr through
                                    // frictiont_2 are read in parallel by the same index, so each
                                    // must have at least number_realese entries. The reserve field
                                    // is written as 0.
                                    for (int ii = 0; ii < Stiffnes.number_realese; ii++)
                                    {
                                        release.Add(new Release(counter, Stiffnes.parametr[ii] + dof, Stiffnes.type_release[ii], Stiffnes.function_number_1[ii],
                                            Stiffnes.function_number_2[ii], 0, Stiffnes.value[ii], Stiffnes.frictiont_1[ii],
                                            Stiffnes.frictiont_2[ii]));
                                    }
                                }
                            }
                                
                        }
                    }

                    // The table goes first, then the release records. Both append to the same
                    // stream, so the table's offset is lower than the release offset stored in the
                    // header.
                    WriteTable(br, ref header_array, contact.contact0d);
                    Write(br, ref header_array, release);
                }

                public static void Write(BinaryWriter br, ref int[] header_array, List<Release> release)
                {
                    // Stream position before any record is written; it becomes the table offset
                    // stored in the header.
                    long d = br.BaseStream.Position;
                    int c = release.Count;
                    int a = 0;
                    // An empty list writes nothing and leaves the three release header slots
                    // holding whatever they had.
                    if (release != null && release.Count > 0)
                    {
                        for (int i = 0; i < c; i++)
                        {
                            // Record size: 2 + 2 + 4 + 4 + 4 + 8 + 8 + 8 = 40 bytes, matching what
                            // the byte-array constructor reads.
                            a = 40;
                            // The checked casts throw OverflowException when IREL or ITYP lies
                            // outside -32768..32767, instead of silently truncating to 16 bits.
                            br.Write(checked((short)release[i].IREL));
                            br.Write(checked((short)release[i].ITYP));
                            br.Write((Int32)release[i].IFUN1);
                            br.Write((Int32)release[i].IFUN2);
                            br.Write((Int32)release[i].reserve_int);
                            br.Write((double)release[i].SREL);
                            br.Write((double)release[i].FRICT1);
                            br.Write((double)release[i].FRICT2);
                        }
                        // GetHashCode on these enum values yields their underlying integer, which
                        // is used as the slot index. The BYTE slot gets the record size, TAB the
                        // start offset and POC the record count.
                        header_array[Header.e_ix.PX_1D_REL_BYTE.GetHashCode()] = a;
                        // checked throws OverflowException once the stream position exceeds
                        // int.MaxValue, so offsets beyond 2 GiB cannot be stored.
                        header_array[Header.e_ix.PX_1D_REL_TAB.GetHashCode()] = checked((int)d);
                        header_array[Header.e_ix.PX_1D_REL_POC.GetHashCode()] = c;
                    }
                }

                /// <summary>
                /// Writes one entry per contact: element id, ITF, and the release direction count
                /// narrowed to 16 bits. The header gets the table's offset and count only if there
                /// is at least one entry.
                /// </summary>
                public static void WriteTable(BinaryWriter br, ref int[] header_array, List<FilePKON.Contact0D.Contact0dData> release_table)
                {
                    long b = br.BaseStream.Position;
                    // A null list is treated as a count of zero, so nothing is written and the
                    // header is left unchanged.
                    Int32 c = release_table != null ? release_table.Count : 0;
                    if (release_table != null && c > 0)
                    {
                        for (int i = 0; i < c; i++)
                        {
                            br.Write(release_table[i].elem_id);
                            br.Write(release_table[i].ITF);
                            br.Write(checked((short)release_table[i].number_release_direction));
                        }
                        header_array[Header.e_ix.PX_1D_REL_TYP_TAB.GetHashCode()] = checked((int)b);
                        header_array[Header.e_ix.PX_1D_REL_TYP_POC.GetHashCode()] = c;
                    }
                }

                // Implementace porovnani pro IEqualityComparer<T>
                public class ReleaseComparer : IEqualityComparer<Release>
                {
                    // Metoda porovnani dvou objektu - vraci true pokud si jsou objekty sobe rovny
                    public bool Equals(FilPXDS.Elements_1D.Release s1, FilPXDS.Elements_1D.Release s2)
                    {
                        // Compares the eight fields that go into the binary record; ITF_odkaz is
                        // not compared. double.Equals treats NaN as equal to NaN, unlike the ==
                        // operator.
                        return (s1.IREL.Equals(s2.IREL) &&
                            (s1.ITYP.Equals(s2.ITYP)) &&
                            (s1.IFUN1.Equals(s2.IFUN1)) &&
                            (s1.IFUN2.Equals(s2.IFUN2)) &&
                            (s1.reserve_int.Equals(s2.reserve_int)) &&
                            (s1.SREL.Equals(s2.SREL)) &&
                            (s1.FRICT1.Equals(s2.FRICT1)) &&
                            (s1.FRICT2.Equals(s2.FRICT2)));
                    }
                    // Musim naprogramovat i vlastni metodu GetHashCode
                    public int GetHashCode(FilPXDS.Elements_1D.Release obj)
                    {
                        // Delegates to the Release instance's own GetHashCode.
                        return obj.GetHashCode();
                    }
                }
            }
            /// <summary>
            /// Start and end offsets of a 1D element in x, y, z. After construction they change
            /// only through Add. The class does not override Equals or GetHashCode, so value-based
            /// lookup as a dictionary key requires EccentricityComparer.
            /// </summary>
            public class Eccentricity
            {

                public double x_1 { get; private set; } = 0;// eccentricity of start joint
                public double y_1 { get; private set; } = 0;
                public double z_1 { get; private set; } = 0;
                public double x_2 { get; private set; } = 0;// eccentricity of end joint
                public double y_2 { get; private set; } = 0;
                public double z_2 { get; private set; } = 0;

                /// <summary>
                /// All six offsets stay at zero.
                /// </summary>
                public Eccentricity()
                {

                }
                public Eccentricity(double x_1, double y_1, double z_1, double x_2, double y_2, double z_2)
                {
                    this.x_1 = x_1; this.y_1 = y_1; this.z_1 = z_1; this.x_2 = x_2; this.y_2 = y_2; this.z_2 = z_2;
                }
                /// <summary>
                /// Either array may be null, which leaves that end at zero. A non-null array must
                /// have at least three entries, read as x, y, z.
                /// </summary>
                public Eccentricity(double[] ecc_start, double[] ecc_end)
                {
                    if (ecc_start != null)
                    {
                        x_1 = ecc_start[0];
                        y_1 = ecc_start[1];
                        z_1 = ecc_start[2];
                    }
                    if (ecc_end != null)
                    {
                        x_2 = ecc_end[0];
                        y_2 = ecc_end[1];
                        z_2 = ecc_end[2];
                    }
                }
                /// <summary>
                /// Copies the six values, so later Add calls on either instance do not affect the
                /// other.
                /// </summary>
                public Eccentricity(FilPXDS.Elements_1D.Eccentricity ecc)
                {
                    x_1 = ecc.x_1;
                    y_1 = ecc.y_1;
                    z_1 = ecc.z_1;
                    x_2 = ecc.x_2;
                    y_2 = ecc.y_2;
                    z_2 = ecc.z_2;
                }
                /// <summary>
                /// XY and XY_FOURIER records store only x and y per end, 32 bytes, so z_1 and z_2
                /// remain 0. Axisymmetric and XYZ records store all six values, 48 bytes. Any other
                /// model type throws before anything is read. The layout mirrors the Write methods.
                /// </summary>
                public Eccentricity(model_type model_type, byte[] array)
                {
                    int a = 0;
                    switch (model_type)
                    {
                        case VelkaData.model_type.XY: // 1
                        case VelkaData.model_type.XY_FOURIER:// 2
                            {
                                x_1 = BitConverter.ToDouble(array, a); a += 8;
                                y_1 = BitConverter.ToDouble(array, a); a += 8;
                                x_2 = BitConverter.ToDouble(array, a); a += 8;
                                y_2 = BitConverter.ToDouble(array, a); a += 8;
                                break;
                            }
                        case VelkaData.model_type.XY_AXISYM: //3
                        case VelkaData.model_type.XY_AXISYM_FOURIER:
                        case VelkaData.model_type.XYZ:
                            {
                                x_1 = BitConverter.ToDouble(array, a); a += 8;
                                y_1 = BitConverter.ToDouble(array, a); a += 8;
                                z_1 = BitConverter.ToDouble(array, a); a += 8;
                                x_2 = BitConverter.ToDouble(array, a); a += 8;
                                y_2 = BitConverter.ToDouble(array, a); a += 8;
                                z_2 = BitConverter.ToDouble(array, a); a += 8;
                                break;
                            }
                        default:
                            throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                }
                /// <summary>
                /// Fills two row-major 3x3 skew-symmetric matrices, one per end, from the
                /// eccentricity vectors; every diagonal entry is zero. The two branches produce
                /// matrices that are negatives (equivalently transposes) of each other.
                /// </summary>
                public void GetEccMatrices3D(out double[] ecc1, out double[] ecc2, bool fortranFormat = false)
                {
                    ecc1 = new double[9];
                    ecc2 = new double[9];
                    if (fortranFormat)
                    {
                        // pro Fortran se jednlo o slarny preklep, ale prohodit elementy ecc-absolutni
                        ecc1[0] = 0;
                        // Fortran layout, worked example with start vector e = (1, 2, 3): ecc1 =
                        // [0, -3, 2; 3, 0, -1; -2, 1, 0]. Multiplying ecc1 by v therefore gives
                        // the cross product e × v.
                        ecc1[1] = -z_1;
                        ecc1[2] = y_1;

                        ecc1[3] = z_1;
                        ecc1[4] = 0;
                        ecc1[5] = -x_1;

                        ecc1[6] = -y_1;
                        ecc1[7] = x_1;
                        ecc1[8] = 0;

                        ecc2[0] = 0;
                        ecc2[1] = -z_2;
                        ecc2[2] = y_2;

                        ecc2[3] = z_2;
                        ecc2[4] = 0;
                        ecc2[5] = -x_2;

                        ecc2[6] = -y_2;
                        ecc2[7] = x_2;
                        ecc2[8] = 0;
                    }
                    else
                    {
                        // Default layout: the same e = (1, 2, 3) gives [0, 3, -2; -3, 0, 1; 2, -1,
                        // 0], so multiplying ecc1 by v gives v × e.
                        ecc1[0] = 0;
                        ecc1[1] = z_1;
                        ecc1[2] = -y_1;

                        ecc1[3] = -z_1;
                        ecc1[4] = 0;
                        ecc1[5] = x_1;

                        ecc1[6] = y_1;
                        ecc1[7] = -x_1;
                        ecc1[8] = 0;

                        ecc2[0] = 0;
                        ecc2[1] = z_2;
                        ecc2[2] = -y_2;

                        ecc2[3] = -z_2;
                        ecc2[4] = 0;
                        ecc2[5] = x_2;

                        ecc2[6] = y_2;
                        ecc2[7] = -x_2;
                        ecc2[8] = 0;
                    }

                }
                /// <summary>
                /// Accumulates component by component into this instance. If the instance is
                /// already a key in a dictionary using EccentricityComparer, its hash changes and
                /// lookups for it fail.
                /// </summary>
                public void Add(FilPXDS.Elements_1D.Eccentricity ecc)
                {
                    this.x_1 += ecc.x_1;
                    this.y_1 += ecc.y_1;
                    this.z_1 += ecc.z_1;

                    this.x_2 += ecc.x_2;
                    this.y_2 += ecc.y_2;
                    this.z_2 += ecc.z_2;
                }
                /// <summary>
                /// Expects at least six entries: indices 0–2 are added to the start end and 3–5 to
                /// the end end.
                /// </summary>
                public void Add(double[] ecc)
                {
                    this.x_1 += ecc[0];
                    this.y_1 += ecc[1];
                    this.z_1 += ecc[2];

                    this.x_2 += ecc[3];
                    this.y_2 += ecc[4];
                    this.z_2 += ecc[5];
                }

                /// <summary>
                /// Writes only the dictionary keys; the int values are not written. Because
                /// model_type is fixed for the whole call, every record has the same size, and a
                /// holds that size after the loop.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, Dictionary<Eccentricity, int> element_1D_stiffness, model_type model_type)
                {
                    long l = br.BaseStream.Position;
                    Int32 a_temp = element_1D_stiffness.Count;
                    int a = 0;
                    if (element_1D_stiffness != null && a_temp > 0)
                    {
                        foreach (Eccentricity ecc in element_1D_stiffness.Keys)
                        {
                            switch (model_type)
                            {
                                case model_type.XY: // 1
                                case model_type.XY_FOURIER:// 2
                                    {
                                        a = 32;
                                        br.Write(ecc.x_1);
                                        br.Write(ecc.y_1);
                                        br.Write(ecc.x_2);
                                        br.Write(ecc.y_2);
                                        break;
                                    }
                                case model_type.XY_AXISYM: // 3
                                case model_type.XY_AXISYM_FOURIER:
                                case model_type.XYZ:
                                    {
                                        a = 48;
                                        br.Write(ecc.x_1);
                                        br.Write(ecc.y_1);
                                        br.Write(ecc.z_1);
                                        br.Write(ecc.x_2);
                                        br.Write(ecc.y_2);
                                        br.Write(ecc.z_2);
                                        break;
                                    }
                                default:

                                    throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");

                            }
                        }
                        // Header slots receive the record size (32 or 48), the table's start
                        // offset and the number of keys.
                        header_array[Header.e_ix.PX_1D_EXC_BYTE.GetHashCode()] = a;
                        header_array[Header.e_ix.PX_1D_EXC_TAB.GetHashCode()] = checked((int)l);
                        header_array[Header.e_ix.PX_1D_EXC_POC.GetHashCode()] = a_temp;
                    }
                }

                /// <summary>
                /// Same layout as the dictionary overload, but written in list order. Duplicate
                /// entries are written as separate records.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Eccentricity> eccentricity, model_type model_type)
                {
                    long l = br.BaseStream.Position;
                    Int32 a_temp = eccentricity.Count;
                    int a = 0;
                    if (eccentricity != null && a_temp > 0)
                    {
                        for (int i = 0; i < a_temp; i++)
                        {
                            switch (model_type)
                            {
                                case model_type.XY: // 1
                                case model_type.XY_FOURIER:// 2
                                    {
                                        a = 32;
                                        br.Write(eccentricity[i].x_1);
                                        br.Write(eccentricity[i].y_1);
                                        br.Write(eccentricity[i].x_2);
                                        br.Write(eccentricity[i].y_2);
                                        break;
                                    }
                                case model_type.XY_AXISYM: // 3
                                case model_type.XY_AXISYM_FOURIER:
                                case model_type.XYZ:
                                    {
                                        a = 48;
                                        br.Write(eccentricity[i].x_1);
                                        br.Write(eccentricity[i].y_1);
                                        br.Write(eccentricity[i].z_1);
                                        br.Write(eccentricity[i].x_2);
                                        br.Write(eccentricity[i].y_2);
                                        br.Write(eccentricity[i].z_2);
                                        break;
                                    }
                                default:
                                    throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");

                            }
                        }
                        header_array[Header.e_ix.PX_1D_EXC_BYTE.GetHashCode()] = a;
                        header_array[Header.e_ix.PX_1D_EXC_TAB.GetHashCode()] = checked((int)l);
                        header_array[Header.e_ix.PX_1D_EXC_POC.GetHashCode()] = a_temp;
                    }
                }

                // Implementace porovnani pro IEqualityComparer<T>
                public class EccentricityComparer : IEqualityComparer<Eccentricity>
                {
                    // Metoda porovnani dvou objektu - vraci true pokud si jsou objekty sobe rovny
                    public bool Equals(Eccentricity s1, Eccentricity s2)
                    {
                        // Exact floating-point comparison: offsets differing only in the last bit
                        // count as different, while NaN counts as equal to NaN.
                        return (((s1.x_1.Equals(s2.x_1)) &&
                            (s1.y_1.Equals(s2.y_1)) &&
                            (s1.z_1.Equals(s2.z_1)) &&
                            (s1.x_2.Equals(s2.x_2)) &&
                            (s1.y_2.Equals(s2.y_2)) &&
                            (s1.z_2.Equals(s2.z_2)))
                            );
                    }
                    // Musim naprogramovat i vlastni metodu GetHashCode
                    public int GetHashCode(Eccentricity obj)
                    {
                        // Hashes exactly the six values that Equals compares, so equal instances
                        // land in the same bucket. The constants 17 and 31 are passed through to
                        // CombineHashes.
                        return SolverMc.Functions.CombineHashes(
                            new List<object> { obj.x_1,obj.y_1,obj.z_1,
                                                obj.x_2,obj.y_2,obj.z_2 }, 17, 31);
                    }
                }
            }
            /// <summary>
            /// Orientation of a 1D element's main axes: a type plus either an angle stored in
            /// degrees or a 3D reference point. The reserve fields are written to the file but
            /// never set by these constructors.
            /// </summary>
            public class Rotation
            {
                // kind of main axis matrix orientation
                public enum rotation_type : int { ALFA, AXIS_Y, AXIS_Z }
                /// <summary>
                /// type and type_int are kept in step by every constructor. type_int is the value
                /// that is written and read back.
                /// </summary>
                public rotation_type type { get; private set; } = rotation_type.ALFA;
                public int type_int { get; private set; } = 0;

                // spare
                public int reserve_int { get; private set; } = 0;

                // alfa value - length
                public double alfa { get; private set; } = 0;

                // 3D coordinate
                public double[] coordinate_point { get; private set; } = new double[3] { 0, 0, 0 };

                // spare
                public double reserve_double { get; private set; } = 0;

                public Rotation()
                {

                }

                // initializing a new instance of Rotate class
                public Rotation(rotation_type type, double alfa)
                {
                    // type_int holds the enum's underlying value (ALFA 0, AXIS_Y 1, AXIS_Z 2). The
                    // angle is converted from radians to degrees, so π/2 is stored as 90.
                    this.type = type;
                    this.type_int = type.GetHashCode();
                    this.alfa = (alfa * 180 / Math.PI);
                }
                // coordinate_point = the 3D coordinate vector is used to orient local axis by the cross product
                public Rotation(rotation_type type, double[] alfa)
                {
                    this.type = type;
                    this.type_int = type.GetHashCode();
                    // Stores the caller's array reference without copying it, so later changes to
                    // that array show up here. alfa stays 0.
                    this.coordinate_point = alfa;
                }

                /// <summary>
                /// All five model types share one layout. type_int comes from the first 4 bytes,
                /// and the offset then advances 8, skipping the written reserve_int. alfa and the
                /// three coordinates follow, 40 bytes read in total. The two trailing reserve
                /// doubles of the 56-byte record are not read. The enum cast accepts values outside
                /// rotation_type without error.
                /// </summary>
                public Rotation(model_type model_type, byte[] array)
                {
                    int a = 0;
                    switch (model_type)
                    {
                        case model_type.XY: // 1
                        case model_type.XY_FOURIER: // 2
                        case model_type.XY_AXISYM: // 3
                        case model_type.XY_AXISYM_FOURIER: // 4
                        case model_type.XYZ: // 5
                            {
                                type_int = BitConverter.ToInt32(array, a); a += 8;
                                type = (rotation_type)type_int;
                                alfa = BitConverter.ToDouble(array, a); a += 8;
                                coordinate_point[0] = BitConverter.ToDouble(array, a); a += 8;
                                coordinate_point[1] = BitConverter.ToDouble(array, a); a += 8;
                                coordinate_point[2] = BitConverter.ToDouble(array, a); a += 8;
                                break;
                            }
                        default:
                            throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");
                    }
                }

                /// <summary>
                /// Writes one 56-byte record per key: type_int and reserve_int as ints, alfa,
                /// coordinate_point through SolverMc.Functions.Write, and reserve_double twice. The
                /// int values of the dictionary are not written.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, Dictionary<Rotation, int> element_1D_rotation, model_type model_type)
                {
                    long l = br.BaseStream.Position;
                    Int32 a_temp = element_1D_rotation.Count;
                    int a = 0;
                    if (element_1D_rotation != null && a_temp > 0)
                    {
                        foreach (Rotation rot in element_1D_rotation.Keys)
                        {

                            switch (model_type)
                            {
                                case model_type.XY: // 1
                                case model_type.XY_FOURIER: // 2
                                case model_type.XY_AXISYM: // 3
                                case model_type.XY_AXISYM_FOURIER: // 4
                                case model_type.XYZ: // 5
                                    {
                                        a = 56;
                                        br.Write(rot.type_int);
                                        br.Write(rot.reserve_int);
                                        br.Write(rot.alfa);
                                        SolverMc.Functions.Write(br, rot.coordinate_point);
                                        br.Write(rot.reserve_double);
                                        br.Write(rot.reserve_double);
                                        break;
                                    }
                                default:
                                    throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");

                            }
                        }
                        // Header slots receive the record size 56, the start offset and the number
                        // of keys. They are untouched when there are no keys.
                        header_array[Header.e_ix.PX_1D_ROT_BYTE.GetHashCode()] = a;
                        header_array[Header.e_ix.PX_1D_ROT_TAB.GetHashCode()] = checked((int)l);
                        header_array[Header.e_ix.PX_1D_ROT_POC.GetHashCode()] = a_temp;
                    }
                }

                /// <summary>
                /// Same 56-byte layout as the dictionary overload, written in list order with
                /// duplicates kept.
                /// </summary>
                public static void Write(BinaryWriter br, ref int[] header_array, List<Rotation> rotation, model_type model_type)
                {
                    long l = br.BaseStream.Position;
                    Int32 a_temp = rotation.Count;
                    int a = 0;
                    if (rotation != null && a_temp > 0)
                    {
                        for (int i = 0; i < a_temp; i++)
                        {

                            switch (model_type)
                            {
                                case model_type.XY: // 1
                                case model_type.XY_FOURIER: // 2
                                case model_type.XY_AXISYM: // 3
                                case model_type.XY_AXISYM_FOURIER: // 4
                                case model_type.XYZ: // 5
                                    {
                                        a = 56;
                                        br.Write(rotation[i].type_int);
                                        br.Write(rotation[i].reserve_int);
                                        br.Write(rotation[i].alfa);
                                        SolverMc.Functions.Write(br, rotation[i].coordinate_point);
                                        br.Write(rotation[i].reserve_double);
                                        br.Write(rotation[i].reserve_double);
                                        break;
                                    }
                                default:
                                    throw new System.Exception("Unknown model type:\"" + model_type.GetType().ToString() + "\".");

                            }
                        }
                        header_array[Header.e_ix.PX_1D_ROT_BYTE.GetHashCode()] = a;
                        header_array[Header.e_ix.PX_1D_ROT_TAB.GetHashCode()] = checked((int)l);
                        header_array[Header.e_ix.PX_1D_ROT_POC.GetHashCode()] = a_temp;
                    }
                }

                // Implementace porovnani pro IEqualityComparer<T>
                public class RotationComparer : IEqualityComparer<Rotation>
                {
                    // Metoda porovnani dvou objektu - vraci true pokud si jsou objekty sobe rovny
                    public bool Equals(Rotation s1, Rotation s2)
                    {
                        // reserve_int and reserve_double are not compared. Angles and coordinates
                        // are compared exactly as doubles.
                        return ((s1.type.Equals(s2.type)) &&
                            (s1.type_int.Equals(s2.type_int)) &&
                            (s1.alfa.Equals(s2.alfa)) &&
                            (s1.coordinate_point[0].Equals(s2.coordinate_point[0])) &&
                            (s1.coordinate_point[1].Equals(s2.coordinate_point[1])) &&
                            (s1.coordinate_point[2].Equals(s2.coordinate_point[2]))
                            );
                    }
                    // Musim naprogramovat i vlastni metodu GetHashCode
                    public int GetHashCode(Rotation obj)
                    {
                        // Covers type, alfa, the three coordinates and type_int (included twice),
                        // which are all the fields Equals uses, so equal rotations produce equal
                        // hashes.
                        return SolverMc.Functions.CombineHashes(
                            new List<object> { obj.type,obj.type_int,obj.alfa,obj.type_int,
                                                obj.coordinate_point[0],obj.coordinate_point[1],obj.coordinate_point[2]}, 17, 31);
                    }
                }
            }
        }
    }
}
