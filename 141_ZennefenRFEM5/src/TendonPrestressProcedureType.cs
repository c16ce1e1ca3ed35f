namespace Zennefen.RFEM5
{
    /// <summary>
    /// Tendon prestress procedure type
    /// </summary>
    public enum TendonPrestressProcedureType
    {
        /// <summary>
        /// The procedure numbers map one to one onto codes 1 to 5; zero is unknown.
        /// </summary>
        UnknownProcedure = 0,
        ProcedureType1 = 1,
        ProcedureType2 = 2,
        ProcedureType3 = 3,
        ProcedureType4 = 4,
        ProcedureType5 = 5,
    }
}
