/*
 * Registers the ASTM concrete section of the property grid for IMatConcreteACI materials. Setup
 * creates one named group, then binds the Fcc member to that group as a stress row labelled f'c,
 * with a positivity check attached. The group must be created first because the property row is
 * attached to the handle that AddGroup returns.
 */
using System.Linq.Expressions;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using GALVENO.StructModel.Libraries.Material.American;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialConcreteAstmResource : IPropertyGridResource<IMatConcreteACI>
	{
		public void Setup(PGBuilder<IMatConcreteACI> builder, IPropertyGridRepository repository)
		{
			var group = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ASTM_standard);

			builder.AddProperty(inst => inst.Fcc, "")
				.WithGroup(group)
				.WithName("f'c")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();
		}

		/// <summary>
		/// Key passed to AddGroup. Each concrete standard shown here uses a different key.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_concrete_astm";
	}
}
