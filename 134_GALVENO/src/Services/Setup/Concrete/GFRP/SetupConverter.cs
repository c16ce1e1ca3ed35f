namespace GALVENO.Services.Setup.Concrete.GFRP
{
    /// <summary>
    /// Conversions of the GFRP setup.
    /// </summary>
    public static class SetupConverter
    {
        /// <summary>
        /// The GFRP setup as the general concrete setup (it is one: the general form is what the
        /// result classes build from).
        /// </summary>
        public static IConcSetup ToConcSetup(IConcSetupGFRP setup)
        {
            return setup;
        }
    }
}
