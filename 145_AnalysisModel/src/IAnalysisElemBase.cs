namespace AnalysisModel
{
    /// <summary>
    /// An item of the analysis model that the solver file names by its id.
    /// </summary>
    public interface IAnalysisElemBase
    {
        /// <summary>
        /// Gets or sets the id of the item in its card.
        /// </summary>
        int ID { get; set; }
    }
}
