namespace AnalysisModel
{
    /// <summary>
    /// A bond element between concrete and a reinforcement bar (ConcreteReinforcementBondElement).
    /// </summary>
    public interface IConcreteReinforcementBondElement : IAnalysisElemBase
    {
        int PID { get; set; }
    }
}
