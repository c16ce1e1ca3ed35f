namespace AnalysisModel
{
    using System.Collections.Generic;
    using System.Windows;

    /// <summary>
    /// A reinforcement net smeared over 2D elements (NetReinforcement).
    /// </summary>
    public interface INetReinforcement
    {
        double Density { get; set; }

        Vector Vector { get; set; }

        IDictionary<int, IFemElement2D> Elements2D { get; }

        IList<int> Reinforcements { get; }
    }
}
