namespace GALVENO.UI.Common.Controls
{
    using System;
    using System.Diagnostics;
    using PrideZa.Mvvm.Vm;

    /// <summary>
    /// Data container for list item which contains value to bind to in model and separatly a display value.<br />
    /// This could be useful for example with mapping database Ids to displayed values.
    /// </summary>
    [DebuggerDisplay("{Value}: {DisplayValue}")]
    public class ListItemData : BindableBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemData"/> class.
        /// </summary>
        public ListItemData()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ListItemData"/> class.
        /// </summary>
        /// <param name="value">The value to be used as source in data binding.</param>
        /// <param name="displayValue">The value to be displayed.</param>
        public ListItemData(object value, object displayValue)
        {
            // These are plain auto-properties, so later assignments raise no change notification
            // even though the class derives from BindableBase.
            Value = value;
            DisplayValue = displayValue;
        }

        /// <summary>
        /// Gets or sets the value to display.
        /// </summary>
        /// <value>
        /// <para>The value.</para>
        /// </value>
        public object DisplayValue { get; set; }
        
        /// <summary>
        /// Value which appears in tooltip what is not the value or the Display value
        /// </summary>
        public object ToolTip { get; set; }

        /// <summary>
        /// Gets or sets the value.<br />
        /// Value to bind to the data model.
        /// </summary>
        /// <value>
        /// <para>The value.</para>
        /// </value>
        public object Value { get; set; }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality ignores DisplayValue and ToolTip. Two items with the same Value are equal
            // even if they display differently, so a newly built item matches a selected one by
            // Value alone.
            if (!(obj is ListItemData listItemData))
            {
                return false;
            }

            return Equals(Value, listItemData.Value);
        }
        
        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // The hash uses Value alone to stay consistent with Equals. Changing Value while the
            // item sits in a hashed collection leaves it stored under the old hash.
            return Value?.GetHashCode() ?? 0;
        }
    }
}
