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

        /// <summary>
        /// Gets or sets the id of the element list of the rods (CROD) that model the tendon.
        /// </summary>
        int IdListFemCrod { get; set; }

        /// <summary>
        /// Gets or sets whether the tendon is bonded to the elements it runs in.
        /// </summary>
        TendonElementType Type { get; set; }
    }
}
