namespace GALVENO.StructModel.Libraries.Material.RUS
{
	/// <summary>
	/// Structural steel by the Russian code (SP 16.13330).
	/// </summary>
	public interface IMatSteelRUS : IMatSteel
	{
		/// <summary>
		/// Material reliability factor γ_m.
		/// </summary>
		double GammaM { get; set; }

		/// <summary>
		/// Overstrength factor of the yield strength.
		/// </summary>
		double GammaOVfy { get; set; }

		/// <summary>
		/// Overstrength factor of the ultimate strength.
		/// </summary>
		double GammaOVfu { get; set; }

		/// <summary>
		/// Yield and ultimate strengths by plate thickness, thinnest band first; null when the steel
		/// has one fy and fu for every thickness.
		/// </summary>
		SyneLin.MprlModel.Material.MaterialStrengthProperty MaterialStrength { get; set; }
	}

	/// <summary>
	/// Concrete by the Russian code (SP 63.13330).
	/// </summary>
	public interface IMatConcreteRUS : IMatConcrete
	{
		/// <summary>
		/// Characteristic compressive strength.
		/// </summary>
		double Fck { get; set; }
	}
}
