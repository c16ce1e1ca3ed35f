namespace AnalysisModel
{
    /// <summary>
    /// A tendon in 2D elements: the list of the elements it runs in.
    /// </summary>
    public interface ITendonElement
    {
        /// <summary>
        /// Gets or sets the id of the element list (ELIST) of the elements the tendon runs in.
        /// </summary>
        int IdListFemElement { get; set; }
    }
}
