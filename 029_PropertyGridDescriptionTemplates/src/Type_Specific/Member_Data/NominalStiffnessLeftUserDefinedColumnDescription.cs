/*
 * Describes second-order-effect inputs of a column using the ValueTypec0 choices. The y axis
 * offers only user_defined and binds its value to UserValuec0Y. The z axis offers constant,
 * parabolic and triangular moment distributions and binds its value to Valuec0Z. The combo boxes
 * bind to ValueTypeOfc0Y and ValueTypeOfc0Z, while reusing the FactorCToYAxis and FactorCToZAxis
 * labels and the "cy" and "cz" texts of the c descriptions.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalStiffnessLeftUserDefinedColumnDescription : ColumnDescription
    {
        #region definition y

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Y")]
        public IdeaComboBox ValueTypeOfc0YType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Sole y item, so the y combo always resolves to user_defined.
        /// </summary>
        [ParentAttribute("ValueTypeOfc0YType")]
        public IdeaComboItem UserDefined = new IdeaComboItem(
            ValueTypec0.user_defined.ToString(),
            ValueTypec0.user_defined);

        /// <summary>
        /// Bound to UserValuec0Y and left unvalidated.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("UserValuec0Y")]
        public IdeaTextBoxItem UserValuec0YValue = new IdeaTextBoxItem("cy", "cy");

        #endregion

        #region definition z

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Z")]
        public IdeaComboBox ValueTypeOfc0ZType = new IdeaComboBox(
            Localization.FactorCToZAxis,
            Localization.FactorCToZAxis);

        /// <summary>
        /// First of three z items, each showing its ValueTypec0 member name with the member as its
        /// value.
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
        /// Bound to Valuec0Z, not UserValuec0Z, matching the distribution choices above it.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("Valuec0Z")]
        public IdeaTextBoxItem Valuec0ZValue = new IdeaTextBoxItem("cz", "cz");
        #endregion
    }
}
