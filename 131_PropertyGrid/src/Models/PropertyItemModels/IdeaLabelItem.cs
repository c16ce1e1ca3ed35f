/*
 * A label item that groups children. GetElementTree flattens them into SubElements and passes on
 * only the label itself, while the two commands keep one child flagged IsSelected. Its
 * RefreshRequest rebuilds SubElements and raises no change notification of its own.
 */
using PrideZa.Mvvm.Command;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaLabelItem : PropertyItem
    {
        #region Constructors

        public IdeaLabelItem([Localizable(true)] string label, string toolTip = "", params PropertyItem[] propertyItems) : base(label, toolTip, propertyItems)
        {
            Label = label;
            this.SelectionChangedCommand = new DelegateCommand<PropertyItem>(item =>
            {
                // Null parameters are ignored, and the current choice stays.
                if (item == null)
                {
                    return;
                }

                // The earlier item is cleared before the new one is flagged, so this command never
                // leaves two children marked at once.
                if (this.CurrentlySelected != null)
                {
                    this.CurrentlySelected.IsSelected = false;
                }

                this.CurrentlySelected = item;
                this.CurrentlySelected.IsSelected = true;
            }, null);

            this.LostFocusSelectionCommand = new DelegateCommand(() =>
            {
                if (CurrentlySelected != null)
                {
                    // CurrentlySelected stays set, so a later selection change still clears this
                    // item first.
                    CurrentlySelected.IsSelected = false;

                }
            });
        }

        public IdeaLabelItem() { }
        #endregion Constructors

        #region Properties

        private PropertyItem CurrentlySelected { get; set; }

        public bool IsExpanded { get; set; } = true;

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<PropertyItem> SubElements { get; set; }
        #endregion Properties

        public DelegateCommand LostFocusSelectionCommand { get; set; }

        public DelegateCommand<PropertyItem> SelectionChangedCommand { get; set; }
        #region Methods

        public override ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            SubElements = new ObservableCollection<PropertyItem>();

            foreach (PropertyItem item in ItemSource)
            {
                // Rebuilds SubElements by appending each child's tree and copying the result into
                // a new collection.
                SubElements = new ObservableCollection<PropertyItem>(item.GetElementTree(SubElements));
            }

            input?.Add(this);

            return input;
        }

        public override void RefreshRequest()
        {
            base.RefreshRequest();
            // Only the SubElements side effect matters here; the list passed in is dropped.
            GetElementTree(new ObservableCollection<PropertyItem>());
        }

        internal override void InitializeFromParent()
        {
            base.InitializeFromParent();

            // ItemSource is reset to empty once the base initialization has run.
            ItemSource = new ObservableCollection<PropertyItem>();
        }

        #endregion Methods
    }
}
