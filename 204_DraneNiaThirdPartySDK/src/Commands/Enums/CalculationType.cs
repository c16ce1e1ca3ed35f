namespace DraneNia.ThirdParty.SDK.Commands.Enums
{
    /// <summary>
    /// Which calculation a <see cref="CalculateCommand"/> asks Tortetra Engineer to run.
    /// </summary>
    public enum CalculationType
    {
        Full,
        Linear,
        NonLinear,
        Combinations
    }
}
