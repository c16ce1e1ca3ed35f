namespace GALVENO.StructModel.Libraries.Prestress
{
    /// <summary>
    /// How the number of prestressing units on a stressing bed is found. Names set equal to another
    /// are other names callers use for the same way.
    /// </summary>
    public enum TypeOfDefiningNumberOfUnits
    {
        /// <summary>The number entered on the bed is used.</summary>
        UserDefined = 0,
        /// <summary>One unit per tendon group in the cross-section.</summary>
        NumberOfGroups = 1,
        Group = NumberOfGroups,
        FromTendonGroupsInCrossSection = NumberOfGroups,
        CalcNumberOfUnits = NumberOfGroups,
        /// <summary>One unit per strand.</summary>
        NumberOfStrands = 2,
        Strand = NumberOfStrands,
        /// <summary>Number of units from the length of the bed and of one unit.</summary>
        EvalueateBasedOnTendonLength = 3,
        /// <summary>Number of units from the area of a continuous profile.</summary>
        ContinuousProfile = 4,
    }

    /// <summary>
    /// How the tendons are released from the stressing bed. Names set equal to another are other
    /// names callers use for the same release.
    /// </summary>
    public enum TendonReleasing
    {
        /// <summary>Sudden release (the default of the codes).</summary>
        Sudden = 0,
        Factory = Sudden,
        /// <summary>Gradual release.</summary>
        Gradual = 1,
        StressingBed = Gradual,
    }
}
