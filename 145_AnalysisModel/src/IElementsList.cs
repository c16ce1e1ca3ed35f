namespace AnalysisModel
{
    /// <summary>
    /// A list of element ids (ELIST card, ElementsList).
    /// </summary>
    public interface IElementsList : IBaseList
    {
    }
}
