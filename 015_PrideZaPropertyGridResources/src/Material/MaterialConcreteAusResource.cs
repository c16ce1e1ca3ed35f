/*
 * Adds the AUS concrete group to the property grid for IMatConcreteAUS materials. Setup names the
 * group through a localization lambda, then binds Fcc to it as a positive stress value labelled
 * f'c. The group handle returned by AddGroup is what ties the row to this section.
 */
using System.Linq.Expressions;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using GALVENO.StructModel.Libraries.Material.AUS;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialConcreteAusResource : IPropertyGridResource<IMatConcreteAUS>
	{
		public void Setup(PGBuilder<IMatConcreteAUS> builder, IPropertyGridRepository repository)
		{
			var group = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_AUS_standard);

			builder.AddProperty(inst => inst.Fcc, "")
				.WithGroup(group)
				.WithName("f'c")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();
		}

		/// <summary>
		/// Group key for the AUS section. It differs from the keys of the sibling concrete
		/// resources.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_concrete_aus";
	}
}
