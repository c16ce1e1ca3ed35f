/*
 * Mirrors an unmanaged result record of one double, ten floats and thirty ints. With Pack=8 the
 * double sits at offset 0, the floats fill bytes 8 to 47, and the ints run from 48 to 167, giving
 * 168 bytes with no padding.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBML_RES Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    [GuidAttribute("84476BB8-069E-41F1-9E65-BC06339AB99D")]
    public struct SBML_RES {
        public double dVersion;
        public float fForRent1;
        public float fForRent2;
        public float fForRent3;
        public float fForRent4;
        public float fForRent5;
        public float fForRent6;
        public float fForRent7;
        public float fForRent8;
        public float fForRent9;
        public float fForRent10;
        public int lBeamLineID;
        public int lStory;
        public int lNumCantilevers;
        public int lNumSpans;
        /// <summary>
        /// eResultState and eUserSpecState are plain ints, not enum types.
        /// </summary>
        public int eResultState;
        public int eUserSpecState;
        public int lForRent1;
        public int lForRent2;
        public int lForRent3;
        public int lForRent4;
        public int lForRent5;
        public int lForRent6;
        public int lForRent7;
        public int lForRent8;
        public int lForRent9;
        public int lForRent10;
        /// <summary>
        /// Every b-prefixed field is an int, not a bool, so each keeps the 4-byte size the layout
        /// above counts on.
        /// </summary>
        public int bTransBarCheck;
        public int bLongBarCheckBot;
        public int bLongBarCheckTop;
        public int bReqFlxReinOnly;
        public int bForRent1;
        public int bForRent2;
        public int bForRent3;
        public int bForRent4;
        public int bForRent5;
        public int bForRent6;
        public int bForRent7;
        public int bForRent8;
        public int bForRent9;
        public int bForRent10;
    }
}
