/*
 * Collects combination indices without duplicates, storing each index as both key and value of a
 * dictionary that the constructor creates empty.
 */
using System.Collections.Generic;

namespace GALVENO.StructModel.Loading
{
    public class ItemDangerousCombi : IItemDangerousCombi
    {
        public ItemDangerousCombi()
        {
            DangerCombiInx = new Dictionary<int, int>();
        }

        public Dictionary<int, int> DangerCombiInx { get; set; }

        public void Add(int inx)
        {
            if (!DangerCombiInx.ContainsKey(inx))
            {
                DangerCombiInx.Add(inx, inx);
            }
        }
    }
}
