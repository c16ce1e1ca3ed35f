namespace AnalysisModel
{
    using System.Collections.Generic;

    /// <summary>
    /// A multipoint constraint (MPC card, Mpc).
    /// </summary>
    public interface IMpc : IAnalysisElemBase
    {
        IList<int> GridPoints { get; }

        void AddPointConstrain(int gridPoint, int component, double atran);
    }
}
