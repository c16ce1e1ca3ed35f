namespace AnalysisModel
{
    /// <summary>
    /// The load steps of a nonlinear analysis (LSTEPS card, LSteps).
    /// </summary>
    public interface ILSteps
    {
        bool IsAnyCoeffs { get; }

        int ID { set; }

        void Clear();
    }
}
