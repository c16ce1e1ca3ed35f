using System;
using System.Collections.Generic;
using System.Collections;
using System.Collections.Immutable;
using System.Diagnostics;
using System.Linq;
using PrideZa.PropertyGrid.Utils;
using System.Windows;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// Well known parameters
/// </summary>
public static class PropertyParameter
{
    /// <summary>
    /// Property display name.
    /// </summary>
    public static readonly Parameter<string> DisplayName = new("display_name");
    /// <summary>
    /// Property label tooltip.
    /// </summary>
    public static readonly Parameter<string> LabelTooltip = new("label_tooltip");
    /// <summary>
    /// Property control tooltip.
    /// </summary>
    public static readonly Parameter<object> ControlTooltip = new("control_tooltip");
    /// <summary>
    /// If the property is read-only or not.
    /// </summary>
    public static readonly ParameterFoldable<bool> IsReadOnly = new("read_only", ParameterFold.EitherTrue);
    /// <summary>
    /// If the property shall be always read-only or not
    /// </summary>
    public static readonly ParameterFoldable<bool> NeverReadOnly = new("never_read_only", ParameterFold.EitherTrue);
    /// <summary>
    /// Property visibility.
    /// </summary>
    public static readonly ParameterFoldable<PGVisibility> Visibility = new("visible", PGVisibilityHelper.Fold);
    /// <summary>
    /// Automation identifier of the property.
    /// </summary>
    public static readonly Parameter<string> AutomationId = new("automation_id");
    /// <summary>
    /// If numeric steps are enabled for the property.
    /// </summary>
    public static readonly Parameter<bool> EnablePropertySteps = new("enable_property_steps");
    /// <summary>
    /// Text decoration of the property label.
    /// </summary>
    public static readonly Parameter<TextDecorationCollection> TextDecorationLabel = new("text_decoration_label");
}

/// <summary>
/// An immutable collection of property runtime parameters.
/// </summary>
[DebuggerTypeProxy(typeof(PropertyParametersDebugView))]
public class PropertyParameters : IEnumerable<KeyValuePair<IParameter, object>>
{
    /// <summary>
    /// Empty set of parameters.
    /// </summary>
    public static readonly PropertyParameters Empty = new();

    /// <summary>
    /// Keys compare by parameter name and type, so equal parameter instances address the same
    /// entry.
    /// </summary>
    private readonly ImmutableDictionary<IParameter, object> _parameters;

    /// <summary>
    /// Create a new empty set of parameters.
    /// </summary>
    public PropertyParameters()
    {
        _parameters = ImmutableDictionary<IParameter, object>.Empty;
    }
    
    /// <summary>
    /// Create an new set of propety parameters from the given collection of parameters and their values.
    /// </summary>
    /// <param name="items">Collection of parameters and their values</param>
    public PropertyParameters(IEnumerable<KeyValuePair<IParameter, object>> items)
    {
        Ensure.NotNull(items, nameof(items));
        // Values are neither type-checked nor folded here. A parameter repeated with a different
        // value makes CreateRange throw ArgumentException.
        _parameters = ImmutableDictionary.CreateRange(items);
    }

    /// <summary>
    /// Create an new set of property parameters from the given collection of parameters and their values.
    /// </summary>
    public PropertyParameters(IEnumerable<(IParameter Parameter, object Value)> items) : this(items.Select(x => new KeyValuePair<IParameter, object>(x.Parameter, x.Value)))
    {
    }
    
    /// <summary>
    /// Wraps an already built dictionary as is. The modifying methods use it to return new sets.
    /// </summary>
    private PropertyParameters(ImmutableDictionary<IParameter, object> parameters)
    {
        _parameters = parameters;
    }

    /// <summary>
    /// Create a new set of property parameters that adds or folds the given parameter and its value to the current set.
    /// </summary>
    public PropertyParameters AddOrFold(IParameter parameter, object value)
    {
        Ensure.NotNull(parameter, nameof(parameter));
        Ensure.NotNull(value, nameof(value));

        // Derived types pass, e.g. Parameter<object> accepts any value. The check runs before
        // folding, so the new value handed to Fold is always of the parameter's type.
        if (!parameter.Type.IsInstanceOfType(value))
        {
            throw new ArgumentException($"The type of the value must be {parameter.Type.Name}.", nameof(value));
        }
        
        // An existing entry is folded with the new value, e.g. IsReadOnly holding true and then
        // adding false keeps true. A plain Parameter<T> just takes the new value.
        if (_parameters.TryGetValue(parameter, out object? pre))
        {
            value = parameter.Fold(pre, value);
        }
        // Returns a new set and leaves this one unchanged.
        return new PropertyParameters(_parameters.SetItem(parameter, value));
    }

    /// <summary>
    /// Create a new set of property parameters that adds or folds the given parameter and its value to the current set.
    /// </summary>
    public PropertyParameters AddOrFold<T>(Parameter<T> parameter, T value)
    {
        // The ! only silences nullability, so a null value still reaches the null check of the
        // untyped overload.
        return this.AddOrFold((IParameter) parameter, value!); 
    }

    /// <summary>
    /// Create a new set of property parameters that have the given parameter and its value set in the current set.
    /// </summary>
    public PropertyParameters Set(IParameter parameter, object value)
    {
        // Unlike AddOrFold, an existing value is replaced without folding.
        Ensure.NotNull(parameter, nameof(parameter));
        Ensure.NotNull(value, nameof(value));
        if (!parameter.Type.IsInstanceOfType(value))
        {
            throw new ArgumentException($"The type of the value must be {parameter.Type.Name}.", nameof(value));
        }
        return new PropertyParameters(_parameters.SetItem(parameter, value));
    }
    
    /// <summary>
    /// Create a new set of property parameters that have the given parameter and its values set in the current set.
    /// </summary>
    public PropertyParameters Set<T>(Parameter<T> parameter, T value)
    {
        return this.Set((IParameter) parameter, value!); 
    }

    /// <summary>
    /// Create a new set of parameters with the given values removed from the current set of parameters.
    /// </summary>
    public PropertyParameters Remove(IParameter parameter)
    {
        // Removing an absent parameter gives a set with the same entries, not an error.
        Ensure.NotNull(parameter, nameof(parameter));
        return new PropertyParameters(_parameters.Remove(parameter));
    }

    /// <summary>
    /// Try to get the value of the given parameter.
    /// </summary>
    /// <returns>True if the parameter is present in the list</returns>
    public bool TryGet(IParameter parameter, out object? value)
    {
        Ensure.NotNull(parameter, nameof(parameter));
        if (_parameters.TryGetValue(parameter, out object? temp))
        {
            value = temp;
            return true;
        }

        value = null;
        return false;
    }

    /// <summary>
    /// Strongly typed version of <see cref="TryGet(IParameter,out object?)"/>
    /// </summary>
    /// <returns>True if the parameter is present in the list</returns>
    public bool TryGet<T>(Parameter<T> parameter, out T? value)
    {
        Ensure.NotNull(parameter, nameof(parameter));
        // A stored value of another type counts as missing, and false is returned.
        if (this.TryGet((IParameter) parameter, out var obj) && obj is T typed)
        {
            value = typed;
            return true;
        }

        value = default;
        return false;
    }

    /// <summary>
    /// Untyped version of <see cref="TryGet(IParameter,out object?)"/> that does not require out parameter.
    /// </summary>
    public object? Get(IParameter parameter, object? defaultValue = default)
    {
        // defaultValue is returned only when the parameter is absent. A present value is returned
        // as stored.
        Ensure.NotNull(parameter, nameof(parameter));
        if (_parameters.TryGetValue(parameter, out var value))
        {
            return value;
        }
        else
        {
            return defaultValue;
        }
        
    }

    /// <summary>
    /// Strongly typed version of <see cref="Get(IParameter,object?)"/>
    /// </summary>
    public T? Get<T>(Parameter<T> parameter, T? defaultValue = default)
    {
        Ensure.NotNull(parameter, nameof(parameter));
        // defaultValue is also returned when the stored value is not a T, e.g. Get(IsReadOnly) on
        // an empty set gives false.
        if (this.Get((IParameter) parameter, defaultValue) is T t)
        {
            return t;
        }
        else
        {
            return defaultValue;
        }
    }

    /// <summary>
    /// Check if a parameter with the given name is present
    /// </summary>
    public bool Contains(IParameter parameter)
    {
        Ensure.NotNull(parameter, nameof(parameter));
        return _parameters.ContainsKey(parameter);
    }

    /// <inheritdoc/>
    public IEnumerator<KeyValuePair<IParameter, object>> GetEnumerator()
    {
        // Order follows the immutable dictionary, not the order in which parameters were added.
        return _parameters.GetEnumerator();
    }

    /// <inheritdoc/>
    IEnumerator IEnumerable.GetEnumerator()
    {
        return _parameters.GetEnumerator();
    }

    /// <summary>
    /// Carry the builder data to create a new property parameters
    /// </summary>
    public class Builder
    {
        /// <summary>
        /// Repeated parameters are kept as added, and Create does not fold them.
        /// </summary>
        private readonly List<KeyValuePair<IParameter, object>> _objects = new();

        /// <summary>
        /// Add a new parameter with the given value to the builder
        /// </summary>
        public Builder Add(IParameter parameter, object value)
        {
            Ensure.NotNull(parameter, nameof(parameter));
            Ensure.NotNull(value, nameof(value));

            _objects.Add(new KeyValuePair<IParameter, object>(parameter, value));
            return this;
        }

        /// <summary>
        /// Create new property parameters from this builder
        /// </summary>
        public PropertyParameters Create()
        {
            // Goes through CreateRange, so a parameter added twice with different values throws
            // here.
            return new PropertyParameters(_objects);
        }
    }
}

/// <summary>
/// A debug view of property parameters
/// </summary>
internal class PropertyParametersDebugView
{
    private readonly PropertyParameters _parameters;

    public PropertyParametersDebugView(PropertyParameters parameters)
    {
        _parameters = parameters;
    }

    [DebuggerBrowsable(DebuggerBrowsableState.RootHidden)]
    public KeyValuePair<string, object?>[] Keys
    {
        // Builds a fresh array on each read, keyed by parameter name.
        get { return _parameters.Select(x => new KeyValuePair<string, object?>(x.Key.Name, x.Value)).ToArray(); }
    }
}
