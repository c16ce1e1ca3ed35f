namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// Geometric nonlinearity set by a <see cref="ConfigureCalculationCommand"/>.
    /// </summary>
    public enum NonlinearityGeometry
    {
        Timoshenko
    }
}
