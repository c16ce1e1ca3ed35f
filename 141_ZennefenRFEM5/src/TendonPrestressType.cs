namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tendon prestress type
    /// </summary>
    public enum TendonPrestressType
    {
        /// <summary>
        /// Integer codes are exchanged; zero is unknown.
        /// </summary>
        UnknownPrestress = 0,
        BondedTendon = 1,
        PretensionedTendon = 2,
    }
}
