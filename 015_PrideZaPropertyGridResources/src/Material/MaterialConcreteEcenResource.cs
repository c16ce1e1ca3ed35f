/*
 * Builds the ECEN concrete section of the property grid for IMatConcreteECEN materials. Setup
 * creates one named group, then chains each property registration onto it. Strengths and the
 * modulus use stress units, strains use per-mille, aggregate size uses length, and one exponent
 * has no unit; three rows show text. Every numeric row has a positivity check, and the three text
 * rows have none.
 */
using System.Linq.Expressions;
using SyneLin.Common;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Toolkit.Units;
using PrideZa.PropertyGrid.Toolkit.Validators;
using GALVENO.StructModel.Libraries.Material.ECEN;
using PropertyGrid.DescriptionTemplates;

namespace PrideZa.PropertyGrid.Resources.Material
{
	internal class MaterialConcreteEcenResource : IPropertyGridResource<IMatConcreteECEN>
	{
		public void Setup(PGBuilder<IMatConcreteECEN> builder, IPropertyGridRepository repository)
		{
			var group = builder.AddGroup(PropertiesGroupId)
				.WithName(() => Localization.MaterialBaseDescription_propertiesSpecific_Properties_specific_to_ECEN_standard);

			// Symbols such as f_(ck) are passed as literal strings, so they do not change with the
			// UI language. Only the tooltips go through localization lambdas.
			builder.AddProperty(inst => inst.Fck, "")
				.WithGroup(group)
				.WithName("f_(ck)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFck_Characteristic_compressive_cylinder_strength_of_concrete_at_28_days)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			// The modulus uses the Stress unit, because a modulus has the dimension of stress.
			builder.AddProperty(inst => inst.Ecm, "")
				.WithGroup(group)
				.WithName("E_(cm)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpEcm_Secant_modulus_of_elasticity_of_concrete)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Fcm, "")
				.WithGroup(group)
				.WithName("f_(cm)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFcm_Mean_value_of_concrete_cylinder_compressive_strength)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Fctm, "")
				.WithGroup(group)
				.WithName("f_(ctm)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFctm_Mean_value_of_axial_tensile_strength_of_concrete)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Fctk_0_05, "")
				.WithGroup(group)
				.WithName("f_(ctk,0.05)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFctk05_Characteristic_axial_tensile_strength_of_concrete_5__quantile)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Fctk_0_95, "")
				.WithGroup(group)
				.WithName("f_(ctk,0.95)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpFctk95_Characteristic_axial_tensile_strength_of_concrete_95__quantile)
				.WithUnit(TypeUnit.Stress)
				.ShouldBePositive();

			// Strains are tagged Per1000 instead of Stress. ε_(c2) and ε_(cu2) form one pair, and
			// ε_(c3) and ε_(cu3) below form a second pair.
			builder.AddProperty(inst => inst.Epsc2, "")
				.WithGroup(group)
				.WithName("ε_(c2)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength)
				.WithUnit(TypeUnit.Per1000)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Epscu2, "")
				.WithGroup(group)
				.WithName("ε_(cu2)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
				.WithUnit(TypeUnit.Per1000)
				.ShouldBePositive();

			// The exponent is a pure number, so this is the only numeric row with no WithUnit
			// call. It still has to be positive.
			builder.AddProperty(inst => inst.NFactor, "")
				.WithGroup(group)
				.WithName("Exponent")
				.WithTooltip(() => Localization.ConcreteDescription_ExpNfactor_Exponent_of_parabola_in_the_formula_for_parabolic_part_of_stress_strain_relationship)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Epsc3, "")
				.WithGroup(group)
				.WithName("ε_(c3)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpEpsc2_Concrete_strain_at_reaching_the_maximum_strength)
				.WithUnit(TypeUnit.Per1000)
				.ShouldBePositive();

			builder.AddProperty(inst => inst.Epscu3, "")
				.WithGroup(group)
				.WithName("ε_(cu3)")
				.WithTooltip(() => Localization.ConcreteDescription_ExpEpscu2_Ultimate_compressive_strain_in_the_concrete)
				.WithUnit(TypeUnit.Per1000)
				.ShouldBePositive();

			// The label here is a localization lambda, unlike the symbol rows above, so both the
			// name and the tooltip follow the UI language. The diameter uses the Length unit.
			builder.AddProperty(inst => inst.StoneDiameter, "")
				.WithGroup(group)
				.WithName(() => Localization.ConcreteDescription_ExpAggregateSize_Aggregate_size)
				.WithTooltip(() => Localization.ConcreteDescription_ExpAggregateSize_Largest_nominal_maximum_aggregate_size)
				.WithUnit(TypeUnit.Length)
				.ShouldBePositive();

			// The selector calls ToString, so this row is bound to the text form of AggregateType
			// and not to the member itself. No unit or validator is attached.
			builder.AddProperty(inst => inst.AggregateType.ToString(), "")
				.WithGroup(group)
				.WithName(() => Localization.ConcreteDescription_AggregateType_Aggregate_type)
				.WithTooltip(() => Localization.ConcreteDescription_AggregateType_Aggregate_type);

			// This follows the same pattern as the aggregate row: CementClass is shown through its
			// string form.
			builder.AddProperty(inst => inst.CementClass.ToString(), "")
				.WithGroup(group)
				.WithName(() => Localization.ConcreteDescription_CementClass_Cement_class)
				.WithTooltip(() => Localization.ConcreteDescription_CementClass_Cement_class);

			// The name and tooltip come from two separate localization entries here. The two rows
			// above use one entry for both.
			builder.AddProperty(inst => inst.DiagramType.ToString(), "")
				.WithGroup(group)
				.WithName(() => Localization.ConcreteDescription_DiagramType_Diagram_Type)
				.WithTooltip(() => Localization.ConcreteDescription_DiagramType_The_type_of_stress_strain_diagram);
		}

		/// <summary>
		/// Key for the ECEN group. The field is static readonly, so it is set when the type is
		/// initialized, before any Setup call reads it.
		/// </summary>
		private static readonly string PropertiesGroupId = "material_concrete_ecen";
	}
}
