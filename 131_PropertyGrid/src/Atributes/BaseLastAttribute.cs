using System;

namespace PropertyGrid.Atributes
{
    /// <summary>
    /// Attribute is used for marking a class for layout definition purposes.
    /// Layout definition is performed in order defined by InheritLast attribute.
    /// </summary>
#pragma warning disable SA1402 // File may only contain a single type
#pragma warning disable SA1649 // File name should match first type name
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class BaseLastAttribute : Attribute
    {
        /// <summary>
        /// Marker only: it has no state. Inherited is false, so every derived class must carry it
        /// again.
        /// </summary>
        public BaseLastAttribute()
        {
        }
    }
}
