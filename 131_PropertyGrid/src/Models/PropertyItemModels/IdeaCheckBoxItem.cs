/*
 * A checkbox row of the property grid that maps its checked state onto the bound model value and
 * drives the visibility of the items registered in VisibleWhen. Without CheckedValue the model
 * holds a bool. With one, the model holds CheckedValue when checked, and reading IsChecked
 * compares against it and updates the Visibility of every dependent item.
 */
using PropertyGrid.Atributes;
using PropertyGrid.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Dynamic;
using System.Reflection;
using System.Windows;


namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaCheckBoxItem : PropertyItem
    {

        public IdeaCheckBoxItem() : base()
        {
            // VisibleWhen is created up front, so the loop in IsChecked and registrations from
            // other items never meet a null map.
            VisibleWhen = new Dictionary<IItem, bool>();
        }

        public IdeaCheckBoxItem(string label, string toolTip, params PropertyItem[] propertyItems) : base(label, toolTip, propertyItems)
        {
            VisibleWhen = new Dictionary<IItem, bool>();
        }

        public IdeaCheckBoxItem(string label, params PropertyItem[] propertyItems) : this(label, "", propertyItems) { }

        public bool IsChecked
        {
            get
            {
                // Reading IsChecked has a side effect: each dependent item gets its Visibility set
                // and is asked to refresh. The stored flag is an invert switch, where false shows
                // the item while checked and true hides it.
                bool value;
                // Without CheckedValue the bound value must be a bool, or the cast throws.
                if (CheckedValue == null)
                    value = (bool)InternalValue;
                else
                    value = Equals(InternalValue, CheckedValue);

                    foreach (var item in VisibleWhen)
                    {
                        if (value) {
                            item.Key.Visibility = item.Value ? Visibility.Collapsed : Visibility.Visible;
                        } else {
                            item.Key.Visibility = item.Value ? Visibility.Visible : Visibility.Collapsed;
                        }
                        item.Key.RefreshRequest();
                    }

                return value;
            }
            set
            {
                // Checking with a CheckedValue writes that value, for example "Yes". Unchecking
                // always writes false, which reads back as unchecked because it differs from
                // "Yes".
                InternalValue = (value && CheckedValue != null) ? CheckedValue : (object)value;
                OnPropertyChanged(nameof(InternalValue));
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }
        public object CheckedValue { get; set; }

        internal override void IntializeBasedOnAttributes(FieldInfo info)
        {
            // The base pass runs first, so the attribute's CheckedValue is set only after paths,
            // visibility and validation are resolved.
            base.IntializeBasedOnAttributes(info);

            var checkedUncheckedValueAttribute = (CheckedUncheckedValuesAttribute)Attribute.GetCustomAttribute(info, typeof(CheckedUncheckedValuesAttribute));
            if (checkedUncheckedValueAttribute != null)
            {
                CheckedValue = checkedUncheckedValueAttribute.CheckedValue;
            }
        }
    }
}
