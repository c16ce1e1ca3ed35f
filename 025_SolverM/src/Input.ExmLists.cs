using System.Collections.Generic;
using System.IO;

namespace SolverM
{
    public partial class Input
    {
        /// <summary>
        /// Adds the ids (sorted, distinct) to the EXM section list as runs of consecutive ids:
        /// (first id, last id, direction bits), so 1,2,3,7 with bits b gives (1,3,b) and (7,7,b).
        /// </summary>
        private static void ModalAnWriteList(List<(int, int, sbyte)> list, List<int> ids, sbyte directions)
        {
            if (ids == null || ids.Count == 0)
                return;
            int first = ids[0], last = ids[0];
            for (int i = 1; i < ids.Count; i++)
            {
                if (ids[i] == last + 1)
                {
                    last = ids[i];
                    continue;
                }
                list.Add((first, last, directions));
                first = last = ids[i];
            }
            list.Add((first, last, directions));
        }

        /// <summary>
        /// Writes one EXM section: its runs as (first, last, direction bits) int triples. The
        /// header gets the section's start (in 4-byte words from the file start) in slot
        /// <paramref name="section"/> and its run count in slot section + 5.
        /// </summary>
        private static void WriteList(BinaryWriter bw, List<(int, int, sbyte)> list, int[] HEAD, int section)
        {
            HEAD[section] = (int)(bw.BaseStream.Position / 4);
            HEAD[section + 5] = list.Count;
            foreach (var (first, last, directions) in list)
            {
                bw.Write(first);
                bw.Write(last);
                bw.Write((int)directions);
            }
        }
    }
}
