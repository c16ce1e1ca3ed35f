using System;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Builder;

/// <summary>
/// Extension methods for the configuration. 
/// </summary>
public static class PropertyConfigurationExtension
{
  /// <summary>
  /// Set static name.
  /// </summary>
  /// <param name="configuration">Configuration instance.</param>
  /// <param name="name">Name of property.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <returns>Configuration instance.</returns>
  public static PropertyConfiguration<TType> WithName<TType>(this PropertyConfiguration<TType> configuration,
    string name)
  {
    // The name is captured once, so later changes to the variable are not seen.
    return configuration.WithName(() => name);
  }

  /// <summary>
  /// Set static tooltip.
  /// </summary>
  /// <param name="configuration">Configuration instance.</param>
  /// <param name="tooltip">Property grid tooltip.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <returns>Configuration instance.</returns>
  public static PropertyConfiguration<TType> WithTooltip<TType>(this PropertyConfiguration<TType> configuration,
    string tooltip)
  {
    return configuration.WithTooltip(() => tooltip);
  }

  /// <summary>
  /// Set a static value for a parameter.
  /// </summary>
  /// <param name="configuration">Configuration instance.</param>
  /// <param name="name">Name of the parameter.</param>
  /// <param name="value">Value of the parameter.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <returns>Configuration instance.</returns>
  public static PropertyConfiguration<TType> WithParameter<TType, T>(this PropertyConfiguration<TType> configuration,
    Parameter<T> name, T value)
  {
    return configuration.WithParameter(name, () => value);
  }
  
  /// <summary>
  /// Sets the getter for retrieving the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="getter">Getter Func.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithGetter<TType, TProperty>(this PropertyConfiguration<TType> configuration, Func<TType, TProperty> getter)
  {
    // The property value is boxed to object so all getters share one signature.
    return configuration.WithGetter(x => getter(x));
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="setter">Setter Func that returns the instance back.</param>
  /// <typeparam name="TType">Type of the configured object and setter return type.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithSetter<TType>(this PropertyConfiguration<TType> configuration, Func<TType, object, TType> setter)
  {
    return configuration.WithSetter(
      (instance, value) =>
        new SetResult(setter(instance, value), null, false)
    );
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="setter">Setter Action that does not return instance back.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithSetter<TType>(this PropertyConfiguration<TType> configuration, Action<TType, object> setter)
  {
    return configuration.WithSetter(
      (instance, value) => { setter(instance, value);
        return new SetResult(instance, null, false);
      }
    );
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="setter">Setter Action that does not return instance back.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <typeparam name="TProperty">Type of the property.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithSetter<TType, TProperty>(this PropertyConfiguration<TType> configuration, Action<TType, TProperty> setter)
  {
    // The value type check is made once, in the SetResult overload below.
    return configuration.WithSetter<TType, TProperty>((instance, value) =>
    {
      setter(instance, value);
      return new SetResult(instance, null, false);
    });
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="setter">Setter Func that returns the instance back.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <typeparam name="TProperty">Type of the property.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithSetter<TType, TProperty>(this PropertyConfiguration<TType> configuration, Func<TType, TProperty, TType> setter)
  {
    // The returned instance becomes the one kept, so immutable types can hand back a new copy.
    return configuration.WithSetter<TType, TProperty>((instance, value) =>
    {
      return new SetResult(setter(instance, value), null, false);
    });
  }

  /// <summary>
  /// Sets the setter for updating the value of the property.
  /// </summary>
  /// <param name="configuration">PropertyConfiguration instance.</param>
  /// <param name="setter">Setter Func that returns SetResult back.</param>
  /// <typeparam name="TType">Type of the configured object.</typeparam>
  /// <typeparam name="TProperty">Type of the property.</typeparam>
  /// <returns>The updated PropertyConfiguration instance.</returns>
  public static PropertyConfiguration<TType> WithSetter<TType, TProperty>(this PropertyConfiguration<TType> configuration, Func<TType, TProperty, SetResult> setter)
  {
    return configuration.WithSetter((instance, value) =>
    {
      // A null value passes this check only when TProperty is nullable or a reference type.
      if (value is not TProperty && !(value is null && default(TProperty) is null))
        throw new ArgumentException("Invalid argument type. Expected type 'TType'");

      // The setter's own result is passed through, letting it report side effects or ask for a
      // full refresh.
      return setter(instance, (TProperty)value);
    });
  }
}
