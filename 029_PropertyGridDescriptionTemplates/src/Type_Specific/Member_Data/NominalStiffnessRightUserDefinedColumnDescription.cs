/*
 * Describes second-order-effect inputs of a column with ValueTypec0 choices, mirroring the
 * left-side description with the axes swapped. The y axis offers constant, parabolic and
 * triangular moment distributions and binds its value to Valuec0Y. The z axis offers only
 * user_defined and binds its value to UserValuec0Z. Combo boxes bind to ValueTypeOfc0Y and
 * ValueTypeOfc0Z, and each item names its parent by the combo box's field name.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalStiffnessRightUserDefinedColumnDescription : ColumnDescription
    {
        #region definition y

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Y")]
        public IdeaComboBox ValueTypeOfc0YType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Each y item shows its ValueTypec0 member name and carries the member as its value.
        /// </summary>
        [ParentAttribute("ValueTypeOfc0YType")]
        public IdeaComboItem ConstantDistributionMoment = new IdeaComboItem(
            ValueTypec0.constant_distribution_moment.ToString(),
            ValueTypec0.constant_distribution_moment);

        [ParentAttribute("ValueTypeOfc0YType")]
        public IdeaComboItem ParabolicDistributionMoment = new IdeaComboItem(
            ValueTypec0.parabolic_distribution_moment.ToString(),
            ValueTypec0.parabolic_distribution_moment);

        [ParentAttribute("ValueTypeOfc0YType")]
        public IdeaComboItem TriangularDistributionMoment = new IdeaComboItem(
            ValueTypec0.triangular_distribution_moment.ToString(),
            ValueTypec0.triangular_distribution_moment);

        /// <summary>
        /// Bound to Valuec0Y, as in the not-user-defined description, and left unvalidated.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("Valuec0Y")]
        public IdeaTextBoxItem Valuec0YValue = new IdeaTextBoxItem("cy", "cy");

        #endregion

        #region definition z

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Z")]
        public IdeaComboBox ValueTypeOfc0ZType = new IdeaComboBox(
            Localization.FactorCToZAxis,
            Localization.FactorCToZAxis);

        /// <summary>
        /// Sole z item, so the z combo always resolves to user_defined.
        /// </summary>
        [ParentAttribute("ValueTypeOfc0ZType")]
        public IdeaComboItem UserDefinedc0Z = new IdeaComboItem(
            ValueTypec0.user_defined.ToString(),
            ValueTypec0.user_defined);

        /// <summary>
        /// Bound to UserValuec0Z rather than Valuec0Z, matching the user_defined choice.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("UserValuec0Z")]
        public IdeaTextBoxItem UserValuec0ZValue = new IdeaTextBoxItem("cz", "cz");
        #endregion
    }
}
