namespace GALVENO.Services.Concrete.ServicePoint
{
    /// <summary>
    /// A section of a member the concrete checks are made in.
    /// </summary>
    public interface ISingleCheckSection
    {
    }

    /// <summary>
    /// Which limits a check of a combination takes.
    /// </summary>
    public enum CheckLimitation
    {
        Normal,
        Reduced
    }
}
