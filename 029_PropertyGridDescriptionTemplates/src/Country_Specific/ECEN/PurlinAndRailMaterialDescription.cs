/*
 * Describes the grid items for an ECEN purlin and rail material. These are the ultimate and yield
 * strengths, a grade chosen from five integer values, three gamma factors and a material strength
 * item keyed on Thickness. Each item is tied to its data-model member by InDataModel. Every item
 * except the grade options sits under propertiesSpecific.
 */
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Interfaces;
using PropertyGrid.Models;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;
using PropertyGrid.Resources;
using PropertyGrid.Validators;
using SyneLin.Common;
using Localization = GalvaVia.Translation.Resources;


namespace PropertyGrid.DescriptionTemplates.Country_Specific.ECEN
{
    public class PurlinAndRailMaterialDescription : PurlinAndRailMaterialSimpleDescription
    {
        /// <summary>
        /// Run binds to fu and Ryn to fy; their short labels come from the Mat resources while
        /// their descriptions come from the Localization alias.
        /// </summary>
        [InDataModel("fu")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem Run = new IdeaUnitTextBoxItem(Mat.SteelDescription_strengthFU_MainProperty_StrengthFU, Localization.SteelDescription_StrengthFU_Ultimate_Strength, TypeUnit.Stress);


        [InDataModel("fy")]
        [Validate(typeof(PredefinedPositiveValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem Ryn = new IdeaUnitTextBoxItem(Mat.SteelDescription_strengthFY_MainProperty_StrengthFy, Localization.SteelDescription_StrengthFY_Yield_Strength, TypeUnit.Stress);



        [InDataModel("Grade")]
        [Parent("propertiesSpecific")]
        public IdeaComboBox Grade = new IdeaComboBox(Localization.SteelDescription_Grade_Yield_strength, Localization.SteelDescription_Grade_Yield_strength, 0);

        /// <summary>
        /// Each grade option's label is the text form of its value, so "350" carries the integer
        /// 350; label and value have to be kept in step when a grade is added.
        /// </summary>
        [Parent("Grade")]
        public IdeaComboItem S220 = new IdeaComboItem("220", 220);

        [Parent("Grade")]
        public IdeaComboItem S320 = new IdeaComboItem("320", 320);

        [Parent("Grade")]
        public IdeaComboItem S350 = new IdeaComboItem("350", 350);

        [Parent("Grade")]
        public IdeaComboItem S380 = new IdeaComboItem("380", 380);

        [Parent("Grade")]
        public IdeaComboItem S450 = new IdeaComboItem("450", 450);

        /// <summary>
        /// GammaM is the only gamma item here with a validator, PredefinedGammaMValidator.
        /// </summary>
        [InDataModel("GammaM")]
        [Validate(typeof(PredefinedGammaMValidator))]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaM = new IdeaUnitTextBoxItem(Localization.PurlinAndRailMaterialDescription_GammaM_GammaM, Localization.PurlinAndRailMaterialDescription_GammaM_GammaM, TypeUnit.Unitless);

        /// <summary>
        /// GammaMOv and GammaMOvFu are created with Visible = false, yet they still bind to
        /// GammaOVfy and GammaOVfu.
        /// </summary>
        [InDataModel("GammaOVfy")]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaMOv = new IdeaUnitTextBoxItem(Localization.PurlinAndRailMaterialDescription_GammaMOv_GammaMOv, Localization.PurlinAndRailMaterialDescription_GammaMOv_GammaMOv, TypeUnit.Unitless) { Visible = false };

        [InDataModel("GammaOVfu")]
        [Parent("propertiesSpecific")]
        public IdeaUnitTextBoxItem GammaMOvFu = new IdeaUnitTextBoxItem(Localization.PurlinAndRailMaterialDescription_GammaMOvFu_GammaMOvFu, Localization.PurlinAndRailMaterialDescription_GammaMOvFu_GammaMOvFu, TypeUnit.Unitless) { Visible = false };


        /// <summary>
        /// The item is marked HideIfNullOrEmpty on its own member with the flag false; the trailing
        /// names Thickness, Fu and Fy are passed as plain strings.
        /// </summary>
        [InDataModel("MaterialStrength")]
        [Parent("propertiesSpecific")]
        [HideIfNullOrEmpty("MaterialStrength", false)]
        public IdeaMaterialStrengthItem MaterialStrength = new IdeaMaterialStrengthItem("f_(u), f_(y)", "", "Thickness", "Fu", "Fy");


    }
}
