namespace GALVENO.Services.Setup.Concrete
{
    /// <summary>
    /// Setup of the concrete calculations of a design code (the code setups IConcSetupECEN,
    /// IConcSetupGFRP ... derive from it).
    /// </summary>
    public interface IConcSetup
    {
    }

    /// <summary>
    /// How the minimum eccentricity of the axial force is taken.
    /// </summary>
    public enum MinimumEccentricity
    {
        Zero,
        sqrt20EffLengthPlusl20_600
    }
}
