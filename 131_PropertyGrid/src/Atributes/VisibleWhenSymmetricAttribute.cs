using System;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// If element is not visible, so is its symmetric pair.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class VisibleWhenSymmetricAttribute : Attribute
    {
        public VisibleWhenSymmetricAttribute(bool inverted = false)
        {
            // Only the inversion flag is stored; the pair is resolved elsewhere.
            this.Inverted = inverted;
        }

        public bool Inverted { get; }
    }
}
