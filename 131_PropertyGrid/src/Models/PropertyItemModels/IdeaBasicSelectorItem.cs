/*
 * A selector row for the property grid. It exposes an assignable AddElement command, plus code
 * type, project, materials and material type as get-only properties that this class itself does
 * not assign.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using GALVENO.DataModel;
using PrideZa.Mvvm.Command;
using System.Windows;
using SyneLin;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaBasicSelectorItem : PropertyItem
    {
        public IdeaBasicSelectorItem() : base() { }

        public IdeaBasicSelectorItem(string label, params PropertyItem[] propertyItems) : base(label, "", propertyItems) { }

        public ICommand AddElement { get; set; }

        public CodeType CodeType { get; }

        public IIdeaProject IdeaProject { get; }

        /// <summary>
        /// Storage for the child list that the base constructors fill.
        /// </summary>
        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public IContainer<IMaterial> Materials { get; }

        public MaterialType MaterialType { get; }

        private bool CanExecute(object obj)
        {
            return true;
        }

        private void ShowElementsDialog(object obj)
        {
        }
    }
}
