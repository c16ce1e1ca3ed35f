namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Short-term losses of prestress of a tendon.
    /// </summary>
    public interface IShortTermLosses
    {
        ITendonPoint3D Point { get; }
        double TotalAngleChange { get; }
        double Friction { get; }
        double AnchorageSet { get; }
        double Relaxation { get; }
        double DeforStressingBed { get; }
        double ChangeTemperature { get; }
        double SigmaAfterRelaxation { get; }
        double SigmaTransfer { get; }
        double EpsilonTransfer { get; }
        double EpsilonRelaxationToBePassed { get; }
        double SigmaRelaxationToBePassed { get; }
        double SigmaRelaxationPassed { get; }
        int ElementId { get; }
    }

    /// <summary>
    /// Long-term losses of prestress of a tendon.
    /// </summary>
    public interface ILongTermLosses
    {
    }
}
