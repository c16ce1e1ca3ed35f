/*
 * Lays out the HKG steel grid items: ultimate and yield strengths labelled U_s and Y_s, two
 * unitless gamma factors bound to GammaOVfu and GammaOVfy, and a material strength item. The
 * strength text boxes and the MaterialStrength item carry HideIfNullOrEmpty on the same member
 * with opposite flags, true versus false.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Localization = PropertyGrid.DescriptionTemplates.Localization;
using SyneLin.Common;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.HKG
{
	/// <summary>
	/// The base class resolves to the HKG MaterialBaseDescription in this namespace.
	/// </summary>
	public class SteelDescription : MaterialBaseDescription
	{
		[InDataModel("fu")]
		[Parent("propertiesSpecific")]
		[Validate(typeof(PredefinedPositiveValidator))]
		[HideIfNullOrEmpty("MaterialStrength", true)]
		public IdeaUnitTextBoxItem Run = new IdeaUnitTextBoxItem("U_s", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);

		[InDataModel("fy")]
		[Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedPositiveValidator))]
		[HideIfNullOrEmpty("MaterialStrength", true)]
		public IdeaUnitTextBoxItem Ryn = new IdeaUnitTextBoxItem("Y_s", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);

		/// <summary>
		/// Both gamma factors are unitless and checked by PredefinedGammaValidator.
		/// </summary>
		[InDataModel("GammaOVfu")]
		[Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedGammaValidator))]
		public IdeaUnitTextBoxItem GammaVOFu = new IdeaUnitTextBoxItem("γ_(ov,us)", Localization.SteelDescription_GammaVOFu_GammaVOFu, TypeUnit.Unitless);

		[InDataModel("GammaOVfy")]
		[Parent("propertiesSpecific")]
        [Validate(typeof(PredefinedGammaValidator))]
		public IdeaUnitTextBoxItem GammaVOFy = new IdeaUnitTextBoxItem("γ_(ov,ys)", Localization.SteelDescription_GammaVOFy_GammaVOFy, TypeUnit.Unitless);

        /// <summary>
        /// The trailing names Us and Ys match the U/Y labels, where the IND template uses Fu and
        /// Fy.
        /// </summary>
        [InDataModel("MaterialStrength")]
        [Parent("propertiesSpecific")]
		[HideIfNullOrEmpty("MaterialStrength", false)]
        public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem("U_(s), Y_(s)", "", "Thickness", "Us", "Ys");

	}
}
