namespace GALVENO.Services.Setup.Steel.AUS
{
	/// <summary>
	/// Capacity reduction factors of the steel setup to the Australian code (AS 4100), as the
	/// connection checks read them from the project's steel setup.
	/// </summary>
	public interface ISteelSetupAUS
	{
		/// <summary>
		/// Capacity reduction factor of bolts in tension and shear (phi).
		/// </summary>
		double Bolt_Fib { get; }

		/// <summary>
		/// Capacity reduction factor of bolts in a friction (slip-critical) connection.
		/// </summary>
		double Bolt_Fip { get; }

		/// <summary>
		/// Capacity reduction factor of the connected plates (ply in bearing).
		/// </summary>
		double Structural_Fi { get; }

		/// <summary>
		/// Capacity reduction factor of concrete in bearing.
		/// </summary>
		double CrtBearing { get; }

		/// <summary>
		/// Capacity reduction factor of welds (phi_w).
		/// </summary>
		double Weld_Fiw { get; }
	}
}
