namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A load case of the analysis model: its subcase in the case control of the solver file and
    /// its loads in the bulk data.
    /// </summary>
    public interface ISolverLoadCase : IAnalysisElemBase
    {
        /// <summary>
        /// Gets or sets the id of the set of single point constraints the load case uses (0: none).
        /// </summary>
        int SpcID { get; set; }

        /// <summary>
        /// Gets the temperature loads in time of a thermal analysis (the gas temperature at an
        /// ambient node by a temperature curve).
        /// </summary>
        IList<ITload1> LoadTemperatureTime { get; }

        /// <summary>
        /// Writes the subcase of the load case into the case control.
        /// </summary>
        /// <param name="writer">Lines of the solver file.</param>
        /// <param name="analysisType">The analysis the file is written for.</param>
        /// <param name="setIndex">Number of the load case in the model, from 1.</param>
        void WriteData(IList<string> writer, SolverAnalysisType analysisType, int setIndex);

        /// <summary>
        /// Writes the loads of the load case into the bulk data.
        /// </summary>
        /// <param name="writer">Lines of the solver file.</param>
        void WriteLoadImpulses(IList<string> writer);
    }
}
