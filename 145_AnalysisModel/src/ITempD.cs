namespace AnalysisModel
{
    /// <summary>
    /// The initial temperature of the model in a transient temperature analysis (TempD).
    /// </summary>
    public interface ITempD
    {
        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        double Temperature { get; set; }
    }
}
