namespace AnalysisModel
{
    /// <summary>
    /// The stress-strain diagram of concrete in compression, written as its number in the
    /// concrete material card.
    /// </summary>
    public enum ConcreteDiagramType
    {
        ccdParabole,
    }
}
