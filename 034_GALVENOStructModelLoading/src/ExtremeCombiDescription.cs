/*
 * Stores a combination as an ordered list of load case and coefficient pairs, together with load,
 * stage and description type. The hash is recomputed on construction and after every addition.
 * IsEquals uses it as a quick filter before comparing fields and items.
 */
using System.Collections.Generic;
using PrideZa.BasicTypes;

namespace GALVENO.StructModel.Loading
{
    /// <summary>
    /// Description of the dangerous combinations
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming")]
    [SyneLin.BriviDex.BriviDexIgnoreClassAttribute]
    internal class ExtremeCombiDescription : Perst.Persistent
    {
        int id;

        int hash;
        List<ExtremeCombiDescriptionItem> items;
        int loadId;

        int stageId;

        CombiDescriptionType descriptionType;

        public ExtremeCombiDescription(int id, IEnumerable<ExtremeCombiDescriptionItem> items, int loadId, int stageId, CombiDescriptionType descriptionType)
        {
            this.id = id;
            // The items are copied into a new list, so later changes to the caller's sequence do
            // not affect this description.
            this.items = new List<ExtremeCombiDescriptionItem>(items);
            this.loadId = loadId;
            this.stageId = stageId;
            this.descriptionType = descriptionType;

            CalculateHash();
        }

        public int ID
        {
            get { return id; }
            internal set { id = value; }
        }

        public int Hash
        {
            get { return hash; }
        }

        public IEnumerable<ExtremeCombiDescriptionItem> Items
        {
            get { return items; }
        }

        public int LoadId
        {
            get { return loadId; }
        }

        public int StageId
        {
            get { return stageId; }
        }

        public CombiDescriptionType DescriptionType
        {
            get { return descriptionType; }
        }

        public void AddItems(IEnumerable<ExtremeCombiDescriptionItem> items)
        {
            this.items.AddRange(items);
            CalculateHash();
        }

        public void AddItem(ExtremeCombiDescriptionItem item)
        {
            items.Add(item);
            CalculateHash();
        }

        /// <summary>
        /// Compare two dangerous combi descriptions
        /// </summary>
        internal static bool IsEquals(ExtremeCombiDescription x, ExtremeCombiDescription y)
        {
            // The hash is compared first and is only a filter: two different descriptions can
            // share a hash, so the remaining checks are still needed.
            if (x.Hash != y.Hash)
            {
                return false;
            }

            if (x.loadId != y.loadId)
            {
                return false;
            }
            if (x.descriptionType != y.descriptionType)
            {
                return false;
            }
            if (x.stageId != y.stageId)
            {
                return false;
            }
            
            int count = x.items.Count;
            if (count != y.items.Count)
            {
                return false;
            }

            // Items are compared by position, so equal sets in a different order are not equal.
            // Coefficients count as equal when they differ by no more than 0.001.
            for (int i = 0; i < count; i++)
            {
                var lc1 = x.items[i];
                var lc2 = y.items[i];
                if (lc1.LcID != lc2.LcID)
                {
                    return false;
                }
                else if (!lc1.Coeff.IsEqual(lc2.Coeff, 0.001))
                {
                    return false;
                }
            }
            return true;
        }

        private void CalculateHash()
        {
            int count = this.items.Count;
            this.hash = 0;
            for (int i = 0; i < count; i++)
            {
                // Each coefficient is scaled by 100 and truncated. For example, load case 2 with
                // coefficient 1.5 adds 2*150 = 300.
                this.hash += this.items[i].LcID * (int)(this.items[i].Coeff * 100);
            }
            // The count, stage, load and type are ORed in at bits 8, 16, 24 and 30, so they can
            // overlap the item sum. Continuing the example, count 1 ORs in 256, which leaves 300
            // unchanged, and stage 1 ORs in 65536, giving 65836.
            this.hash |= (count << 8);
            this.hash |= (this.stageId << 16);
            this.hash |= (this.loadId << 24);
            this.hash |= ((int)(this.descriptionType) << 30);
        }
    }
}
