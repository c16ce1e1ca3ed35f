using System;

namespace GALVENO.SceneDrw2D
{
    /// <summary>
    /// Marks a scene item class drawn as one primitive (line, text, circle ...): an output context
    /// draws it straight into the present block, without a group of its own.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class PrimitiveEntityAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks a scene item class that is a dimension (its lines, marks and text make one item).
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class DimensionEntityAttribute : Attribute
    {
    }
}
