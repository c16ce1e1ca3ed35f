/*
 * Reads, compares, changes and writes back binary member-load records. A record holds an element
 * number, four signed-byte codes, two value/distance pairs as floats, and, depending on load_type,
 * a flag, a limit n_lim or eccentricities. The constructor decodes a record from a byte array, the
 * value methods change only value_1 and value_2, DoesEquals matches records with a tolerance, and
 * CreateBinaryData encodes a record again in the same field order for the chosen load_type.
 */
using System;
using static SolverM.VelkaData;
using static SolverM.FileLX.LXFunction;
using static SolverM.FileLX.MemberLoad;
using static SolverMc.Functions;

namespace SolverM
{
    public partial class FileLX
    {
        public partial class MemberLoad
        {
            public partial class MemberLoadBase
            {
                /// <summary>
                /// Decodes the record at start_index. The load_type parameter, not the decoded
                /// byte, decides which extra fields follow; the flag is read from the separate
                /// offset adress_flag.
                /// </summary>
                public MemberLoadBase(byte[] array, int start_index, int adress_flag, load_type load_type)
                {
                    // Byte layout: 0..3 element number, 4..7 signed-byte codes, 8..23 value_1,
                    // distance_1, value_2, distance_2 as floats.
                    this.element_number = BitConverter.ToInt32(array, start_index);
                    start_index += 4;

                    // Each code is read as a signed byte, so raw byte values 128..255 become
                    // -128..-1.
                    this.load_type = Convert.ToInt32((SByte)array[start_index]);
                    start_index += 1;

                    this.force_type = Convert.ToInt32((SByte)array[start_index]);
                    start_index += 1;

                    this.direction = Convert.ToInt32((SByte)array[start_index]);
                    start_index += 1;

                    this.load_degree = Convert.ToInt32((SByte)array[start_index]);
                    start_index += 1;

                    this.value_1 = BitConverter.ToSingle(array, start_index);
                    start_index += 4;

                    this.distance_1 = BitConverter.ToSingle(array, start_index);
                    start_index += 4;

                    this.value_2 = BitConverter.ToSingle(array, start_index);
                    start_index += 4;

                    this.distance_2 = BitConverter.ToSingle(array, start_index);
                    start_index += 4;

                    // The parameter named load_type shadows the field, so this switch tests the
                    // argument and not the byte just decoded.
                    switch (load_type)
                    {
                        case load_type.MemberLoad:
                            this.flag = BitConverter.ToInt16(array, adress_flag);
                            break;
                        case load_type.MemberLoadIMP:
                            // The IMP variant stores its limit n_lim as a float at byte 24, right
                            // after the four base floats.
                            this.n_lim = BitConverter.ToSingle(array, start_index);
                            start_index += 4;
                            break;
                        case load_type.MemberLoadECC:
                            this.ecc_start = new double[2];
                            this.ecc_start[0] = BitConverter.ToSingle(array, start_index);
                            start_index += 4;
                            this.ecc_start[1] = BitConverter.ToSingle(array, start_index);
                            start_index += 4;
                            // The end eccentricity refers to the same array as the start, so a
                            // change to one is seen through the other.
                            this.ecc_end = this.ecc_start;
                            this.flag = BitConverter.ToInt16(array, adress_flag);
                            break;
                        default:
                            break;
                    }

                }

                /// <summary>
                /// Adds another record's two values to this one; distances and all other fields
                /// stay as they are.
                /// </summary>
                public void SumValues(MemberLoadBase A)
                {
                    this.value_1 += A.value_1;
                    this.value_2 += A.value_2;
                }

                public void SetValues(double value_1, double value_2)
                {
                    this.value_1 = value_1;
                    this.value_2 = value_2;
                }

                /// <summary>
                /// Scales both values, e.g. value_1 2 and value_2 4 with coef 1.5 become 3 and 6.
                /// </summary>
                public void MultiplyValues(double coef)
                {
                    this.value_1 *= coef;
                    this.value_2 *= coef;
                }

                /// <summary>
                /// Records match when the codes and flag are equal and the distances and n_lim
                /// differ by less than eps. With ignore_values true (the default) the load values
                /// are not compared, so records differing only in magnitude still match, e.g.
                /// before SumValues merges them.
                /// </summary>
                public static bool DoesEquals(MemberLoadBase A, MemberLoadBase B, double eps = 1e-9, bool ignore_values = true)
                {
                    if (A.element_number == B.element_number &&
                        A.load_type == B.load_type &&
                        A.force_type == B.force_type &&
                        A.direction == B.direction &&
                        A.load_degree == B.load_degree &&
                        (ignore_values || Math.Abs(A.value_1 - B.value_1) < eps) &&
                        Math.Abs(A.distance_1 - B.distance_1) < eps &&
                        (ignore_values || Math.Abs(A.value_2 - B.value_2) < eps) &&
                        Math.Abs(A.distance_2 - B.distance_2) < eps &&
                        ((double.IsNaN(A.n_lim) && double.IsNaN(B.n_lim)) || Math.Abs(A.n_lim - B.n_lim) < eps) &&
                        CompareTwoArrays(A.ecc_start, B.ecc_start, 0.0) &&
                        CompareTwoArrays(A.ecc_end, B.ecc_end, 0.0) &&
                        A.flag == B.flag)
                    {
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Zeroes both eccentricity arrays in place; when they are the same array, as set
                /// by the constructor, each element is just written twice.
                /// </summary>
                public void DeleteEcc()
                {
                    for (int i = 0; i < ecc_start.Length; i++)
                    {
                        ecc_start[i] = 0.0;
                        ecc_end[i] = 0.0;
                    }
                }

                /// <summary>
                /// Encodes the record for load type lt: 24, 28 or 32 bytes of fields plus 4
                /// trailing bytes for the flag. Unknown types throw before anything is written;
                /// use_values false writes zeros for both values but keeps distances.
                /// </summary>
                public byte[] CreateBinaryData(load_type lt, bool use_values = true)
                {
                    byte[] result;
                    int length;
                    switch (lt)
                    {
                        case FileLX.MemberLoad.load_type.MemberLoad:
                            length = 24;
                            break;
                        case FileLX.MemberLoad.load_type.MemberLoadIMP:
                            length = 28;
                            break;
                        case FileLX.MemberLoad.load_type.MemberLoadECC:
                            length = 32;
                            break;
                        default:
                            throw new Exception(string.Format("Unknown FileLX.MemberLoad.load_type {0}.", lt));
                    }
                    result = new byte[length + 4];
                    Buffer.BlockCopy(BitConverter.GetBytes(element_number), 0, result, 0, 4);
                    // checked((SByte)...) throws OverflowException for codes outside -128..127;
                    // only the first byte of the two-byte Int16 is copied, the low byte on
                    // little-endian platforms.
                    Buffer.BlockCopy(BitConverter.GetBytes((Int16)checked((SByte)this.load_type)), 0, result, 4, 1);
                    Buffer.BlockCopy(BitConverter.GetBytes((Int16)checked((SByte)force_type)), 0, result, 5, 1);
                    Buffer.BlockCopy(BitConverter.GetBytes((Int16)checked((SByte)direction)), 0, result, 6, 1);
                    Buffer.BlockCopy(BitConverter.GetBytes((Int16)checked((SByte)load_degree)), 0, result, 7, 1);
                    Buffer.BlockCopy(BitConverter.GetBytes(use_values ? (float)value_1 : 0.0f), 0, result, 8, 4);
                    Buffer.BlockCopy(BitConverter.GetBytes((float)distance_1), 0, result, 12, 4);
                    Buffer.BlockCopy(BitConverter.GetBytes(use_values ? (float)value_2 : 0.0f), 0, result, 16, 4);
                    Buffer.BlockCopy(BitConverter.GetBytes((float)distance_2), 0, result, 20, 4);
                    switch (lt)
                    {
                        case FileLX.MemberLoad.load_type.MemberLoad:
                            Buffer.BlockCopy(BitConverter.GetBytes(flag), 0, result, 24, 4);
                            break;
                        case FileLX.MemberLoad.load_type.MemberLoadIMP:
                            Buffer.BlockCopy(BitConverter.GetBytes((float)n_lim), 0, result, 24, 4);
                            Buffer.BlockCopy(BitConverter.GetBytes(flag), 0, result, 28, 4);
                            break;
                        case FileLX.MemberLoad.load_type.MemberLoadECC:
                            // Start and end eccentricities are averaged into one pair, e.g. 0.1
                            // and 0.3 are written as 0.2.
                            Buffer.BlockCopy(BitConverter.GetBytes((float)((ecc_start[0] + ecc_end[0]) / 2.0)), 0, result, 24, 4);
                            Buffer.BlockCopy(BitConverter.GetBytes((float)((ecc_start[1] + ecc_end[1]) / 2.0)), 0, result, 28, 4);
                            Buffer.BlockCopy(BitConverter.GetBytes(flag), 0, result, 32, 4);
                            break;
                    }
                    return result;
                }
            }
            /// <summary>
            /// Selects the record layout: plain with flag, ECC with two eccentricities, or IMP with
            /// n_lim.
            /// </summary>
            public enum load_type
            {
                MemberLoad,
                MemberLoadECC,
                MemberLoadIMP
            }
        }
    }
}
