namespace GALVENO.Services.Setup.Steel.RUS
{
	/// <summary>
	/// Factors of the steel setup to the Russian code (SP 16 / SNiP II-23), as the connection
	/// checks read them from the project's steel setup.
	/// </summary>
	public interface ISteelSetupRUS
	{
		/// <summary>
		/// Working condition factor (gamma_c).
		/// </summary>
		double GammaC { get; }
	}
}
