namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Welding material by AS 4100.
	/// </summary>
	public interface IWeldingMaterialAUS : IWeldingMaterial
	{
	}

	/// <summary>
	/// Concrete by AS 3600.
	/// </summary>
	public interface IMatConcreteAUS : IMatConcrete
	{
		/// <summary>
		/// Characteristic compressive strength f'c.
		/// </summary>
		double Fcc { get; set; }
	}
}
