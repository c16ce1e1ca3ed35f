using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using static SolverM.MinorTask;
using SolverMc;
using static SolverM.VelkaData.Mesh.Mto;

namespace SolverM
{
    public class FileSMA
    {
        public System.Collections.Generic.Dictionary<int, int> macro_2d { get; private set; } = new System.Collections.Generic.Dictionary<int, int>();

        /// <summary>
        /// Each macro takes the subsoil type of its first element. Macros whose first element has
        /// no subsoil entry, or one naming a missing subsoil, get 0.
        /// </summary>
        public static void TryCreate(FilPXDS pxds, VelkaData.Mesh.Mto mto, out FileSMA sma)
        {
            sma = new FileSMA();
            
            foreach (var macro_2d in mto.macro2d)
            {
               int elem_first = macro_2d.Value.firstElem;
               if (pxds.element_2D.subsoil_type_id.TryGetValue(elem_first, out int subsoil)
                   && pxds.element_2D.subsoil.TryGetValue(subsoil, out var subsoil2))
               {
                    sma.macro_2d.Add(macro_2d.Key, subsoil2.subsoil_type);
               }
               else
               {
                    sma.macro_2d.Add(macro_2d.Key, 0); // 0 znaci ze se nejednalo o
                                                       // zadnou podoblast (PASTERNAK, SUBSOIN, SOILINERS)
               }
            }
        }

        /// <summary>
        /// Return true if was created file.
        /// </summary>
        public static bool TryWrite(FileSMA data, TaskInfo taskInfo, FilesMy input)
        {
            bool ret = false;
            if(data != null)
            {
                string file = taskInfo.name + ".SMA";
                ret = true;
                CommonFunctions.TryFileBackupInDebugString(file, taskInfo.set, "99999");
                using(MemoryStream mm = new MemoryStream())
                {
                    using(BinaryWriter bw = new BinaryWriter(mm))
                    {
                        // Writes one byte per macro id from 1 up to the highest id, with 0 filling
                        // the gaps; a mesh without 2D macros gives an empty file. The checked cast
                        // throws for types outside 0 to 255.
                        int max = data.macro_2d.Keys.DefaultIfEmpty().Max();
                        for (int id = 1; id < max + 1; id++)
                        {
                            if(data.macro_2d.TryGetValue(id, out var sub))
                            {
                                bw.Write(checked((byte)sub)); // typecast from int to byte 
                            }
                            else
                            {
                                bw.Write((byte)0); // 0 znaci ze se nejednalo o zadnou podoblast (PASTERNAK, SUBSOIN, SOILINERS)
                            }
                        }
                        bw.Flush();
                        input.AddFile(new SolverMc.FilesMy.File(file, mm.ToArray()));
                    }
                }

            }
            return ret;
        }

        public static bool TryRead(string folder_file, out FileSMA data)
        {
            bool ret = true;
            if (File.Exists(folder_file))
            {
                data = new FileSMA();
                var binary = SolverMc.Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite);
                data.macro_2d = SolverMc.Functions.ConvertByteCharToDictionaryInt(binary);
            }
            else
            {
                throw new Exception("Do not exist file SMA!");
            }
            return ret;
        }
    }
}
