namespace GALVENO.AnalysisModel
{
    /// <summary>
    /// The analysis model of a structure as the solvers see it (implemented by AnalysisModelK2).
    /// Only what the K2 solver wrapper (GALVENO.K2Solver.SolverRunner) reads is declared here;
    /// the rest of the model's surface comes with part 145's own issue.
    /// </summary>
    public interface IAnalysisModel
    {
        /// <summary>
        /// Full path of the solver input file without its extension (".nas" or, encrypted,
        /// ".nasc" is added by the caller).
        /// </summary>
        string NameSolverInputFileNoExt { get; }
    }
}
