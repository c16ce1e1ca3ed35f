/*
 * Implements one node of the settings trees: a title, a content value, a parent, child items and a
 * PropertyInfo that ties the node to a settings property. Items made by the full or the
 * parameterless constructor listen to their own PropertyChanged. When PropertyInfo is set, each
 * notification resolves an IActionDispatcher from the Unity container, named after PropertyInfo's
 * declaring type, and dispatches an Update. HierarchicalItemAdded and HierarchicalItemRemoved
 * dispatch Add and Remove for another item the same way, and SetContent turns numbers into
 * rounded, formatted strings per unit.
 */
using PrideZa.Mvvm.Vm;
using GALVENO.Common.UnitConverters;
using GALVENO.Units;
using PrideZa.SettingsStore.BasicTypes;
using System;
using System.Collections.ObjectModel;
using System.Reflection;
using PrideZa.SettingsStore.Actions;
using PrideZa.SettingsUI.Services;
using PrideZa.SettingsUI.Services.Actions;
using Unity;

namespace PrideZa.SettingsUI.Views.HierarchicalItems
{
    public class HierarchicalItem : BindableBase, IHierarchicalItem
    {
        #region Fields and Properties
        private object content;
        public string[] TitleTooltip { get; set; }

        public string Title { get; set; }

        public string SuperTitle { get; set; }

        public double TitleConversionFactor { get; set; }

        public double SuperTitleConversionFactor { get; set; }

        public double UpperLimit { get; set; }

        public double LowerLimit { get; set; }

        public double MetaData { get; set; }

        /// <summary>
        /// This is the only property here written through SetProperty; the others are plain
        /// auto-properties.
        /// </summary>
        public object Content
        {
            get { return content; }
            set { SetProperty(ref content, value); }
        }

        public bool Enabled { get; set; } = true;
        #endregion

        #region Private fields
        /// <summary>
        /// These unit objects are fetched once, when the item is created; SetContent divides by
        /// their SelectedUnit.Convert(1).
        /// </summary>
        private IUnitsDataItem massUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Mass);
        private IUnitsDataItem thicknessUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.MaterialThicknesSmall);
        private IUnitsDataItem lengthUnit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Length);
        #endregion

        #region Constructors
        public HierarchicalItem(string title, object content, IHierarchicalItem parent, ObservableCollection<IHierarchicalItem> subItems, PropertyInfo propertyInfo)
        {
            Title = title;
            Content = content;
            Parent = parent;
            SubItems = subItems;
            PropertyInfo = propertyInfo;

            // Only this constructor and the parameterless one subscribe. Items built by the three
            // other constructors never dispatch updates from their own notifications.
            PropertyChanged += HierarchicalItem_PropertyChanged;
        }

        public HierarchicalItem(string title, ObservableCollection<IHierarchicalItem> subItems)
        {
            Title = title;
            SubItems = subItems;
        }

        public HierarchicalItem(string title, IHierarchicalItem parent)
        {
            Title = title;
            Parent = parent;
        }

        public HierarchicalItem(string title)
        {
            Title = title;
        }

        public HierarchicalItem()
        {
            PropertyChanged += HierarchicalItem_PropertyChanged;
        }
        #endregion

        #region Public methods
        public void SetTitle(string title, double conversionFactor)
        {
            Title = title;
            TitleConversionFactor = conversionFactor;
        }

        public void SetTitleTooltip(params string[] titleTooltip)
        {
            TitleTooltip = titleTooltip;
        }

        public bool ParentTitleEqualsTo(string value)
        {
            // Compares trimmed titles with string.Equals, which is ordinal and case-sensitive;
            // Parent and value must not be null.
            return this.Parent.Title.Trim().Equals(value.Trim());
        }

        public void SetSuperTitle(string superTitle, double superTitleConversionFactor)
        {
            SuperTitle = superTitle;
            SuperTitleConversionFactor = superTitleConversionFactor;
        }

        /// <summary>
        /// A unit case or a non-empty format requires value to be a boxed double, since the
        /// unboxing cast throws for any other type, such as a boxed int. Let c be
        /// SelectedUnit.Convert(1). For Mass, 1234.5 with c = 1000 gives 1.2345, rounded to 1.23.
        /// For Length and MaterialThicknesSmall, ConvertDouble multiplies by c again, so 2.5 with c
        /// = 1000 becomes 0.0025 and, if both lookups give the same c, 2.5 again before rounding to
        /// the unit's Decimals.
        /// </summary>
        public void SetContent(object value, UnitsEnum unitsEnum = UnitsEnum.Undefined, string format = "")
        {
            if (unitsEnum == UnitsEnum.Mass)
            {
                double valueWithoutUnit = ConvertDouble((double)value / massUnit.SelectedUnit.Convert(1), unitsEnum);
                Content = valueWithoutUnit.ToString(format);
                return;
            }

            if (unitsEnum == UnitsEnum.MaterialThicknesSmall)
            {
                double valueWithoutUnit = ConvertDouble((double)value / thicknessUnit.SelectedUnit.Convert(1), unitsEnum);
                Content = valueWithoutUnit.ToString(format);
                return;
            }

            if (unitsEnum == UnitsEnum.Length)
            {
                double valueWithoutUnit = ConvertDouble((double)value / lengthUnit.SelectedUnit.Convert(1), unitsEnum);
                Content = valueWithoutUnit.ToString(format);
                return;
            }

            // Any other unit, Undefined included, lands here; a non-empty format formats the
            // double directly, without rounding.
            if (format != "")
            {
                Content = ((double)value).ToString(format);
                return;
            }

            // With no unit handling and an empty format, the raw object is stored unchanged rather
            // than as a string.
            Content = value;

        }

        public void SetPropertyInfo(PropertyInfo propertyInfo)
        {
            PropertyInfo = propertyInfo;
        }

        public void SetParent(IHierarchicalItem parent)
        {
            Parent = parent;
        }
        #endregion

        #region IHierarchialItem implementation
        /// <inheritdoc />
        public IHierarchicalItem Parent { get; set; }
        /// <inheritdoc />
        public ObservableCollection<IHierarchicalItem> SubItems { get; set; }
        /// <inheritdoc />
        public PropertyInfo PropertyInfo { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Called when new hierarchical item is added.
        /// </summary>
        /// <param name="item">Added hierarchical item</param>
        public void HierarchicalItemAdded(IHierarchicalItem item)
        {
            // Uses the added item's PropertyInfo, not this item's, so that item must carry one.
            // The dispatcher is a named Unity registration looked up by that type name.
            string actionTarget = item.PropertyInfo.DeclaringType.Name;
            UnityManager.Container.Resolve<IActionDispatcher>(actionTarget).Dispatch(item, ActionType.Add);
        }

        /// <summary>
        /// Called when new hierarchical item is removed.
        /// </summary>
        /// <param name="item">Removed hierarchical item.</param>
        public void HierarchicalItemRemoved(IHierarchicalItem item)
        {
            // Same lookup as for Add, keyed by the removed item's declaring type.
            string actionTarget = item.PropertyInfo.DeclaringType.Name;
            UnityManager.Container.Resolve<IActionDispatcher>(actionTarget).Dispatch(item, ActionType.Remove);
        }

        /// <summary>
        /// Listen to hierarchical item changed event
        /// </summary>
        /// <param name="sender">Sender object for notification</param>
        /// <param name="e">Event state</param>
        private void HierarchicalItem_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Without a PropertyInfo the notification is ignored, so nodes built without one
            // dispatch nothing.
            if (PropertyInfo != null)
            {
                string actionTarget = PropertyInfo.DeclaringType.Name;
                // sender is this item, since the handler is attached only to the item's own event.
                UnityManager.Container.Resolve<IActionDispatcher>(actionTarget).Dispatch(sender, ActionType.Update);
            }
        }

        /// <summary>
        /// Trim number to set decimal places given by unit data.
        /// </summary>
        /// <param name="value">Number of given unit.</param>
        /// <param name="unitsEnum">Unit type.</param>
        /// <returns>Number rounded to positive decimal places.</returns>
        private static double ConvertDouble(double value, UnitsEnum unitsEnum)
        {
            int forceRoundPrecision = 3;
            IUnitsDataItem unit = null;
            if (unitsEnum == UnitsEnum.Mass)
            {
                // Mass skips the unit lookup and rounds to two places.
                return Math.Round(value, 2);
            }
            else if (unitsEnum == UnitsEnum.MaterialThicknesSmall)
            {
                unit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.MaterialThicknesSmall);
            }
            else if (unitsEnum == UnitsEnum.Length)
            {
                unit = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Length);
            }
            if (unit != null)
            {
                //if number cannot have full precision, it should compute to safe depth
                if (unit.Decimals>15)
                {
                    // Math.Round(double, int) accepts at most 15 digits, so a higher Decimals
                    // value falls back to forceRoundPrecision (3) instead of throwing.
                    return Math.Round(value * unit.SelectedUnit.Convert(1), forceRoundPrecision);
                }
                else
                {
                    return Math.Round(value * unit.SelectedUnit.Convert(1), unit.Decimals);
                }
            }
            else
            {
                // Any other unit rounds to two places without conversion.
                return Math.Round(value, 2);
            }
        }
        #endregion
    }
}
