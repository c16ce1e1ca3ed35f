using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;
using System.Collections.Immutable;
using System.Diagnostics;

namespace PrideZa.PropertyGrid.Common;

/// <summary>
/// The state of one property.
/// </summary>
[DebuggerTypeProxy(typeof(PropertyStateDebugView))]
public sealed class PropertyState
{
    /// <summary>
    /// Property value.
    /// </summary>
    public PropertyValue Value { get; }
    /// <summary>
    /// Property parameters.
    /// </summary>
    public PropertyParameters Parameters { get; }
    /// <summary>
    /// Property valiadation.
    /// </summary>
    public PropertyValidation Validation { get; }

    /// <summary>
    /// Creates a new PropertyState.
    /// </summary>
    /// <param name="value">Property value.</param>
    /// <param name="parameters">Property parameters.</param>
    /// <param name="propertyValidation">Property validation.</param>
    public PropertyState(PropertyValue value, PropertyParameters parameters, PropertyValidation propertyValidation)
    {
        // Value and parameters are required. Each With method builds a new state and leaves this
        // one unchanged.
        Ensure.NotNull(value, nameof(value));
        Ensure.NotNull(parameters, nameof(parameters));

        this.Value = value;
        this.Parameters = parameters;
        this.Validation = propertyValidation;
    }

    /// <summary>
    /// Returns a copy of the current state with new property value.
    /// </summary>
    /// <param name="value">New value</param>
    public PropertyState WithValue(PropertyValue value) 
        => new(value, this.Parameters, this.Validation);

    /// <summary>
    /// Returns a copy of the current state with new parameters.
    /// </summary>
    /// <param name="parameters">New parameters</param>
    public PropertyState WithParameters(PropertyParameters parameters) 
        => new(this.Value, parameters, this.Validation);

    /// <summary>
    /// Returns a copy of the current state with new validation.
    /// </summary>
    /// <param name="validation">New validation</param>
    public PropertyState WithValidation(PropertyValidation validation) 
        => new(this.Value, this.Parameters, validation);
}


/// <summary>
/// Debug view of the property state class
/// </summary>
internal class PropertyStateDebugView
{
    private readonly PropertyState _propertyState;

    public PropertyStateDebugView(PropertyState propertyState)
    {
        _propertyState = propertyState;
    }

    public PropertyValue Value => _propertyState.Value;
    public PropertyParameters Parameters => _propertyState.Parameters;
    public PropertyValidation Validation => _propertyState.Validation;

    /// <summary>
    /// Shows the flag stored in the validation state, without validating again.
    /// </summary>
    public bool IsValid => this.Validation.IsValid;
    /// <summary>
    /// Null when no display name is set.
    /// </summary>
    public string? DisplayName => this.Parameters.Get(PropertyParameter.DisplayName);
    /// <summary>
    /// A missing Visibility parameter counts as visible.
    /// </summary>
    public bool IsVisible => this.Parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible)!.IsVisible();
    /// <summary>
    /// A missing IsReadOnly parameter reads as false.
    /// </summary>
    public bool IsReadOnly => this.Parameters.Get(PropertyParameter.IsReadOnly);
}
