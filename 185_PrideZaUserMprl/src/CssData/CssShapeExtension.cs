using System;

namespace PrideZa.UserMprl.CssData;

/// <summary>
/// Contains extensions methods for ICssShape
/// </summary>
public static class CssShapeExtension
{
	/// <summary>
	/// A shallow copy of this object, a new reference is created
	/// </summary>
	/// <param name="shape">this object</param>
    public static ICssShape Copy(this ICssShape shape)
    {
        // Works only on record types, whose clone method backs 'with'; any other shape type throws
        // ArgumentException.
        return (ICssShape)(shape.GetType().GetMethod("<Clone>$") ?? throw new ArgumentException($"The type {shape.GetType()} does not have a method named '<Clone>$'")).Invoke(shape, Array.Empty<object>())!;
    }
}
