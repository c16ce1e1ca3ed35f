namespace GALVENO.StructModel.Libraries.Material.ECEN
{
	/// <summary>
	/// Welding material of the European code: the weld metal's strength and the correlation
	/// factor of the welds.
	/// </summary>
	public class WeldingMaterialECEN : WeldingMaterial, IWeldingMaterialECEN
	{
		public double BetaW { get; set; }
	}
}
