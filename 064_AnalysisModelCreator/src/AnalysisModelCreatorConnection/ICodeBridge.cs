namespace AnalysisModelCreatorConnection
{
    /// <summary>
    /// Design code adapter of the connection analysis: the code's partial factors and resistances
    /// as the analysis model creator reads them (CodeBridgeFactory picks one by design code). The
    /// code check calculators hold it from their construction.
    /// </summary>
    public interface ICodeBridge
    {
    }
}
