namespace GALVENO.StructModel
{
	/// <summary>
	/// Prices of the materials of a structural model (StructModelFED.GetMaterialPriceSetup).
	/// </summary>
	public interface IMaterialPriceSetup
	{
	}
}
