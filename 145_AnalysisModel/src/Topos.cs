namespace AnalysisModel
{
    /// <summary>
    /// The parameters of a linear topology optimization (TOPOS card), written for a topology
    /// analysis. Like TOPOSNL it is written only for the properties it lists; no caller lists one,
    /// so it writes nothing.
    /// </summary>
    public class Topos : AnalysisElemBase, ITopos
    {
        public override string ToString()
        {
            return string.Empty;
        }
    }
}
