/*
 * Describes second-order-effect inputs of a column in which both axes take a user-defined c
 * factor. Each axis pairs a combo box bound to ValueTypeOfcY or ValueTypeOfcZ, holding a single
 * user_defined item, with an unvalidated text box bound to UserValuecY or UserValuecZ. The combo
 * items find their parent by the combo box's field name.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalCurvatureUserDefinedColumnDescription : ColumnDescription
    {
        #region definition

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfcY")]
        public IdeaComboBox ValueTypeOfcYType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Sole item of the y combo, showing the enum name from ToString with the enum member as
        /// its value.
        /// </summary>
        [ParentAttribute("ValueTypeOfcYType")]
        public IdeaComboItem UserDefined = new IdeaComboItem(
            ValueTypec.user_defined.ToString(),
            ValueTypec.user_defined);

        /// <summary>
        /// Bound to UserValuecY rather than ValuecY, the property that distribution choices use in
        /// the sibling descriptions.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("UserValuecY")]
        public IdeaTextBoxItem UserValuecYValue = new IdeaTextBoxItem("cy", "cy");

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfcZ")]
        public IdeaComboBox ValueTypeOfcZType = new IdeaComboBox(
            Localization.FactorCToZAxis,
            Localization.FactorCToZAxis);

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
