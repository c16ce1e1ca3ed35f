/*
 * Describes CHN steel for the property grid with strength and factor fields, all under the
 * inherited propertiesSpecific expander. Ultimate and yield strength appear twice: as single
 * values keyed "fu" and "fy", and inside the MaterialStrength item keyed "MaterialStrength". Both
 * groups carry HideIfNullOrEmpty on MaterialStrength with opposite flags: true on the single
 * values and false on the item itself.
 */
using SyneLin.Common;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using Atr = PropertyGrid.Atributes;

namespace PropertyGrid.DescriptionTemplates.Country_Specific.CHN
{
	public class SteelDescription : MaterialBaseDescription
	{
		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.InDataModel("fu")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[HideIfNullOrEmpty(nameof(MaterialStrength), true)]
		public IdeaUnitTextBoxItem StrengthFU = new IdeaUnitTextBoxItem("f_u", Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.STRENGTH);


		[Atr.Validate(typeof(PredefinedPositiveValidator))]
		[Atr.InDataModel("fy")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[HideIfNullOrEmpty(nameof(MaterialStrength), true)]
		public IdeaUnitTextBoxItem StrengthFY = new IdeaUnitTextBoxItem("f_(y)", Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.STRENGTH);

		/// <summary>
		/// The design strength "f" has no HideIfNullOrEmpty attribute, so MaterialStrength does not
		/// govern it the way it governs fu and fy.
		/// </summary>
		[InDataModel("f")]
		[Validate(typeof(PredefinedPositiveValidator))]
		[Parent(nameof(propertiesSpecific))]
		public IdeaUnitTextBoxItem StrengthF = new IdeaUnitTextBoxItem("f", Localization.SteelDescription_StrengthF_Design_yield_strength, TypeUnit.STRENGTH);

		/// <summary>
		/// The factors keyed "PhiOMFu" and "PhiOMFy" use the gamma validator and the GAMA unit
		/// rather than the positive validator and the strength unit.
		/// </summary>
		[Atr.Validate(typeof(PredefinedGammaValidator))]
		[Atr.InDataModel("PhiOMFu")]
		[Atr.Parent(nameof(propertiesSpecific))]
		public IdeaUnitTextBoxItem GammaVOFu = new IdeaUnitTextBoxItem("Φ_(om - fu)", Localization.SteelDescription_GammaVOFu_GammaVOFu, TypeUnit.GAMA);

		[Atr.Validate(typeof(PredefinedGammaValidator))]
		[Atr.InDataModel("PhiOMFy")]
		[Atr.Parent(nameof(propertiesSpecific))]
		public IdeaUnitTextBoxItem GammaVOFy = new IdeaUnitTextBoxItem("Φ_(om - fy)", Localization.SteelDescription_GammaVOFy_GammaVOFy, TypeUnit.GAMA);

		[InDataModel("MaterialStrength")]
		[Atr.Parent(nameof(propertiesSpecific))]
		[HideIfNullOrEmpty(nameof(MaterialStrength), false)]
		public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem("F_(u), F_(y)", "", "Thickness", "Fu", "Fy");
	}
}
