/*
 * Mirrors an unmanaged result record keyed by beam, span, beam line and story, made of 59
 * four-byte int and float fields, so with Pack=4 it is a flat 236 bytes with no padding. Most
 * measured values are followed by an int error field for that check, such as fTorsionCapPrv and
 * fTorsionCapReq followed by lTorsionError.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SBM_RES Structure
    /// </summary>
    [GuidAttribute("14FD97C4-02D1-43E0-89B1-EFF56A4194B6")]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct SBM_RES {
        
        public int lBeamUniqueID;
        public int lSpanIndex;
        public int lBeamLineID;
        public int lStory;
        /// <summary>
        /// Cover and spacing values alternate with their error ints; that order is part of the
        /// layout and must match the unmanaged record.
        /// </summary>
        public float fTrueBarCoverTop;
        public int lTrueBarCoverTopError;
        public float fTrueBarCoverBot;
        public int lTrueBarCoverBotError;
        public float fTorsionCapPrv;
        public float fTorsionCapReq;
        public int lTorsionError;
        public float fBarSpacingTopLong;
        public int lTopLongBarSpacingError;
        public float fBarSpacingBotLong;
        public int lBotLongBarSpacingError;
        public float fBarSpacingTrans;
        public int lTransBarSpacingError;
        public float fBarSpacingSide;
        public int lSideLongBarSpacingError;
        public int lFlexBarTopError;
        public int lFlexBarBotError;
        /// <summary>
        /// The top and bottom reinforcement ratios each come as a group of four: value, location,
        /// combo id and error.
        /// </summary>
        public float fTopReinRatio;
        public float fTopReinRatioLoc;
        public int lTopReinRatioComboID;
        public int lTopReinRatioError;
        public float fBotReinRatio;
        public float fBotReinRatioLoc;
        public int lBotReinRatioComboID;
        public int lBotReinRatioError;
        public int lTransBarError;
        /// <summary>
        /// eDeflectionResultsState is a plain int, and fDeflectionValueError further down is a
        /// float, not an int like the other error fields.
        /// </summary>
        public int eDeflectionResultsState;
        public int lDeflectionError;
        public int lForRent4;
        public int lForRent5;
        public int lForRent6;
        public int lForRent7;
        public int lForRent8;
        public int lForRent9;
        public int lForRent10;
        public float fClearCoverTop;
        public float fClearCoverBottom;
        public float fClearCoverSide;
        public float fDeflectionValueError;
        public float fdShearCheckLocFromFace;
        public float fForRent6;
        public float fForRent7;
        public float fForRent8;
        public float fForRent9;
        public float fForRent10;
        /// <summary>
        /// The b-prefixed flags are ints, keeping the 4-byte stride that the 236-byte total relies
        /// on.
        /// </summary>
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
