/*
 * Welding material type for the AUS library, adding nothing beyond WeldingMaterial and its
 * interface.
 */
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Welding Material
	/// </summary>
	public class WeldingMaterialAUS : WeldingMaterial, IWeldingMaterialAUS
	{
		public WeldingMaterialAUS()
		{
		}
	}
}
