/*
 * Describes second-order-effect inputs of a column in which both axes take a user-defined
 * ValueTypec0 factor. Each axis has a combo box bound to ValueTypeOfc0Y or ValueTypeOfc0Z with a
 * single user_defined item. That box is paired with an unvalidated text box bound to UserValuec0Y
 * or UserValuec0Z. Items reach their combo box through its field name given in ParentAttribute.
 */
using GALVENO.Services.Concrete.Ec2;
using PropertyGrid.Atributes;
using PropertyGrid.DescriptionTemplates.Base_Templates;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Type_Specific.Member_Data
{
    public class NominalStiffnessUserDefinedColumnDescription : ColumnDescription
    {
        #region definition y

        [ParentAttribute("SecondOrderEffectExpander")]
        [InDataModel("ValueTypeOfc0Y")]
        public IdeaComboBox ValueTypeOfc0YType = new IdeaComboBox(
            Localization.FactorCToYAxis,
            Localization.FactorCToYAxis);

        /// <summary>
        /// Only y item, showing the enum name with the enum member as its value.
        /// </summary>
        [ParentAttribute("ValueTypeOfc0YType")]
        public IdeaComboItem UserDefined = new IdeaComboItem(
            ValueTypec0.user_defined.ToString(),
            ValueTypec0.user_defined);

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

        [ParentAttribute("ValueTypeOfc0ZType")]
        public IdeaComboItem UserDefinedc0Z = new IdeaComboItem(
            ValueTypec0.user_defined.ToString(),
            ValueTypec0.user_defined);

        /// <summary>
        /// Bound to UserValuec0Z, the same property the right-side description uses for its z
        /// value.
        /// </summary>
        [ParentAttribute("SecondOrderEffectExpander")]
        [ValidateAttribute(typeof(PredefinedNoValidation))]
        [InDataModel("UserValuec0Z")]
        public IdeaTextBoxItem UserValuec0ZValue = new IdeaTextBoxItem("cz", "cz");
        #endregion
    }
}
