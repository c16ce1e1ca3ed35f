using GALVENO.Geometry2D;

namespace GALVENO.StructModel.Libraries.Material
{
	public partial interface IMatSteel
	{
		/// <summary>
		/// Stress-strain diagram at <paramref name="temperature"/>.
		/// </summary>
		ITemperatureCurve2D GetThermalStressStrainDiagram(double temperature);
	}

	public abstract partial class MaterialBase
	{
		/// <summary>
		/// Stress-strain diagram at <paramref name="temperature"/>; none unless the material's code
		/// gives one.
		/// </summary>
		public virtual ITemperatureCurve2D GetThermalStressStrainDiagram(double temperature)
		{
			return null;
		}
	}
}
