/*
 * One option of an IdeaComboBox: it carries the value the box matches and writes back, supplies
 * nested properties listed only while it is chosen, and switches other items' visibility when
 * selected or deselected.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaComboItem : PropertyItem
    {
        #region Constructors

        public IdeaComboItem(string label, object selectValue, params PropertyItem[] propertyItems) : base(label, "", propertyItems)
        {
            SelectValue = selectValue;
            // Both values start equal, so the box's match on InternalValue finds this option by
            // selectValue.
            InternalValue = selectValue;
        }
        public IdeaComboItem() { }
        #endregion Constructors

        #region Properties

        public override bool CanAdd => false;

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public object SelectValue { get; }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Adds only the children's trees, threading input through each one, and never this option
        /// itself.
        /// </summary>
        public override ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            foreach (PropertyItem item in ItemSource)
            {
                input = item.GetElementTree(input);
            }

            return input;
        }

        public void Selected(bool selected)
        {
            if (VisibleWhen == null)
            {
                return;
            }

            // Each flag means hidden while this option is selected: an entry (X, true) collapses X
            // on selection and shows it again on deselection, and false does the opposite.
            foreach (KeyValuePair<Interfaces.IItem, bool> item in VisibleWhen)
            {
                if (selected == true)
                {
                    item.Key.Visibility = item.Value ? Visibility.Collapsed : Visibility.Visible;
                }
                else
                {
                    item.Key.Visibility = item.Value ? Visibility.Visible : Visibility.Collapsed;
                }
                item.Key.RefreshRequest();
            }
        }

        /// <summary>
        /// The parent must be an IdeaComboBox, since the as-cast gives null for any other parent.
        /// Afterwards the box re-resolves its selection from its InternalValue.
        /// </summary>
        internal override void InitializeFromParent()
        {
            base.InitializeFromParent();
            (ParentElement as IdeaComboBox).RefreshItemAndValue();
        }

        #endregion Methods
    }
}
