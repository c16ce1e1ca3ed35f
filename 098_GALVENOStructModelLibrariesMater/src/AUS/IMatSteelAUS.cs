namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Structural steel by AS 4100 / AS/NZS 4600.
	/// </summary>
	public interface IMatSteelAUS : IMatSteel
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
		/// Yield and ultimate strengths by plate thickness, thinnest band first, as the product
		/// library gives them; null when the steel has one fy and fu for every thickness.
		/// </summary>
		SyneLin.MprlModel.Material.MaterialStrengthProperty MaterialStrength { get; set; }
	}
}
