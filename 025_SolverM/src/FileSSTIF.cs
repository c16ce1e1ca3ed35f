/*
 * Collects node ids for added supports and writes them as a text file through FilesMy, one
 * right-aligned id per line in ascending order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using SolverMc;

namespace SolverM
{
    public class FileSSTIF
    {
        public System.Collections.Generic.HashSet<int> support_node_add_suboil { get; private set; } = new System.Collections.Generic.HashSet<int>();

        public static bool TryWrite(FileSSTIF fileSStif, string file, FilesMy input, int set)
        {
            bool ret = false;
            if (fileSStif.support_node_add_suboil != null)
            {
                System.Collections.Generic.List<string> all_lines = new System.Collections.Generic.List<string>();
                // OrderBy sorts the ids ascending; the HashSet has already dropped duplicates.
                foreach (var value in fileSStif.support_node_add_suboil.OrderBy(x => x))
                {
                    // The padding counts the newline too, so with a two-character newline the id
                    // 42 gets eight leading spaces.
                    all_lines.Add((value.ToString() + Environment.NewLine).PadLeft(12, ' '));
                }
                input.AddFile(new FilesMy.File(file, all_lines, (Encoding)null));
                ret = true;
            }
            return ret;
        }

        public static bool TryRead(string folder_file, FileSSTIF fileSStif)
        {
            bool ret = true;
            if (File.Exists(folder_file))
            {
                var data = SolverMc.Functions.ReadBinaryFile(folder_file, FileShare.ReadWrite);
            }
            else
            {
                ret = false;
                throw new Exception("Do not exist file SMA!");
            }
            return ret;
        }
    }
}
