/*
 * Text box grid item for a value with a unit: the value converter is either created from a
 * TypeUnit through UnitData or given directly, and the label is turned into formatted runs with
 * IdeaTextBoxItem.GetRuns. Only the TypeUnit constructor appends the unit text to the label.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using SyneLin.Common;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class IdeaUnitTextBoxItem : PropertyItem
    {
        public IdeaUnitTextBoxItem(
            string label,
            [Localizable(true)] string toolTip,
            TypeUnit typeUnit,
            object unitConverterParameter = null,
            params PropertyItem[] propertyItems)
            : base(label, toolTip, propertyItems)
        {
            this.XAMLValueConverter = this.GetCorrectConverter(typeUnit);
            this.XAMLUnitConverterParameter = unitConverterParameter;

            // The unit text is the converter's output for 0.0 with the "signOnly" parameter; it
            // must be added before Runs is built below.
            this.Label = this.Label + " [" + ConvertToUpperUnits(this.XAMLValueConverter.Convert(0.0, typeof(string), "signOnly", null).ToString()) + "]";

            this.Runs = IdeaTextBoxItem.GetRuns(this.Label);
        }

        public IdeaUnitTextBoxItem(string label, [Localizable(true)] string toolTip, IValueConverter converter, object unitConverterParameter = null, params PropertyItem[] propertyItems)
            : base(label, toolTip, propertyItems)
        {
            this.XAMLValueConverter = converter;
            this.XAMLUnitConverterParameter = unitConverterParameter;

            this.Runs = IdeaTextBoxItem.GetRuns(this.Label);
        }

        public IdeaUnitTextBoxItem(string label, TypeUnit typeUnit, object unitConverterParameter = null, params PropertyItem[] propertyItems)
            : this(label, string.Empty, typeUnit, unitConverterParameter, propertyItems)
        {
        }

        /// <summary>
        /// A value shown as it is stored, without a unit (no converter, no unit in the label).
        /// </summary>
        public IdeaUnitTextBoxItem(string label, [Localizable(true)] string toolTip = "", params PropertyItem[] propertyItems)
            : base(label, toolTip, propertyItems)
        {
            this.Runs = IdeaTextBoxItem.GetRuns(this.Label);
        }

        public IdeaUnitTextBoxItem()
        {
        }

        public override ObservableCollection<PropertyItem> ItemSource { get; set; }

        public ObservableCollection<Inline> Runs { get; set; }

        public static string ConvertToUpperUnits(string input)
        {
            // A one-character unit is returned unchanged, so a lone digit never becomes
            // superscript.
            if (input.Length == 1)
            {
                return input;
            }

            // Each digit and minus sign is wrapped as "^(x)"; since every replacement covers a
            // single character, a leading marker is always "^(", one character and ")".
            foreach (var item in new[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "-" })
            {
                input = input.Replace(item, "^(" + item + ")");
            }

            if (input[0] == '^')
            {
                // A leading marker is removed so the first character stays normal size: "-1"
                // becomes "^(-)^(1)" in the loop and then "-^(1)" here.
                input = input.Substring(2);
                input = input[0] + input.Substring(2);
            }

            return input;
        }

        private IValueConverter GetCorrectConverter(TypeUnit unit)
        {
            // A new converter instance is created on each call from the type UnitData returns.
            return (IValueConverter)Activator.CreateInstance(UnitData.GetTypeConverter(unit));
        }
    }
}
