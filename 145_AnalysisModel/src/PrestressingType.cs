namespace AnalysisModel
{
    /// <summary>
    /// How a 1D element carries a prestressing tendon.
    /// </summary>
    public enum PrestressingType
    {
        None,
        Bonded,
        Nonbonded,
    }
}
