namespace AnalysisModel
{
    using Perst;

    /// <summary>
    /// Base of the items of the analysis model: each is stored in the model's Perst database and
    /// writes itself as a card of the solver file (ToString). Clone gives a shallow copy.
    /// </summary>
    public abstract class AnalysisElemBase : Persistent
    {
    }
}
