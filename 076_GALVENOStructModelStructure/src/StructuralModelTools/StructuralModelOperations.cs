using GALVENO.StructModel.Libraries.CrossSection;

namespace StructuralModelTools
{
	/// <summary>
	/// Operations on the items of a structural model.
	/// </summary>
	public static partial class StructuralModelOperations
	{
		/// <summary>
		/// Mass of the cross-section per unit length (kg/m): the area of each component times the
		/// unit mass of its material, summed; a component without material weighs nothing.
		/// </summary>
		public static double GetCssWeight(ICrossSection css)
		{
			double weight = 0.0;
			foreach (ICssComponent component in css.Components.Items)
			{
				if (component.Material != null && component.Geometry != null)
				{
					weight += component.CssCharact.A * component.Material.UnitMass;
				}
			}

			return weight;
		}
	}
}
