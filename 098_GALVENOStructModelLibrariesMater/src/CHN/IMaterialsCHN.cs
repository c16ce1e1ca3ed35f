namespace GALVENO.StructModel.Libraries.Material.CHN
{
	/// <summary>
	/// Structural steel by GB 50017.
	/// </summary>
	public interface IMatSteelCHN : IMatSteel
	{
		/// <summary>
		/// Overstrength factor of the yield strength.
		/// </summary>
		double PhiOMFy { get; set; }

		/// <summary>
		/// Overstrength factor of the ultimate strength.
		/// </summary>
		double PhiOMFu { get; set; }

		/// <summary>
		/// Yield and ultimate strengths by plate thickness, as the product library gives them.
		/// </summary>
		System.Collections.Generic.IList<SyneLin.MprlModel.Material.MaterialStrength> MaterialStrength { get; set; }
	}

	/// <summary>
	/// Welding material by GB 50017.
	/// </summary>
	public interface IWeldingMaterialCHN : IWeldingMaterial
	{
		/// <summary>
		/// Design strength of fillet welds.
		/// </summary>
		double Ffw { get; set; }

		/// <summary>
		/// Ultimate strength of the weld metal.
		/// </summary>
		double fuw { get; set; }

		WeldLoadTypeCHN Loading { get; set; }
	}

	/// <summary>
	/// Loading the welds are designed for.
	/// </summary>
	public enum WeldLoadTypeCHN
	{
		Static,
		Dynamic,
		Simplified_Use_Mode_Of_Internal_Force
	}

	/// <summary>
	/// Concrete by GB 50010.
	/// </summary>
	public interface IMatConcreteCHN : IMatConcrete
	{
		/// <summary>
		/// Compressive strength f'c.
		/// </summary>
		double Fcc { get; set; }

		/// <summary>
		/// Tensile strength f't.
		/// </summary>
		double Ft { get; set; }
	}
}
