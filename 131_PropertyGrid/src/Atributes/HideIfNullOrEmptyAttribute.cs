using System;
using System.ComponentModel;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Property can be hidden when the target element is null or Empty.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class HideIfNullOrEmptyAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HideIfNullOrEmptyAttribute"/> class.
        /// </summary>
        /// <param name="targetElement">Element to evaluate.</param>
        /// <param name="inverted">Property should be hidden when the OTHER prop has value.</param>
        public HideIfNullOrEmptyAttribute([Localizable(false)] string targetElement, bool inverted = false)
        {
            // A member name is stored as text, so renaming the target is not caught when
            // compiling. When inverted is true, the field is hidden while the target has a value.
            this.TargetElement = targetElement;
            this.Inverted = inverted;
        }

        public bool Inverted { get; }

        public string TargetElement { get; }
    }
}
