namespace GALVENO.Services.Concrete.Ec2
{
    /// <summary>
    /// Scheme of the member for the simple deflection calculation.
    /// </summary>
    public enum TypeDeflectionSheme
    {
        /// <summary>Simply supported span under a uniform load (both ends supported alike).</summary>
        SimpleSupportTwoEqual,
    }
}
