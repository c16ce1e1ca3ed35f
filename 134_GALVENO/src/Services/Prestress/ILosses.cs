namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Short-term losses of prestress of a tendon.
    /// </summary>
    public interface IShortTermLosses
    {
    }

    /// <summary>
    /// Long-term losses of prestress of a tendon.
    /// </summary>
    public interface ILongTermLosses
    {
    }
}
