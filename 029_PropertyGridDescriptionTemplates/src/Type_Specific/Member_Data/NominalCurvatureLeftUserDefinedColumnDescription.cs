/*
 * Column description variant in which the cy factor is set as user defined and typed in, while cz
 * keeps the constant and parabolic moment distribution choices. All four fields sit directly under
 * the inherited second-order expander as siblings, not nested in one another.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
	public class NominalCurvatureLeftUserDefinedColumnDescription : ColumnDescription
	{
		#region CyCz

		/// <summary>
		/// Binds to "ValueTypeOfcY", the same path as the other variant, but offers UserDefined as
		/// its only option.
		/// </summary>
		[InDataModel("ValueTypeOfcY")]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaComboBox ValueTypeOfcYType =
			new IdeaComboBox(Localization.FactorCToYAxis, Localization.FactorCToYAxis);

		[Parent(nameof(ValueTypeOfcYType))]
		public IdeaComboItem UserDefined =
			new IdeaComboItem(ValueTypec.UserDefined.ToString(), ValueTypec.UserDefined);

		/// <summary>
		/// Binds to "UserValuecY", not the "ValuecY" used by the other variant, so the typed cy
		/// goes to a different data model member.
		/// </summary>
		[InDataModel("UserValuecY")]
		[Validate(typeof(PredefinedNoValidation))]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaTextBoxItem UserValuecYValue = new IdeaTextBoxItem("cy", "cy");

		/// <summary>
		/// The cz selector and its "ValuecZ" text box match the not-user-defined variant field for
		/// field, including the c0Z item names.
		/// </summary>
		[InDataModel("ValueTypeOfcZ")]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaComboBox ValueTypeOfcZType =
			new IdeaComboBox(Localization.FactorCToZAxis, Localization.FactorCToZAxis);

		[Parent(nameof(ValueTypeOfcZType))]
		public IdeaComboItem ConstantDistributionMomentc0Z =
			new IdeaComboItem(ValueTypec.ConstantMomentDistribution.ToString(),
				ValueTypec.ConstantMomentDistribution);

		[Parent(nameof(ValueTypeOfcZType))]
		public IdeaComboItem ParabolicDistributionMomentc0Z =
			new IdeaComboItem(ValueTypec.ParabolicMomentDistribution.ToString(),
				ValueTypec.ParabolicMomentDistribution);

		[InDataModel("ValuecZ")]
		[Validate(typeof(PredefinedNoValidation))]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaTextBoxItem ValuecZValue = new IdeaTextBoxItem("cz", "cz");

		#endregion
	}
}
