namespace AnalysisModel
{
    /// <summary>
    /// A bush element joining a reinforcement bar to the concrete (ConcreteReinforcementBushElement).
    /// </summary>
    public interface IConcreteReinforcementBushElement : IAnalysisElemBase
    {
        int PID { get; set; }

        int CID { get; set; }
    }
}
