namespace AnalysisModel
{
    /// <summary>
    /// The bond property between concrete and a reinforcement bar (ConcreteReinforcementBond).
    /// </summary>
    public interface IConcreteReinforcementBond : IAnalysisElemBase
    {
        double P { get; set; }

        double Gb { get; set; }

        double Rf { get; set; }

        bool Ucrit { set; }
    }
}
