namespace AnalysisModel
{
    /// <summary>
    /// Which results the solver exports beside the usual ones.
    /// </summary>
    public enum SolverExportResultType
    {
        NoAdditionalResult,
        AdditionalResultShellGeometricForces,
    }
}
