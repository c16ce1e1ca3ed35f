/*
 * Mirrors an unmanaged bar-set record. Every field is a 4-byte int or float, and there are 36 of
 * them, so with Pack=4 the struct is a flat 144 bytes with no padding and is blittable.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBM_BAR_SET Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    [GuidAttribute("DAFFE715-DAF5-4EF7-87B0-2E3851835157")]
    public struct SBM_BAR_SET {
        public int lSetID;
        public int lReinIndexNum;
        public int lNumBars;
        public float fStartLoc;
        public float fEndLoc;
        public float fBarSpacing;
        public float fBarDepth;
        public float fDevelLength;
        public float fAs_Req;
        public float fAs_prv;
        public float fCapacity;
        /// <summary>
        /// bSetPassed and the e-prefixed fields after it are ints, keeping each at 4 bytes.
        /// </summary>
        public int bSetPassed;
        public int eStartCondition;
        public int eEndCondition;
        public int eBarPlacement;
        public float fTrueBarDepth;
        public float fDevelLengthStart;
        public float fDevelLengthEnd;
        public int lNumLayersOrLegs;
        public int lMaxBarsInLayer;
        public int eBarLayerLoc;
        /// <summary>
        /// Adding or reordering any field, the ForRent ones included, shifts every later offset and
        /// breaks the match with the unmanaged side.
        /// </summary>
        public int lForRent1;
        public int lForRent2;
        public int lForRent3;
        public int lForRent4;
        public int lForRent5;
        public float fForRent1;
        public float fForRent2;
        public float fForRent3;
        public float fForRent4;
        public float fForRent5;
        public int bForRent1;
        public int bForRent2;
        public int bForRent3;
        public int bForRent4;
        public int bForRent5;
    }
}
