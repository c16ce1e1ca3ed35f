namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A bulk record that carries a list of grid or element ids (BaseList).
    /// </summary>
    public interface IBaseList : IAnalysisElemBase
    {
        IList<int> Items { get; set; }

        IList<int> IdentList { get; set; }
    }
}
