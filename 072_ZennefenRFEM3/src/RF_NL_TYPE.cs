namespace Zennefen.RFEM3
{
    /// <summary>
    /// Values for enumeration RF_NL_TYPE
    /// </summary>
    public enum RF_NL_TYPE
    {
        /// <summary>
        /// Used as the sense of a support non-linearity: the support acts only under tension, only
        /// under compression, or in both senses with none.
        /// </summary>
        NL_NONE = 0, //None
        NL_TENSION  = 1, //Tension
        NL_COMPRESSION  = 2, //Compression
    }
}
