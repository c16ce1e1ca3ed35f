namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// Why the solver stopped, as its status file says (K2Solver.GetStopReason maps the texts).
    /// </summary>
    public enum StopReasonType
    {
        DidNotStop,
        CouldNotConverge,
        TooLarge,
        ProblemWithLumpedMass,
        ConcreteCompStrain,
        NumericalProblem,
        InternalError,
    }

    /// <summary>
    /// Status of a finished solver run read from its status file.
    /// </summary>
    public interface ISolverStatus
    {
        string Caption { get; }

        int Id { get; }

        StopReasonType StopReason { get; }

        bool Converged { get; }

        IDictionary<string, string> AdditionalInfo { get; }
    }

    /// <inheritdoc />
    public class SolverStatus : ISolverStatus
    {
        public SolverStatus(string caption, int id, StopReasonType stopReason, bool converged, IDictionary<string, string> additionalInfo)
        {
            this.Caption = caption;
            this.Id = id;
            this.StopReason = stopReason;
            this.Converged = converged;
            this.AdditionalInfo = additionalInfo;
        }

        /// <inheritdoc />
        public string Caption { get; }

        /// <inheritdoc />
        public int Id { get; }

        /// <inheritdoc />
        public StopReasonType StopReason { get; }

        /// <inheritdoc />
        public bool Converged { get; }

        /// <inheritdoc />
        public IDictionary<string, string> AdditionalInfo { get; }
    }
}
