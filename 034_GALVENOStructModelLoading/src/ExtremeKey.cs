/*
 * Identifies a model item's extreme result by packing a range id, a model item id, a guid id and a
 * DangerousItem type into one 64-bit key. The ulong constructor and the Key property are the two
 * directions of a single bit layout, which CreateKey and DecodeKey share.
 */
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Loading
{
    [BriviDexIgnoreClass]
    public class ExtremeKey
    {
        private int rcId;
        private int modelItemId;
        private DangerousItem typeExtreme;
        /// <summary>
        /// The getter is not exposed; this value is reachable only through Key.
        /// </summary>
        private int guidId;

        public ExtremeKey(int rcId, int modelItemId, int guidId, DangerousItem typeExtreme)
        {
            this.rcId = rcId;
            this.modelItemId = modelItemId;
            this.typeExtreme = typeExtreme;
            this.guidId = guidId;
        }

        /// <summary>
        /// Restores all four fields from a key built by CreateKey. Any field wider than its slot
        /// comes back truncated.
        /// </summary>
        public ExtremeKey(ulong key)
        {
            DecodeKey(key, out rcId, out modelItemId, out guidId, out typeExtreme);
        }

        public ulong Key
        {
            get
            {
                return EncodeKey();
            }
        }

        public int RcId
        {
            get
            {
                return rcId;
            }
        }

        public int ModelItemId
        {
            get
            {
                return modelItemId;
            }
        }

        public DangerousItem TypeExtreme
        {
            get
            {
                return typeExtreme;
            }
        }

        internal static ulong CreateKey(int rcId, int modelItemId, int guidId, DangerousItem typeExtreme)
        {
#pragma warning disable CS0675 // Použití operátoru bez znaménka na operand, který je znaménkově rozšířený
            // High to low bits: rcId takes bits 48–63, guidId 40–47, modelItemId 8–39 and the type
            // 0–7. Each part is masked first, so the parts never overlap. For rcId 1, guidId 2,
            // modelItemId 3 and type 4, the key is 0x0001020000000304.
            return ((ulong)(rcId & 0xFFFF) << 48) |
#pragma warning restore CS0675 // Použití operátoru bez znaménka na operand, který je znaménkově rozšířený
                   ((ulong)(guidId & 0xFF) << 40) |
                   ((ulong)(modelItemId & 0xFFFFFFFF) << 8) |
                   (ulong)((int)typeExtreme & 0xFF);
        }

        private ulong EncodeKey()
        {
            return CreateKey(rcId, modelItemId, guidId, typeExtreme);
        }

        /// <summary>
        /// Reverses CreateKey with the same shifts and masks, in the same order of slots.
        /// </summary>
        private void DecodeKey(ulong key, out int rcId, out int modelItemId, out int guidId, out DangerousItem typeExtreme)
        {
            rcId = (int)((key >> 48) & 0xFFFF);
            guidId = (int)((key >> 40) & 0xFF);
            modelItemId = (int)((key >> 8) & 0xFFFFFFFF);
            typeExtreme = (DangerousItem)(int)(key & 0xFF);
        }
    }
}
