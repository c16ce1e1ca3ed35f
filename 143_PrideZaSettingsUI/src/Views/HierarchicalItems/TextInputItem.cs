/*
 * Plain text input node that adds nothing to HierarchicalItem except its limit defaults.
 */
using PrideZa.SettingsStore.BasicTypes;
using System.Collections.ObjectModel;
using System.Reflection;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class TextInputItem : HierarchicalItem
    {
        public TextInputItem(string title, object content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
            : base(title, content, parent, subItems, propertyInfo)
        {
      
        }

        public TextInputItem()
            : base()
        {
            // Only the parameterless constructor sets NaN; the full constructor leaves both limits
            // at 0.
            UpperLimit = double.NaN;
            LowerLimit = double.NaN;
        }
    }
}
