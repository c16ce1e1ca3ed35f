using System;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// This attribute overrides Parenting from InGeneratedModas.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class VisibleByPropertyAttribute : Attribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VisibleByPropertyAttribute"/> class.
        /// </summary>
        /// <param name="propertyInModel">Location of property in model.</param>
        /// <param name="invert">Swaps logic for visibility setting.</param>
        public VisibleByPropertyAttribute(string propertyInModel, bool invert = false)
        {
            // Model path kept as text. When invert is true, the field is shown only when the
            // property is false.
            this.PropertyInModel = propertyInModel;
            this.Invert = invert;
        }

        public bool Invert { get; }

        public string PropertyInModel { get; }
    }
}
