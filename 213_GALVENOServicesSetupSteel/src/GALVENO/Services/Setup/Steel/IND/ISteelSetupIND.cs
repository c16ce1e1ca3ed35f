namespace GALVENO.Services.Setup.Steel.IND
{
	/// <summary>
	/// Partial safety factors of the steel setup to the Indian code (IS 800), as the connection
	/// checks read them from the project's steel setup.
	/// </summary>
	public interface ISteelSetupIND
	{
		/// <summary>
		/// Partial safety factor of bolts (gamma_mb).
		/// </summary>
		double Bolt_GammaMb { get; }

		/// <summary>
		/// Partial safety factor of bolts in friction type connections (gamma_mf).
		/// </summary>
		double Bolt_GammaMf { get; }

		/// <summary>
		/// Partial safety factor against yielding (gamma_m0).
		/// </summary>
		double GammaM0 { get; }
	}
}
