namespace GALVENO.StructModel.Libraries.Material.IND
{
	/// <summary>
	/// Structural steel by the Indian code (IS 800).
	/// </summary>
	public interface IMatSteelIND : IMatSteel
	{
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
	/// Concrete by the Indian code (IS 456).
	/// </summary>
	public interface IMatConcreteIND : IMatConcrete
	{
		/// <summary>
		/// Characteristic compressive strength f_ck.
		/// </summary>
		double Fck { get; set; }

		/// <summary>
		/// Strain at reaching the maximum strength ε_c2.
		/// </summary>
		double Epsc2 { get; set; }

		/// <summary>
		/// Ultimate compressive strain ε_cu2.
		/// </summary>
		double Epscu2 { get; set; }
	}

	/// <summary>
	/// Weld material by the Indian code (IS 800).
	/// </summary>
	public interface IWeldingMaterialIS : IWeldingMaterial
	{
	}
}
