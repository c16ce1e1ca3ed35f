namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    /// <summary>
    /// Represents SLS crack width check type group.
    /// </summary>
    public enum TypeSLSCrackWidthCheckGroupe
    {
        /// <summary>
        /// Not set group.
        /// </summary>
        NotSetGroupe = 0,

        /// <summary>
        /// Crack width calculation group.
        /// </summary>
        CrackWidthCalculationGroupe = 1,

        /// <summary>
        /// Decompression calculation group.
        /// </summary>
        DecompressionCalculationGroupe,

        /// <summary>
        /// Tendon limitation of sigma group.
        /// </summary>
        TendonLimitationOfSigmaGroupe,

        /// <summary>
        /// Concrete limitation of tensile strength group.
        /// </summary>
        ConcreteLimitationOfTensileStrengthGroupe,

        /// <summary>
        /// Concrete limitation tensile strain group.
        /// </summary>
        ConcreteLimitationTensileStrainGroupe,

        /// <summary>
        /// Reinforcement limitation of tensile strength group.
        /// </summary>
        ReinforcementLimitationOfTensileStrengthGroupe,
    }

    /// <summary>
    /// If a stress limitation option is set in the results for the classes to which crack widthmust be checked (except X0, XC1 and XC2), 
    /// the results must be checked against crack width according to 7.3, and SLS decompression according to 7.3.1. 
    /// </summary>
    public enum CrackWidthTableRow
    {
        /// <summary>
        /// not expected
        /// </summary>
        NotExpected = 0,
        /// <summary>
        /// First
        /// </summary>
        First = 1,
        /// <summary>
        /// Second
        /// </summary>
        Second = 2,
        /// <summary>
        /// Third
        /// </summary>
        Third = 4,
        /// <summary>
        /// Fourth
        /// </summary>
        Fourth = 8,
        /// <summary>
        /// Special
        /// </summary>
        Special = 16,
        /// <summary>
        /// OutOfCheck
        /// </summary>
        OutOfCheck = 32
    }
}
