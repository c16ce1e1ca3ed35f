namespace GALVENO.StructModel.Libraries.Material.HKG
{
	/// <summary>
	/// Structural steel by the Hong Kong code (design strengths named Y_s and U_s there).
	/// </summary>
	public interface IMatSteelHKG : IMatSteel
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
	/// Concrete by the Hong Kong code, graded by its characteristic cube strength.
	/// </summary>
	public interface IMatConcreteHKG : IMatConcrete
	{
		/// <summary>
		/// Characteristic cube strength f_cu.
		/// </summary>
		double Fcu { get; set; }

		/// <summary>
		/// Ultimate compressive strain ε_cu2.
		/// </summary>
		double Epscu2 { get; set; }
	}

	/// <summary>
	/// Bolt grade by the Hong Kong code: its shear, bearing and tension strengths.
	/// </summary>
	public interface IMatBoltGradeHKG : IMatBoltGrade
	{
		/// <summary>
		/// Shear strength p_s.
		/// </summary>
		double Ps { get; set; }

		/// <summary>
		/// Bearing strength p_bb.
		/// </summary>
		double Pbb { get; set; }

		/// <summary>
		/// Tension strength p_t.
		/// </summary>
		double Pt { get; set; }
	}

	/// <summary>
	/// Weld material by the Hong Kong code.
	/// </summary>
	public interface IWeldingMaterialHKG : IWeldingMaterial
	{
	}
}
