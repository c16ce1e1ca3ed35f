namespace GALVENO.Concrete.Results
{
    /// <summary>
    /// Result of a reinforcement bar of a section.
    /// </summary>
    public interface IResultReinforcementComponent : IResultBarComponent
    {
    }

    /// <summary>
    /// Result of a tendon of a section.
    /// </summary>
    public interface IResultTendonComponent : IResultBarComponent
    {
    }
}
