/*
 * Serves property descriptors to the grid from a dictionary keyed by Property. The dictionary is
 * built from the configurators on the first lookup and reused afterwards.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder;

internal class PGBuilderPropertyMetainfoSourceAdapter : IPropertyMetainfoSource
{
  private readonly Lazy<Dictionary<Property, PropertyDescriptor>> _descriptors;

  private readonly IReadOnlyCollection<IPropertyDescriptorConfigurator> _properties;

  internal PGBuilderPropertyMetainfoSourceAdapter(IReadOnlyCollection<IPropertyDescriptorConfigurator> properties)
  {
    _properties = properties;
    _descriptors = new Lazy<Dictionary<Property, PropertyDescriptor>>(BuildDescriptors);
  }

  public PropertyDescriptor GetPropertyDescriptors(Property property)
  {
    Ensure.NotNull(property, nameof(property));

    // A property with no configurator yields null instead of throwing.
    return _descriptors.Value.TryGetValue(property, out PropertyDescriptor descriptor) ? descriptor : null;
  }

  private Dictionary<Property, PropertyDescriptor> BuildDescriptors()
  {
    Dictionary<Property, PropertyDescriptor> descriptors = new();
    foreach (var property in _properties)
    {
      // Each descriptor is computed once, and two configurators with equal Property keys make Add
      // throw on the first lookup.
      descriptors.Add(property.GetProperty(), property.GetDescriptor());
    }

    return descriptors;
  }
}
