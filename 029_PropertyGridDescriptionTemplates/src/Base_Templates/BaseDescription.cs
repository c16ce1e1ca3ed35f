/*
 * Declares the general expander and a name text box that the derived description templates
 * inherit, with the name field tied to that expander by field name and to the data-model key
 * "Name".
 */
using PropertyGrid.Atributes;
using PropertyGrid.Models.PropertyItemModels;
using PropertyGrid.PredefinedValidators;

namespace PropertyGrid.DescriptionTemplates.Base_Templates
{
    public abstract class BaseDescription
    {
        /// <summary>
        /// The localized general text is passed as both constructor arguments, while the other
        /// expanders here pass an empty second string.
        /// </summary>
        public IdeaExpanderItem generalExpander = new IdeaExpanderItem(Localization.BaseDescription_General, Localization.BaseDescription_General);

        /// <summary>
        /// Name of the element
        /// </summary>
        [Validate(typeof(PredefinedNoValidation))]
        [Parent(nameof(generalExpander))]
        [InDataModel("Name")]
        public IdeaTextBoxItem name = new IdeaTextBoxItem(Localization.BaseDescription_offset_Name, Localization.BaseDescription_offset_Name);
    }
}
