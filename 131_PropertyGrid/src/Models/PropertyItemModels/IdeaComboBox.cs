/*
 * Drives a drop-down property whose options are IdeaComboItem children. The chosen option lives in
 * a WPF dependency property. Each change deselects the old option and selects the new one so their
 * visibility rules apply, and a read with no stored choice falls back to the option at the default
 * index. SelectedValue maps an outside value onto the matching option and writes that option's
 * SelectValue into InternalValue. GetElementTree lists the box followed by the chosen option's
 * nested properties.
 */
using PropertyGrid.Interfaces;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaComboBox : PropertyItem
    {
        #region Fields
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(IdeaComboItem), typeof(IdeaComboBox));
        /// <summary>
        /// ElementAtOrDefault turns a negative or too large index into null (for example 5 with
        /// three options), and then no option is chosen.
        /// </summary>
        private readonly int defaultIndex;
        #endregion Fields

        #region Constructors
        public IdeaComboBox()
        {
        }

        /// <summary>
        /// The item at defaultIndex is selected until another one is chosen.
        /// </summary>
        public IdeaComboBox(string label, string tooltip, int defaultIndex = 0, params IdeaComboItem[] propertyItems)
            : base(label, tooltip, propertyItems)
        {
            this.defaultIndex = defaultIndex;
        }
        #endregion Constructors

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public virtual IdeaComboItem SelectedItem
        {
            get
            {
                IdeaComboItem value = (IdeaComboItem)GetValue(SelectedItemProperty);
                // All options are deselected and then the default is selected, so the default's
                // visibility rules are written last. Every entry must be an IdeaComboItem for the
                // cast. A null default is stored as null, so the next read repeats this step.
                if (value == null)
                {
                    value = (IdeaComboItem)ItemSource.ElementAtOrDefault(defaultIndex);
                    SetValue(SelectedItemProperty, value);
                    foreach (PropertyItem item in ItemSource)
                        ((IdeaComboItem)item)?.Selected(false);
                    value?.Selected(true);
                }
                return value;
            }
            // Uses the stored item, not the getter, so assigning never triggers the default
            // fallback before the old option is deselected.
            set
            {
                ((IdeaComboItem)GetValue(SelectedItemProperty))?.Selected(false);
                SetValue(SelectedItemProperty, value);
                value?.Selected(true);
            }
        }

        /// <summary>
        /// Value inserted from outside, from Json Value etc.
        /// </summary>
        public virtual object SelectedValue
        {
            get
            {
                IdeaComboItem value = (IdeaComboItem)GetValue(SelectedItemProperty);
                if (value == null)
                {
                    value = (IdeaComboItem)ItemSource.ElementAtOrDefault(defaultIndex);
                    SetValue(SelectedItemProperty, value);
                    foreach (PropertyItem item in ItemSource)
                        ((IdeaComboItem)item)?.Selected(false);
                    value?.Selected(true);
                }
                return value.InternalValue;
            }
            set
            {
                if (ItemSource.Count == 0)
                {
                    return;
                }
                IdeaComboItem prevItem = SelectedItem;

                // object.Equals lets a null value match an option whose InternalValue is null.
                // With no match, the old option is deselected, null is stored and InternalValue is
                // kept, so the next SelectedItem read falls back to the default index.
                IdeaComboItem selected = (IdeaComboItem)ItemSource.Where(x => object.Equals(((IdeaComboItem)x).InternalValue, value)).FirstOrDefault();

                prevItem?.Selected(false);
                SetValue(SelectedItemProperty, selected);
                selected?.Selected(true);
                if (selected != null)
                {
                    InternalValue = selected.SelectValue;
                }
            }
        }
        #region Methods

        public override ObservableCollection<PropertyItem> GetElementTree(ObservableCollection<PropertyItem> input)
        {
            input?.Add(this);

            if (SelectedItem != null)
            {
                input = SelectedItem.GetElementTree(input);
            }

            return input;
        }

        /// <summary>
        /// Re-resolves the option from InternalValue, then notifies both properties so bindings
        /// re-read them.
        /// </summary>
        public void RefreshItemAndValue()
        {
            SelectedValue = InternalValue;
            OnPropertyChanged(nameof(SelectedValue));
            OnPropertyChanged(nameof(SelectedItem));
        }
        #endregion Methods
        internal override void IntializeBasedOnAttributes(FieldInfo info)
        {
            // The current items are copied before the base call and appended to whatever
            // ItemSource holds afterwards. SelectedValue then maps the resulting InternalValue to
            // an option.
            System.Collections.Generic.List<PropertyItem> originallySet = new System.Collections.Generic.List<PropertyItem>(ItemSource);

            base.IntializeBasedOnAttributes(info);
            originallySet.ForEach(x => ItemSource.Add(x));

            SelectedValue = InternalValue;
        }
    }
}
