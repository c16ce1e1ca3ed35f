/*
 * Base grid description for beam and column member data, built on BaseDescription. It adds a
 * member type text box and an exposure classes expander. The expander holds five combo boxes, and
 * each binds to a dotted path under "ExposureClasses". Every combo box offers an X0 item labelled
 * with the localized NotAllowed text, followed by its own family of ExposureClassEc2 values. Items
 * are tied to their combo box only by the Parent attribute naming it.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.Setup.Concrete.Ec2;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
	/// <summary>
	/// Main class for member data description
	/// </summary>
	public class MemberDataDescription : BaseDescription
	{
		/// <summary>
		/// Member type is bound to "MemberType" and has PredefinedNoValidation attached through
		/// Validate. Both its binding path and its parent "generalExpander" are string literals
		/// rather than nameof, so a misspelling or rename on either side is not caught at compile
		/// time.
		/// </summary>
		[InDataModel("MemberType")]
		[Validate(typeof(PredefinedNoValidation))]
		[Parent("generalExpander")]
		public IdeaTextBoxItem MemberType =
			new IdeaTextBoxItem(Localization.MemberDataDescription_MemberType, Localization.MemberDataDescription_MemberType);

		#region Exposure Classes Properties

		/// <summary>
		/// Groups the five exposure class combo boxes. Each combo box binds to a dotted path such
		/// as "ExposureClasses.Carbonation", one segment deeper than the plain "MemberType" path.
		/// </summary>
		public IdeaExpanderItem ExposureClassesPropertiesExpander =
			new IdeaExpanderItem(Localization.ExposureClasses, Localization.ExposureClasses);

		/// <summary>
		/// Exposure Class: Carbonation
		/// </summary>
		[InDataModel("ExposureClasses.Carbonation")]
		[Parent(nameof(ExposureClassesPropertiesExpander))]
		public IdeaComboBox CarbonationType =
			new IdeaComboBox(Localization.Carbonation, Localization.Carbonation);

		/// <summary>
		/// X0 is the first option in every exposure combo box. Its label is the localized
		/// NotAllowed text instead of the enum name, and each combo box gets its own X0 field,
		/// since every field here carries a single Parent attribute.
		/// </summary>
		[Parent(nameof(CarbonationType))]
		public IdeaComboItem CarbonationX0 =
			new IdeaComboItem(Localization.NotAllowed, ExposureClassEc2.X0);

		/// <summary>
		/// Carbonation classes XC1 to XC4. Like every non-X0 item here, each passes the enum
		/// member's ToString text as the first argument and the value as the second.
		/// </summary>
		[Parent(nameof(CarbonationType))]
		public IdeaComboItem XC1 = new IdeaComboItem(ExposureClassEc2.XC1.ToString(), ExposureClassEc2.XC1);

		[Parent(nameof(CarbonationType))]
		public IdeaComboItem XC2 = new IdeaComboItem(ExposureClassEc2.XC2.ToString(), ExposureClassEc2.XC2);

		[Parent(nameof(CarbonationType))]
		public IdeaComboItem XC3 = new IdeaComboItem(ExposureClassEc2.XC3.ToString(), ExposureClassEc2.XC3);

		[Parent(nameof(CarbonationType))]
		public IdeaComboItem XC4 = new IdeaComboItem(ExposureClassEc2.XC4.ToString(), ExposureClassEc2.XC4);

		/// <summary>
		/// Exposure Class: Chlorides
		/// </summary>
		[InDataModel("ExposureClasses.Chlorides")]
		[Parent(nameof(ExposureClassesPropertiesExpander))]
		public IdeaComboBox ChloridesType =
			new IdeaComboBox(Localization.Chlorides, Localization.Chlorides);
		
		/// <summary>
		/// Holds the same ExposureClassEc2.X0 value as CarbonationX0, but is a separate field
		/// attached to ChloridesType.
		/// </summary>
		[Parent(nameof(ChloridesType))]
		public IdeaComboItem ChloridesX0 =
			new IdeaComboItem(Localization.NotAllowed, ExposureClassEc2.X0);

		/// <summary>
		/// Chloride classes XD1 to XD3: three options after X0, one fewer than carbonation.
		/// </summary>
		[Parent(nameof(ChloridesType))]
		public IdeaComboItem XD1 = new IdeaComboItem(ExposureClassEc2.XD1.ToString(), ExposureClassEc2.XD1);

		[Parent(nameof(ChloridesType))]
		public IdeaComboItem XD2 = new IdeaComboItem(ExposureClassEc2.XD2.ToString(), ExposureClassEc2.XD2);

		[Parent(nameof(ChloridesType))]
		public IdeaComboItem XD3 = new IdeaComboItem(ExposureClassEc2.XD3.ToString(), ExposureClassEc2.XD3);

		/// <summary>
		/// Exposure Class: Chlorides from Sea
		/// </summary>
		[InDataModel("ExposureClasses.ChloridesFromSea")]
		[Parent(nameof(ExposureClassesPropertiesExpander))]
		public IdeaComboBox ChloridesFromSeaType =
			new IdeaComboBox(Localization.ChloridesFromSea, Localization.ChloridesFromSea);

		/// <summary>
		/// Separate X0 field for the sea chloride combo box.
		/// </summary>
		[Parent(nameof(ChloridesFromSeaType))]
		public IdeaComboItem ChloridesFromSeaX0 =
			new IdeaComboItem(Localization.NotAllowed, ExposureClassEc2.X0);

		/// <summary>
		/// Sea chloride classes XS1 to XS3.
		/// </summary>
		[Parent(nameof(ChloridesFromSeaType))]
		public IdeaComboItem XS1 = new IdeaComboItem(ExposureClassEc2.XS1.ToString(), ExposureClassEc2.XS1);

		[Parent(nameof(ChloridesFromSeaType))]
		public IdeaComboItem XS2 = new IdeaComboItem(ExposureClassEc2.XS2.ToString(), ExposureClassEc2.XS2);

		[Parent(nameof(ChloridesFromSeaType))]
		public IdeaComboItem XS3 = new IdeaComboItem(ExposureClassEc2.XS3.ToString(), ExposureClassEc2.XS3);

		/// <summary>
		/// Exposure Class: Freeze attack
		/// </summary>
		[InDataModel("ExposureClasses.FreezeAttack")]
		[Parent(nameof(ExposureClassesPropertiesExpander))]
		public IdeaComboBox FreezeAttackType =
			new IdeaComboBox(Localization.FreezeThawAttack, Localization.FreezeThawAttack);

		/// <summary>
		/// Separate X0 field for the freeze-thaw combo box.
		/// </summary>
		[Parent(nameof(FreezeAttackType))]
		public IdeaComboItem FreezeAttackX0 =
			new IdeaComboItem(Localization.NotAllowed, ExposureClassEc2.X0);

		/// <summary>
		/// Freeze-thaw classes XF1 to XF4: four options, like carbonation.
		/// </summary>
		[Parent(nameof(FreezeAttackType))]
		public IdeaComboItem XF1 = new IdeaComboItem(ExposureClassEc2.XF1.ToString(), ExposureClassEc2.XF1);

		[Parent(nameof(FreezeAttackType))]
		public IdeaComboItem XF2 = new IdeaComboItem(ExposureClassEc2.XF2.ToString(), ExposureClassEc2.XF2);

		[Parent(nameof(FreezeAttackType))]
		public IdeaComboItem XF3 = new IdeaComboItem(ExposureClassEc2.XF3.ToString(), ExposureClassEc2.XF3);

		[Parent(nameof(FreezeAttackType))]
		public IdeaComboItem XF4 = new IdeaComboItem(ExposureClassEc2.XF4.ToString(), ExposureClassEc2.XF4);

		/// <summary>
		/// Exposure Class: Chemical attack
		/// </summary>
		[InDataModel("ExposureClasses.ChemicalAttack")]
		[Parent(nameof(ExposureClassesPropertiesExpander))]
		public IdeaComboBox ChemicalAttackType =
			new IdeaComboBox(Localization.ChemicalAttack, Localization.ChemicalAttack);

		/// <summary>
		/// Separate X0 field for the chemical attack combo box, the last group in the expander.
		/// </summary>
		[Parent(nameof(ChemicalAttackType))]
		public IdeaComboItem ChemicalAttackX0 =
			new IdeaComboItem(Localization.NotAllowed, ExposureClassEc2.X0);

		/// <summary>
		/// Chemical attack classes XA1 to XA3.
		/// </summary>
		[Parent(nameof(ChemicalAttackType))]
		public IdeaComboItem XA1 = new IdeaComboItem(ExposureClassEc2.XA1.ToString(), ExposureClassEc2.XA1);

		[Parent(nameof(ChemicalAttackType))]
		public IdeaComboItem XA2 = new IdeaComboItem(ExposureClassEc2.XA2.ToString(), ExposureClassEc2.XA2);

		[Parent(nameof(ChemicalAttackType))]
		public IdeaComboItem XA3 = new IdeaComboItem(ExposureClassEc2.XA3.ToString(), ExposureClassEc2.XA3);

		#endregion
	}
}
