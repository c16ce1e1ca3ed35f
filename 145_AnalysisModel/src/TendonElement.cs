namespace AnalysisModel
{
    /// <summary>
    /// Whether a tendon is bonded to the elements it runs in, or slides in them.
    /// </summary>
    public enum TendonElementType
    {
        Bonded,
        Unbonded,
    }

    /// <summary>
    /// A tendon in 2D elements: the element list of the elements it runs in, the element list of
    /// the rods that model it, and whether it is bonded.
    /// </summary>
    public class TendonElement : AnalysisElemBase, ITendonElement
    {
        public int IdListFemElement { get; set; }

        public int IdListFemCrod { get; set; }

        public TendonElementType Type { get; set; }
    }
}
