namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tendon prestress indicator type
    /// </summary>
    public enum TendonPrestressIndicatorType
    {
        /// <summary>
        /// Codes are exchanged as integers; zero is unknown.
        /// </summary>
        FromUnknown = 0,
        FromBegin = 1,
        FromEnd = 2,
        FromBothAnchorBegin = 3,
        FromBothAnchorEnd = 4,
    }
}
