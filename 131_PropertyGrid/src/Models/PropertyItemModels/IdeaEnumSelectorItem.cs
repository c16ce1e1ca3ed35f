/*
 * An IdeaComboBox that adds only constructor overloads. The shorter overload passes an empty
 * tooltip, and all selection and value handling comes from IdeaComboBox.
 */
namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaEnumSelectorItem : IdeaComboBox
    {
        public IdeaEnumSelectorItem(string label, string tooltip, int defaultIndex = 0, params IdeaComboItem[] propertyItems) : base(label, tooltip, defaultIndex, propertyItems)
        {
        }

        public IdeaEnumSelectorItem(string label, int defaultIndex = 0, params IdeaComboItem[] propertyItems) : this(label, "", defaultIndex, propertyItems)
        {
        }
    }
}
