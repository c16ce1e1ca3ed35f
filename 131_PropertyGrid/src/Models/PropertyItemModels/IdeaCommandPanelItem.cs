/*
 * A collapsible panel item that keeps its children out of the caller's flat list. GetElementTree
 * flattens them into SubElements and hands only the panel itself to the caller. RefreshRequest
 * rebuilds SubElements, and InitializeFromParent empties ItemSource.
 */
using PrideZa.Mvvm.Command;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Dynamic;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaCommandPanelItem : PropertyItem
    {
        #region Constructors

        public IdeaCommandPanelItem([Localizable(true)] string label, string toolTip="", params PropertyItem[] propertyItems) : base(label, toolTip, propertyItems)
        {
            Label = label;
        }

        public IdeaCommandPanelItem() { }
        #endregion Constructors

        #region Properties

        private PropertyItem CurrentlySelected { get; set; }

        public bool IsExpanded { get; set; } = true;

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<PropertyItem> SubElements { get; set; }
        #endregion Properties

        #region Methods

        public override ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            SubElements = new ObservableCollection<PropertyItem>();

            foreach (PropertyItem item in ItemSource)
            {
                // Each child's tree is appended to the running list, which is then copied into a
                // new collection that replaces SubElements.
                SubElements = new ObservableCollection<PropertyItem>(item.GetElementTree(SubElements));
            }

            input?.Add(this);

            return input;
        }

        public override void RefreshRequest()
        {
            base.RefreshRequest();
            // The list passed in is thrown away; only the rebuilt SubElements matters here.
            GetElementTree(new ObservableCollection<PropertyItem>());
        }

        internal override void InitializeFromParent()
        {
            base.InitializeFromParent();

            // Replaces ItemSource after the base initialization, so the panel starts with no
            // children.
            ItemSource = new ObservableCollection<PropertyItem>();
        }

        #endregion Methods
    }
}
