/*
 * Builds the CHN concrete group in the property grid for IMatConcreteCHN materials. Setup creates
 * the group first, then adds two stress rows to it, f'c and f't, and each row has a positivity
 * check. Both rows use the group handle, so the group must exist before they are registered.
 */
using System.Linq.Expressions;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using GALVENO.StructModel.Libraries.Material.CHN;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialConcreteChnResource : IPropertyGridResource<IMatConcreteCHN>
	{
		public void Setup(PGBuilder<IMatConcreteCHN> builder, IPropertyGridRepository repository)
		{
			var group = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_CHN_standard);

			builder.AddProperty(inst => inst.Fcc, "")
				.WithGroup(group)
				.WithName("f'c")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			// The tensile value is the row CHN adds beyond the compressive f'c that the other
			// cylinder-based standards also have. It uses the same stress unit and the same check.
			builder.AddProperty(inst => inst.Ft, "")
				.WithGroup(group)
				.WithName("f't")
				.WithTooltip(() => Localization.ConcreteDescription_ft_ft)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();
		}

		/// <summary>
		/// Group key for the CHN section.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_concrete_chn";
	}
}
