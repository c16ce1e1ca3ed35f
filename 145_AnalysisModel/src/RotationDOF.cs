namespace AnalysisModel
{
    /// <summary>
    /// The rotational degrees of freedom of solid elements, written as its number in the PSOLID
    /// card.
    /// </summary>
    public enum RotationDOF
    {
        None,
    }
}
