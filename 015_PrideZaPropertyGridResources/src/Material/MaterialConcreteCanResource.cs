/*
 * Sets up the CAN concrete group in the property grid for IMatConcreteCAN materials. Setup names
 * the group through a localization lambda, then adds Fcc to it as a stress row labelled f'c that
 * must be positive. This row is the same as the ACI and AUS rows; only the group differs.
 */
using System.Linq.Expressions;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using GALVENO.StructModel.Libraries.Material.Canadian;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialConcreteCanResource : IPropertyGridResource<IMatConcreteCAN>
	{
		public void Setup(PGBuilder<IMatConcreteCAN> builder, IPropertyGridRepository repository)
		{
			var group = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CAN_standard);

			builder.AddProperty(inst => inst.Fcc, "")
				.WithGroup(group)
				.WithName("f'c")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive(); 
		}

		/// <summary>
		/// Group key for the CAN section, kept distinct from the other standards' keys.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_concrete_can";
	}
}
