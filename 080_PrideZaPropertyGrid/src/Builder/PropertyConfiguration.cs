using PrideZa.Spreadsheets.Abstractions;
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder;

/// <summary>
/// Property configuration.
/// </summary>
/// <typeparam name="TType">Type of the object which the configuration is for.</typeparam>
public class PropertyConfiguration<TType> : IPropertyDescriptorConfigurator, IPropertyConfigurator,
  IPropertyDataAccessConfigurator<TType>
{
  private readonly Property _property;

  private IGroupConfiguration _groupConfig;
  private int? _position;
  private string _controlId;
  private object _tag;
  private Group _group;
  private readonly Dictionary<IParameter, Func<object>> _parameters = new();

  private Func<string> _nameSource;
  private Func<string> _tooltipSource;
  private bool _isReadOnly;

  private Func<TType, object> _getter;
  private Func<TType, object, SetResult> _setter;

  private Func<object, object> _valueConvertorToGet = input => input;
  private Func<object, object> _valueConvertorToSet = input => input;

  private Type? _convertedType;

  private readonly int _secondaryPosition;

  public PropertyConfiguration(Property property)
  {
    Ensure.NotNull(property, nameof(property));

    _property = property;
    _convertedType = property.ValueType;
    // Fallback order key: properties without a position keep the order in which they were created.
    _secondaryPosition = AutoIncrement.Get();
  }

  public Property GetProperty()
  {
    return _property;
  }

  public PropertyDescriptor GetDescriptor()
  {
    // A property is read-only when marked so or when no setter was ever given.
    bool isReadOnly = _isReadOnly || _setter == null;
    string name = GetNameValue();

    PropertyParameters.Builder builder = new PropertyParameters.Builder()
        .Add(PropertyParameter.DisplayName, name)
        .Add(PropertyParameter.LabelTooltip, GetTooltipValue())
        .Add(PropertyParameter.IsReadOnly, isReadOnly)
      ;
    // Parameter sources are invoked now, so each descriptor holds the values at build time.
    foreach (var (key, value) in _parameters)
    {
      builder.Add(key, value());
    }

    SortingKey sortingKey = new(_position, _secondaryPosition);

    Group group = null;
    // Group and group configuration are mutually exclusive; setting both fails only when the
    // descriptor is built.
    if (_group != null && _groupConfig != null)
    {
      throw new InvalidOperationException("Either only group or group configurator may be set, not both.");
    }

    if (_group != null)
    {
      group = _group;
    }
    else if (_groupConfig != null)
    {
      group = _groupConfig.GetGroup();
    }

    // The converted type, not the raw value type, is reported when a value converter was set.
    return new PropertyDescriptor(builder.Create(), sortingKey, name, _controlId, group, _convertedType);
  }

  public Func<TType, object> GetGetter()
  {
    if (_getter == null)
    {
      // A missing getter fails only when data access asks for it, not at registration.
      throw new NotImplementedException($"Data access for property '{_property}' is not set.");
    }

    return _getter;
  }

  public Func<TType, object, SetResult> GetSetter()
  {
    // May be null, meaning the property is read-only.
    return _setter;
  }

  public Func<object, object> GetValueConverterToGet()
  {
    return _valueConvertorToGet;
  }

  public Func<object, object> GetValueConverterToSet()
  {
    return _valueConvertorToSet;
  }

  #region With...

  /// <summary>
  /// Sets the group for a property.
  /// </summary>
  /// <param name="group">The group to be associated with the property.</param>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public PropertyConfiguration<TType> WithGroup(IGroupConfiguration group)
  {
    _groupConfig = group;
    return this;
  }

  /// <summary>
  /// Sets the group for a property.
  /// </summary>
  /// <param name="group">The group to be associated with the property.</param>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public PropertyConfiguration<TType> WithGroup(Group group)
  {
    _group = group;
    return this;
  }

  /// <summary>
  /// Set position.
  /// </summary>
  /// <param name="position">Position of the property.</param>
  /// <returns>Configuration instance.</returns>
  public PropertyConfiguration<TType> WithPosition(int position)
  {
    _position = position;
    return this;
  }

  public PropertyConfiguration<TType> WithControlId(string controlId)
  {
    _controlId = controlId;
    return this;
  }

  /// <summary>
  /// Set name.
  /// </summary>
  /// <param name="nameSource">Source of the property displayname.</param>
  /// <returns>Configuration instance.</returns>
  public PropertyConfiguration<TType> WithName(Func<string> nameSource)
  {
    _nameSource = nameSource;
    return this;
  }

  public PropertyConfiguration<TType> WithTag(object tag)
  {
    _tag = tag;
    return this;
  }

  /// <summary>
  /// Set tooltip.
  /// </summary>
  /// <param name="tooltipSource">Source of the property grid tooltip.</param>
  /// <returns>Configuration instance.</returns>
  public PropertyConfiguration<TType> WithTooltip(Func<string> tooltipSource)
  {
    _tooltipSource = tooltipSource;
    return this;
  }

  /// <summary>
  /// Configures property as read-only.
  /// </summary>
  /// <returns>Configuration instance.</returns>
  public PropertyConfiguration<TType> AsReadOnly()
  {
    _isReadOnly = true;
    return this;
  }

  /// <summary>
  /// Configures property to be editable even though is or will be read-only.
  /// </summary>
  /// <remarks>Since v. 20.1.</remarks>
  public PropertyConfiguration<TType> AsNeverReadOnly()
  {
    // Stored as a parameter for the panel to read; it does not change the read-only flag computed
    // here.
    _parameters[PropertyParameter.NeverReadOnly] = () => true;
    return this;
  }

  /// <summary>
  /// Sets the automation id for the property to be used in UI tests.
  /// </summary>
  /// <param name="automationId">ID of the element (name, property, field).</param>
  /// <returns>Configuration instance.</returns>
  /// <remarks>Should be set on each property.</remarks>
  public PropertyConfiguration<TType> WithAutomationId(string automationId)
  {
    _parameters[PropertyParameter.AutomationId] = () => automationId;
    return this;
  }

  /// <summary>
  /// Sets custom grid parameter.
  /// </summary>
  /// <param name="name">The parameter.</param>
  /// <param name="valueSource">The value of the parameter.</param>
  /// <returns>Configuration instance.</returns>
  public PropertyConfiguration<TType> WithParameter(IParameter name, Func<object> valueSource)
  {
    _parameters[name] = valueSource;
    return this;
  }

  /// <summary>
  /// Sets the getter for retrieving the value of the property.
  /// </summary>
  /// <param name="getter">The getter function.</param>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public PropertyConfiguration<TType> WithGetter(Func<TType, object> getter)
  {
    _getter = getter;
    return this;
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="setter">The setter function.</param>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public PropertyConfiguration<TType> WithSetter(Func<TType, object, SetResult> setter)
  {
    _setter = setter;
    return this;
  }

  /// <summary>
  /// Sets the value converter functions to be used when getting and setting the property value.
  /// The valueConvertorToGet will be applied when the value is retrieved. Look at the method <see cref="WithGetter"/>.
  /// The valueConvertorToSet will be applied before value is set.Look at the method <see cref="WithSetter"/>.
  /// </summary>
  /// <param name="valueConvertorToGet">Function to convert value when getting.</param>
  /// <param name="valueConvertorToSet">Function to convert value when setting.</param>
  /// <typeparam name="TConverted">The converted type.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public PropertyConfiguration<TType> WithValueConverter<TConverted>(Func<object, object> valueConvertorToGet, Func<object, object> valueConvertorToSet)
  {
    // Both converters are replaced together, so omitting one resets it to whatever is passed, not
    // to identity.
    _valueConvertorToGet = valueConvertorToGet;
    _valueConvertorToSet = valueConvertorToSet;
    // The panel then edits values of TConverted, so the converters must map to and from that type.
    _convertedType = typeof(TConverted);
    return this;
  }

  #endregion

  #region Private methods

  private string GetNameValue()
  {
    return _nameSource?.Invoke() ?? string.Empty;
  }

  private string GetTooltipValue()
  {
    return _tooltipSource?.Invoke() ?? string.Empty;
  }

  #endregion
}
