using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Base property parameter
/// </summary>
public interface IParameter : IEquatable<IParameter>
{
    /// <summary>
    /// Name of the parameter
    /// </summary>
    public string Name { get; }
    /// <summary>
    /// Type of the parameter value
    /// </summary>
    public Type Type { get; }
    /// <summary>
    /// Fold a previous and a new value of the parameter
    /// </summary>
    public object Fold(object? a, object b);
}

/// <summary>
/// Define a property parameter of a given type
/// </summary>
/// <typeparam name="T"></typeparam>
public class Parameter<T> : IParameter, IEquatable<IParameter> 
{
    /// <inheritdoc/>
    public string Name { get; }
    /// <inheritdoc/>
    public Type Type { get; }

    /// <summary>
    /// Create a new parameter with specified name and type
    /// </summary>
    /// <param name="name">Name of the parameter</param>
    public Parameter(string name)
    {
        // An empty name is rejected.
        Ensure.NotEmpty(name, nameof(name));
        Name = name;
        Type = typeof(T);
    }

    /// <summary>
    /// Because this is a basic parameter which could not be folded, <paramref name="b"/> is
    /// always returned.
    /// </summary>
    public virtual object Fold(object? a, object b)
    {
        return b;
    }

    /// <inheritdoc/>
    public override bool Equals(object? obj)
    {
        return this.Equals(obj as IParameter);
    }

    /// <inheritdoc/>
    public virtual bool Equals(IParameter? other)
    {
        if (other == null)
        {
            return false;
        }
        if (ReferenceEquals(this, other))
        {
            return true;
        }
        
        // Equality is by name and value type only, so two separately created
        // Parameter<string>("x") are the same dictionary key. The subclass takes no part in the
        // comparison.
        return this.Name == other.Name && this.Type == other.Type;
    }

    /// <inheritdoc/>
    public override int GetHashCode()
    {
        // Must combine the same fields that Equals compares, so equal parameters hash alike.
        return HashCode.Combine(Name, Type);
    }

    /// <summary>
    /// Null equals only null. Otherwise the virtual Equals decides.
    /// </summary>
    public static bool operator ==(Parameter<T>? left, IParameter? right)
    {
        if (ReferenceEquals(left, null))
        {
            return ReferenceEquals(right, null);
        }

        return left.Equals(right);
    }
    
    public static bool operator !=(Parameter<T>? left, IParameter? right)
    {
        return !(left == right);
    }
    
}

/// <summary>
/// Define a property parameter that can be folded.
/// </summary>
/// <typeparam name="T">Type</typeparam>
public class ParameterFoldable<T> : Parameter<T>
{
    private readonly Func<T,T, T> _fold;

    /// <summary>
    /// Create a new parameter with specified name and type and a fold function
    /// </summary>
    /// <param name="name">Name of the parameter</param>
    /// <param name="fold">Function with signature fold(previous, new)</param>
    public ParameterFoldable(string name, Func<T, T, T> fold):base(name + "_fold")
    {
        // The base name gets "_fold" appended, so ParameterFoldable<bool>("read_only", f) is keyed
        // "read_only_fold" and never equals a plain Parameter<bool>("read_only").
        Ensure.NotNull(fold, nameof(fold));
        _fold = fold;
    }

    /// <summary>
    /// Fold a and b using a fold function
    /// </summary>
    /// <param name="a">Previous parameter value</param>
    /// <param name="b">New parameter value</param>
    /// <returns>Folded value</returns>
    public override object Fold(object? a, object b)
    {
        // Folds only when both values are T. Otherwise, e.g. with a null previous value, the new
        // value wins as in the base class.
        if (a is T pre)
        {
            if (b is T later)
            {
                return _fold(pre, later)!;
            }
        }

        return base.Fold(a, b);
    }
}

/// <summary>
/// Predefined fold functions
/// </summary>
public static class ParameterFold
{
    /// <summary>
    /// Returns true if either a or b is true
    /// </summary>
    public static Func<bool, bool, bool> EitherTrue => (a, b) => a || b;
    /// <summary>
    /// Returns true if both a and b are true
    /// </summary>
    public static Func<bool, bool, bool> BothTrue => (a, b) => a && b;
}

/// <summary>
/// Define a property parameter that holds a list of values and will be merged when folded.
/// </summary>
/// <typeparam name="T"></typeparam>
public sealed class ParameterList<T> : Parameter<List<T>>
{
    /// <summary>
    /// Create a new parameter with specified name and type.
    /// </summary>
    /// <param name="name">Name of the parameter</param>
    public ParameterList(string name) : base(name + "_list")
    {
    }

    /// <summary>
    /// Merge the previous and new lists into a new list.
    /// </summary>
    /// <param name="a">Previous parameter value</param>
    /// <param name="b">New parameter value</param>
    /// <returns>Merged list</returns>
    public override object Fold(object? a, object b)
    {
        if (a is List<T> pre && b is List<T> later)
        {
            var merged = new List<T>(pre);
            merged.AddRange(later);
            return merged;
        }

        return base.Fold(a, b);
    }
}
