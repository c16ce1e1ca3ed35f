/*
 * Holds Pasternak soil stiffness values (C1, C2x, C2y). They come either per element from
 * CalculatePasternakC or as a plain list read from an SP0 file made of back-to-back 12-byte float
 * records.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolverMc;

namespace SolverM
{
    public class FileSP0
    {
        /// <summary>
        /// Keyed by element id; filled by CalculatePasternakC.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, Data> elem_stiffness_soil { get; private set; } = new System.Collections.Generic.Dictionary<int, Data>();
        /// <summary>
        /// Filled in file order by TryRead, with no element ids attached.
        /// </summary>
        public System.Collections.Generic.List<Data> stiffness_soil { get; private set; } = new System.Collections.Generic.List<Data>();

        public class Data
        {
            public double C1 { get; private set; }
            public double C2x { get; private set; }
            public double C2y { get; private set; }

            public Data() { }

            public Data(double C1, double C2x, double C2y)
            {
                this.C1 = C1;
                this.C2x = C2x;
                this.C2y = C2y;
            }
            /// <summary>
            /// Reads three consecutive 4-byte floats from start_index; at least start_index + 12
            /// bytes are needed.
            /// </summary>
            public Data(byte[] array, int start_index = 0)
            {
                C1 = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                C2x = BitConverter.ToSingle(array, start_index);
                start_index += 4;
                C2y = BitConverter.ToSingle(array, start_index);
                start_index += 4;
            }

            public static void Write(BinaryWriter br)
            {
            }

            /// <summary>
            /// The path is WorkingFolder combined with folder_file. A missing file throws instead
            /// of returning false, so the result is true whenever the method returns.
            /// </summary>
            public static bool TryRead(string WorkingFolder, string folder_file, out FileSP0 data)
            {

                bool ret = true;
                string file_path = System.IO.Path.Combine(WorkingFolder, folder_file);
                if (File.Exists(file_path))
                {
                    data = new FileSP0();
                    byte[] arr = SolverMc.Functions.ReadBinaryFile(file_path, FileShare.ReadWrite);
                    int lenghtelemet = 12;
                    // Integer division drops a trailing partial record, so a 30-byte file gives
                    // two records.
                    for (int i = 0; i < arr.Length / lenghtelemet; i++)
                    {
                        data.stiffness_soil.Add(new Data(arr, i * lenghtelemet));
                    }
                }
                else
                {
                    throw new Exception("Do not exist file SP0!");
                }
                return ret;
            }
        }
    }
}
