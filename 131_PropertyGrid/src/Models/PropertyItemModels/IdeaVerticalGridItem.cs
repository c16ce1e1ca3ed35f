/*
 * Expandable header item that keeps a selection among its child items and flattens them into
 * SubElements. SelectionChangedCommand moves IsSelected from the previous child to the new one,
 * LostFocusSelectionCommand clears it, and GetElementTree, rerun by RefreshRequest, rebuilds
 * SubElements from ItemSource.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using PrideZa.Mvvm.Command;

namespace PropertyGrid.Models.PropertyItemModels
{
    /// <summary>
    /// Extension of PropertyItem for displaying Element header. Header can be expanded to show other properites.
    /// </summary>
    public class IdeaVerticalGridItem : PropertyItem
    {
        public IdeaVerticalGridItem([Localizable(true)] string label, string toolTip = "", params PropertyItem[] propertyItems)
            : base(label, toolTip, propertyItems)
        {
            this.Label = label;

            this.SelectionChangedCommand = new DelegateCommand<PropertyItem>(item =>
            {
                // A null selection leaves the current item selected.
                if (item is null)
                {
                    return;
                }

                if (this.CurrentlySelected != null)
                {
                    this.CurrentlySelected.IsSelected = false;
                }

                this.CurrentlySelected = item;
                this.CurrentlySelected.IsSelected = true;
            });

            this.LostFocusSelectionCommand = new DelegateCommand(() =>
            {
                // Only the flag is cleared; CurrentlySelected keeps its reference, so the next
                // selection change resets that same item again.
                if (this.CurrentlySelected != null)
                {
                    this.CurrentlySelected.IsSelected = false;
                }
            });
        }

        /// <summary>
        /// The parameterless constructor leaves both commands null.
        /// </summary>
        public IdeaVerticalGridItem()
        {
        }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<PropertyItem> SubElements { get; set; }

        private PropertyItem CurrentlySelected { get; set; }

        public DelegateCommand LostFocusSelectionCommand { get; set; }

        public DelegateCommand<PropertyItem> SelectionChangedCommand { get; set; }

        /// <summary>
        /// Creates treeview of PropertyItem elements in IdeaTreeview.
        /// Can be used only inside <see cref="IdeaVerticalGridItem"/>.
        /// </summary>
        /// <param name="input">Collection of <see cref="PropertyItem"/> to enhance.</param>
        /// <returns>Enhanced collection.</returns>
        public override ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            this.SubElements = new ObservableCollection<PropertyItem>();

            // Each child receives the collection built so far and returns the next one, which is
            // copied into a new collection; ItemSource must not be null here.
            foreach (PropertyItem propertyItem in this.ItemSource)
            {
                this.SubElements = new ObservableCollection<PropertyItem>(propertyItem.GetElementTree(this.SubElements));
            }

            // The item adds itself to the caller's collection, not its own children; a null input
            // is returned as null.
            input?.Add(this);
            return input;
        }

        public override void RefreshRequest()
        {
            base.RefreshRequest();
            // The returned collection is discarded; the call is made for the SubElements it
            // rebuilds.
            this.GetElementTree(new ObservableCollection<PropertyItem>());
            this.OnPropertyChanged("CurrentlySelected");
        }

        internal override void InitializeFromParent()
        {
            base.InitializeFromParent();
            // ItemSource is reset to an empty collection after the base call, so a later
            // GetElementTree has a collection to iterate.
            this.ItemSource = new ObservableCollection<PropertyItem>();
        }
    }
}
