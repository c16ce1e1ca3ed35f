/*
 * Builds the property grid for materials. Setup creates one physical-properties group with seven
 * rows bound to IMaterial members, each with a symbol, a localized tooltip and a unit, and most
 * with a validator. Setup also enables the initialize and values-set hooks on the repository. Both
 * hook overrides delegate to Mutate, which makes every row read-only when any selected material is
 * a default one.
 */
using System.Collections.Generic;
using System.Linq;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Toolkit.Validators;
using PrideZa.PropertyGrid.Toolkit.Units;
using SyneLin.Common;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialResource : AbstractResource<IMaterial>
	{
		private static readonly string PhysicalPropertiesGroupId = "material_physicalproperties";

		public override void Setup(PGBuilder<IMaterial> builder, IPropertyGridRepository repository)
		{
			// These calls pair with the MutateOnInitialize and MutateOnValuesSet overrides below,
			// and both overrides share the Mutate logic.
			EnableInitialize(repository);
			EnableValuesSetMutator(repository);

			var physicalPropertiesGroup = builder.AddGroup(PhysicalPropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_physicalPropertiesExpander_Physical_properties);

			builder.AddProperty(x => x.UnitMass)
				.WithGroup(physicalPropertiesGroup)
				.WithName("m")
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpUnitMassM_Unit_mass)
				.WithUnit(TypeUnit.Density)
				.ShouldBePositive();

			builder.AddProperty(x => x.E)
				.WithGroup(physicalPropertiesGroup)
				.WithName("E")
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpEmodulus_Modulus_of_elasticity)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			// Poisson's ratio is checked with ShouldBeInRange, using bounds 0 and 0.5 and the
			// PoissonValidation resource string as its message; the two trailing false flags are
			// interpreted by that call.
			builder.AddProperty(x => x.Poisson)
				.WithGroup(physicalPropertiesGroup)
				.WithName("v")
				.WithTooltip(() =>
					Localization.MaterialBaseDescription_ExpPoissonCoefficientM_Poisson_s_ratio)
				.WithUnit(TypeUnit.Dimensionless)
				.ShouldBeInRange(0, 0.5, _ => global::SyneLin.WsLibCssService.Properties.Resources.PoissonValidation,
					false, false);

			// G is the only row here marked AsReadOnly, and it has no validator, so it stays
			// uneditable even for non-default materials.
			builder.AddProperty(x => x.G)
				.WithGroup(physicalPropertiesGroup)
				.WithName("G")
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpShearModulusG_Shear_modulus)
				.WithUnit(TypeUnit.Stress)
				.AsReadOnly();

			builder.AddProperty(x => x.ThermalExpansion)
				.WithGroup(physicalPropertiesGroup)
				.WithName("α")
				.WithTooltip(() =>
					Localization.MaterialBaseDescription_ExpThermalExpansion_Coefficient_of_thermal_expansion)
				.WithUnit(TypeUnit.CoeffOfThermalExpansion)
				.ShouldBePositive();

			builder.AddProperty(x => x.ThermalConductivity)
				.WithGroup(physicalPropertiesGroup)
				.WithName("λ")
				.WithTooltip(() =>
					Localization.MaterialBaseDescription_ExpThermalConductivity_Thermal_conductivity)
				.WithUnit(TypeUnit.ThermalConductivity)
				.ShouldBePositive();


			builder.AddProperty(x => x.SpecificHeat)
				.WithGroup(physicalPropertiesGroup)
				.WithName("c")
				.WithTooltip(() => Localization.MaterialBaseDescription_ExpSpecificHeat_Specific_heat_capacity)
				.WithUnit(TypeUnit.SpecificHeat)
				.ShouldBePositive();
		}

		protected override IPropertyMutatorOutput MutateOnInitialize(IPropertyServiceContext context)
		{
			return Mutate(context);
		}

		protected override IPropertyMutatorOutput MutateOnValuesSet(IPropertyServiceContext context)
		{
			return Mutate(context);
		}

		/// <summary>
		/// Runs the same check on initialization and on every values-set, so read-only state
		/// follows the current selection each time.
		/// </summary>
		private IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
		{
			// Any returns false for an empty selection, so the output then carries no changes.
			// Example: selecting three materials where one has IsDefaultMaterial true makes every
			// row read-only for the whole selection.
			var hasDefaultMaterial = context.GetObjects<IMaterial>().Any(x => x.IsDefaultMaterial);

			var output = new PropertyMutatorOutput();
			if (hasDefaultMaterial)
				output.ModifyAll(PropertyParameter.IsReadOnly, true);
			return output;
		}
	}
}
