namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// Iteration method of a nonlinear calculation set by a <see cref="ConfigureCalculationCommand"/>.
    /// </summary>
    public enum NonlinearityCalculationMethod
    {
        Picard
    }
}
