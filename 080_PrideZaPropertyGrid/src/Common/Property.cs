using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Utils;
using System.Text;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Define a property in a specific type of workspace data.
/// </summary>
public sealed class Property : IEquatable<Property>
{
    /// <summary>
    /// The unqique ID within the group.
    /// </summary>
    public string Id { get; }
    /// <summary>
    /// Value type
    /// </summary>
    public Type ValueType { get; }
    /// <summary>
    /// Tag object that can be anything. It has no effect on communication with a library
    /// </summary>
    public object? Tag { get; }
    
    /// <summary>
    /// Create a new property of the given type for specific type of workspace data.
    /// </summary>
    /// <param name="id">Unique ID of the property within the binder type</param>
    /// <param name="valueType">Source type of the property</param>
    /// <param name="tag">Optional tag</param>
    public Property(string id, Type valueType, object? tag = null)
    {
        // Only id and valueType are required. The tag may be null.
        Ensure.NotEmpty(id, nameof(id));
        Ensure.NotNull(valueType, nameof(valueType));

        this.Id = id;
        this.ValueType = valueType;
        this.Tag = tag;
    }

    /// <inheritdoc/>
    public override string ToString()
    { 
        var sb = new StringBuilder();
        // Gives e.g. "Width, type System.Double".
        sb.Append(this.Id);
        sb.Append(", type ");
        sb.Append(this.ValueType);

        return sb.ToString();
    }

    public override bool Equals(object? obj)
    {
        return Equals(obj as Property);
    }

    public bool Equals(Property? other)
    {
        if (other is null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Tag takes no part in equality or hashing, so properties that differ only in tag are the
        // same dictionary key.
        return this.Id == other.Id && this.ValueType == other.ValueType;
    }

    public override int GetHashCode()
    {
        return HashCode.Combine(this.Id, this.ValueType);
    }

    /// <summary>
    /// Null equals only null.
    /// </summary>
    public static bool operator ==(Property? a, Property? b)
    {
        if (a is null)
        {
            return b is null;
        }

        return a.Equals(b);
    }

    public static bool operator !=(Property? a, Property? b)
    {
        return !(a == b);
    }
}
