using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.DataAccess;

/// <summary>
/// Data type keyed by the runtime CLR type, so two instances of the same class compare equal.
/// </summary>
public sealed class TypedDataType : DataType
{
    public Type Type { get; }

    /// <summary>
    ///     Gets data type from object instance.
    /// </summary>
    /// <param name="obj">Instance</param>
    /// <returns>Type</returns>
    public static TypedDataType From(object obj)
    {
        Ensure.NotNull(obj, nameof(obj));
        // The runtime type is used, not the static type, so a derived instance yields its derived
        // type.
        return new TypedDataType(obj.GetType());
    }

    /// <summary>
    ///     Constructor
    /// </summary>
    /// <param name="type">Type</param>
    public TypedDataType(Type type)
    {
        Ensure.NotNull(type, nameof(type));
        Type = type;
    }

    /// <summary>
    ///     Returns whether other instance equals to current
    /// </summary>
    /// <param name="other">Other instance</param>
    /// <returns>True if equals</returns>
    public override bool Equals(DataType other)
    {
        if (other is not TypedDataType type)
        {
            return false;
        }

        if (ReferenceEquals(this, type))
        {
            return true;
        }

        // Exact type match only; a base and a derived type are different data types here.
        return Type == type.Type;
    }

    /// <summary>
    ///     Get's hash code.
    /// </summary>
    /// <returns>Hash code.</returns>
    public override int GetHashCode()
    {
        return Type.GetHashCode();
    }
}
