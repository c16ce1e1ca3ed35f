/*
 * Describes second-order-effect inputs of a column in which neither axis offers a user-defined
 * choice. Both the y and z combo boxes, bound to ValueTypeOfc0Y and ValueTypeOfc0Z, hold the same
 * three ValueTypec0 items: constant, parabolic and triangular moment distribution. The axis values
 * go to Valuec0Y and Valuec0Z. Each combo item names its parent by the combo box's field name, and
 * the z items carry a c0Z suffix to keep them distinct from the y items.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalStiffnessNotUserDefinedColumnDescription : ColumnDescription
    {
        #region definition y

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Y")]
        public IdeaComboBox ValueTypeOfc0YType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Item text is the ValueTypec0 member name from ToString, and the item value is the member
        /// itself.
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
        /// Bound to Valuec0Y with no validation, next to its y combo box.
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
        /// Same three members as the y combo, repeated here so the z box gets its own item fields.
        /// </summary>
        [ParentAttribute("ValueTypeOfc0ZType")]
        public IdeaComboItem ConstantDistributionMomentc0Z = new IdeaComboItem(
             ValueTypec0.constant_distribution_moment.ToString(),
             ValueTypec0.constant_distribution_moment);

        [ParentAttribute("ValueTypeOfc0ZType")]
        public IdeaComboItem ParabolicDistributionMomentc0Z = new IdeaComboItem(
             ValueTypec0.parabolic_distribution_moment.ToString(),
             ValueTypec0.parabolic_distribution_moment);

        [ParentAttribute("ValueTypeOfc0ZType")]
        public IdeaComboItem TriangularDistributionMomentc0Z = new IdeaComboItem(
             ValueTypec0.triangular_distribution_moment.ToString(),
             ValueTypec0.triangular_distribution_moment);

        /// <summary>
        /// Bound to Valuec0Z with no validation.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("Valuec0Z")]
        public IdeaTextBoxItem Valuec0ZValue = new IdeaTextBoxItem("cz", "cz");
        #endregion
    }
}
