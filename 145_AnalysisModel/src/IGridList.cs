namespace AnalysisModel
{
    /// <summary>
    /// A list of grid ids (GLIST card, GridList).
    /// </summary>
    public interface IGridList : IBaseList
    {
    }
}
