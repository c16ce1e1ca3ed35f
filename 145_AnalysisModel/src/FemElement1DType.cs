namespace AnalysisModel
{
    /// <summary>
    /// The kind of a 1D element, which decides its card: a beam (CBAR) or a rod (CROD).
    /// </summary>
    public enum FemElement1DType
    {
        CBAR,
        CROD,
        BasicBeam1D = CBAR,
        Beam = CBAR,
        Generic = CBAR,
        Rod = CROD,
        Truss = CROD,
        Frame = CBAR,
    }
}
