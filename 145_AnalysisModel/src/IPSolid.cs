namespace AnalysisModel
{
    /// <summary>
    /// The property of solid elements (PSOLID card, PSolid).
    /// </summary>
    public interface IPSolid : IAnalysisElemBase
    {
        int IdMaterial { get; set; }
    }
}
