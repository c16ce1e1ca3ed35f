/*
 * Describes the second-order-effect inputs of a column that offers two different choice sets per
 * axis. For the y axis, the c factor is chosen between a constant and a parabolic moment
 * distribution, and its value is bound to ValuecY. For the z axis, user_defined is the only
 * choice, and its value is bound to UserValuecZ. Each combo item names its combo box as parent by
 * that box's field name, so the parent string and the field name must be renamed together.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalCurvatureRightUserDefinedColumnDescription : ColumnDescription
    {
        #region definition

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfcY")]
        public IdeaComboBox ValueTypeOfcYType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Each item shows the enum member's name from ToString and carries the member itself as
        /// its value.
        /// </summary>
        [ParentAttribute("ValueTypeOfcYType")]
        public IdeaComboItem ConstantDistributionMoment = new IdeaComboItem(
            ValueTypec.constant_distribution_moment.ToString(),
            ValueTypec.constant_distribution_moment);

        [ParentAttribute("ValueTypeOfcYType")]
        public IdeaComboItem ParabolicDistributionMoment = new IdeaComboItem(
            ValueTypec.parabolic_distribution_moment.ToString(),
            ValueTypec.parabolic_distribution_moment);

        /// <summary>
        /// Bound to ValuecY, whereas the z text box below binds to UserValuecZ. No validation runs
        /// on the entered text.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("ValuecY")]
        public IdeaTextBoxItem ValuecYValue = new IdeaTextBoxItem("cy", "cy");

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfcZ")]
        public IdeaComboBox ValueTypeOfcZType = new IdeaComboBox(
            Localization.FactorCToZAxis,
            Localization.FactorCToZAxis);

        /// <summary>
        /// The only item under the z combo, so z always resolves to user_defined.
        /// </summary>
        [ParentAttribute("ValueTypeOfcZType")]
        public IdeaComboItem UserDefinedcZ = new IdeaComboItem(
            ValueTypec.user_defined.ToString(),
            ValueTypec.user_defined);

        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("UserValuecZ")]
        public IdeaTextBoxItem UserValuecZValue = new IdeaTextBoxItem("cz", "cz");

        #endregion
    }
}
