/*
 * Column description variant in which both cy and cz are picked from constant or parabolic moment
 * distribution. Each factor has a text box, bound to "ValuecY" or "ValuecZ". Every field is
 * parented to SecondOrderEffectExpander, inherited from ColumnDescription, so the combo boxes and
 * text boxes are siblings there.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
	public class NominalCurvatureNotUserDefinedColumnDescription : ColumnDescription
	{
		#region CyCz

		/// <summary>
		/// Same "ValueTypeOfcY" path as the user-defined variant, but with two distribution options
		/// instead of UserDefined.
		/// </summary>
		[InDataModel("ValueTypeOfcY")]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaComboBox ValueTypeOfcYType =
			new IdeaComboBox(Localization.FactorCToYAxis, Localization.FactorCToYAxis);

		[Parent(nameof(ValueTypeOfcYType))]
		public IdeaComboItem ConstantDistributionMoment =
			new IdeaComboItem(ValueTypec.ConstantMomentDistribution.ToString(), ValueTypec.ConstantMomentDistribution);

		[Parent(nameof(ValueTypeOfcYType))]
		public IdeaComboItem ParabolicDistributionMoment =
			new IdeaComboItem(ValueTypec.ParabolicMomentDistribution.ToString(),
				ValueTypec.ParabolicMomentDistribution);

		/// <summary>
		/// Text box for the cy value, with PredefinedNoValidation attached, like cz below.
		/// </summary>
		[InDataModel("ValuecY")]
		[Validate(typeof(PredefinedNoValidation))]

		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaTextBoxItem ValuecYValue = new IdeaTextBoxItem("cy", "cy");

		[InDataModel("ValueTypeOfcZ")]
		[Parent(nameof(SecondOrderEffectExpander))]
		public IdeaComboBox ValueTypeOfcZType =
			new IdeaComboBox(Localization.FactorCToZAxis, Localization.FactorCToZAxis);

		/// <summary>
		/// These items need names distinct from the cy items above, because fields in one class
		/// must have unique names. The c0Z suffix is what separates them.
		/// </summary>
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
