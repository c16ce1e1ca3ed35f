namespace GALVENO.Services.Setup.Steel.Canada
{
	/// <summary>
	/// Resistance factors of the steel setup to the Canadian code (CSA S16), as the connection
	/// checks read them from the project's steel setup.
	/// </summary>
	public interface ISteelSetupCanada
	{
		/// <summary>
		/// Resistance factor of bolts (phi_b).
		/// </summary>
		double Bolt_Fib { get; }

		/// <summary>
		/// Resistance factor of welds (phi_w).
		/// </summary>
		double Weld_Fiw { get; }

		/// <summary>
		/// Resistance factor of structural steel (phi).
		/// </summary>
		double Structural_Fi { get; }
	}
}
