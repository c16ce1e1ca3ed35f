/*
 * An expandable group that lists its children's flattened trees in SubElements instead of the
 * caller's list. Through its two commands it keeps at most one child marked IsSelected.
 * RefreshRequest rebuilds SubElements and then raises a change for CurrentlySelected.
 */
using PrideZa.Mvvm.Command;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaExpanderItem : PropertyItem
    {
        #region Constructors

        public IdeaExpanderItem([Localizable(true)] string label, string toolTip = "", params PropertyItem[] propertyItems) : base(label, toolTip, propertyItems)
        {
            Label = label;
            this.SelectionChangedCommand = new DelegateCommand<PropertyItem>(item =>
            {
                // A null parameter leaves the selection unchanged.
                if (item == null)
                {
                    return;
                }

                // Clearing the old item first keeps only one child marked as selected.
                if (this.CurrentlySelected != null)
                {
                    this.CurrentlySelected.IsSelected = false;
                }

                this.CurrentlySelected = item;
                this.CurrentlySelected.IsSelected = true;
            }, null);

            this.LostFocusSelectionCommand = new DelegateCommand(() =>
            {
                // Only the IsSelected flag is cleared. CurrentlySelected keeps the item, so the
                // next selection still clears it before marking the new one.
                if (CurrentlySelected != null)
                {
                    CurrentlySelected.IsSelected = false;

                }
            });
        }

        public IdeaExpanderItem() { }
        #endregion Constructors

        #region Properties

        private PropertyItem CurrentlySelected { get; set; }

        public bool IsExpanded { get; set; } = true;

        /// <summary>
        /// The least width and height the expander takes in the grid (0: as its content needs).
        /// </summary>
        public double MinWidth { get; set; }

        public double MinHeight { get; set; }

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
                // Each child's tree is added to the running list, which is then copied into a
                // fresh collection.
                SubElements = new ObservableCollection<PropertyItem>(item.GetElementTree(SubElements));
            }

            input?.Add(this);

            return input;
        }

        public override void RefreshRequest()
        {
            base.RefreshRequest();
            // SubElements is rebuilt before the notification is raised; the temporary list passed
            // in is discarded.
            GetElementTree(new ObservableCollection<PropertyItem>());
            OnPropertyChanged(nameof(CurrentlySelected));
        }

        internal override void InitializeFromParent()
        {
            base.InitializeFromParent();

            // After the base setup, ItemSource is a new empty collection, which drops any earlier
            // children.
            ItemSource = new ObservableCollection<PropertyItem>();
        }

        #endregion Methods
    }
}
