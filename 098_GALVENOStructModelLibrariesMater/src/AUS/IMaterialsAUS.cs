namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Welding material by AS 4100.
	/// </summary>
	public interface IWeldingMaterialAUS : IWeldingMaterial
	{
	}
}
