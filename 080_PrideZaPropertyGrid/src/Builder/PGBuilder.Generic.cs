/*
 * Gathers the property configurators added for one target type and, on Commit, hands them to a
 * property grid as a metainfo source and a data access object. Each configurator usually sits in
 * both lists: the descriptor list drives names, groups and ordering, and the data access list
 * drives reading and writing values. ScopeTo creates a child builder for a sub-object that is
 * reached through converter delegates. The child is attached with AddChild and returned, so
 * properties of the sub-object can be added to it directly.
 */
using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Utils;

namespace PrideZa.PropertyGrid.Builder;

/// <summary>
/// Builder for property grid 
/// </summary>
public class PGBuilder<TType> : PGBuilder
{
  
  /// <summary>
  /// Descriptor side of each property; the metainfo adapter built in Commit reads this same list
  /// instance.
  /// </summary>
  private readonly List<IPropertyDescriptorConfigurator> _properties = new();

  /// <summary>
  /// Value access side of each property, typed to the builder's target so getters and setters take
  /// TType directly.
  /// </summary>
  private readonly List<IPropertyDataAccessConfigurator<TType>> _dataAccesses = new();

  public void AddProperty(IPropertyDescriptorConfigurator configuration)
  {
    Ensure.NotNull(configuration, nameof(configuration));

    _properties.Add(configuration);
  }

  public void AddPropertyDataAccess(IPropertyDataAccessConfigurator<TType> dataAccess)
  {
    Ensure.NotNull(_dataAccesses, nameof(_dataAccesses));

    _dataAccesses!.Add(dataAccess);
  }

  public override void Commit(IPropertyGridConfigurate propertyGrid)
  {
    Ensure.NotNull(propertyGrid, nameof(propertyGrid));

    base.Commit(propertyGrid);

    // The adapter keeps a reference to this list and builds its lookup only on first query.
    propertyGrid.RegisterMetainfoSource(new PGBuilderPropertyMetainfoSourceAdapter(_properties));
    // Virtual, so a scoped builder can wrap its accessors in its scope converters.
    propertyGrid.RegisterDataAccess(GetDataAccess(_dataAccesses));
  }

  public PGBuilder<TProperty> ScopeTo<TProperty>(Func<TType, TProperty> converter)
  {
    // With no set or backward converter, the scoped builder reuses the get converter for writes
    // and setters return the parent instance unchanged.
    var scopedBuilder = new PGBuilderScoped<TType, TProperty>(converter, null, null);
    AddChild(scopedBuilder);
    return scopedBuilder;
  }

  public PGBuilder<TProperty> ScopeTo<TProperty>(Func<TType, TProperty> converter, Func<TType, TProperty, TType> converterBack)
  {
    var scopedBuilder = new PGBuilderScoped<TType, TProperty>(converter, null, converterBack);
    AddChild(scopedBuilder);
    return scopedBuilder;
  }

  public PGBuilder<TProperty> ScopeTo<TProperty>(Func<TType, TProperty> converterGet, Func<TType, TProperty> converterSet, Func<TType, TProperty, TType> converterBack)
  {
    var scopedBuilder = new PGBuilderScoped<TType, TProperty>(converterGet, converterSet, converterBack);
    AddChild(scopedBuilder);
    return scopedBuilder;
  }

  public PGBuilder<TProperty> ScopeTo<TProperty>(Func<TType, TProperty> converter, Action<TType, TProperty> converterBack)
  {
    // The Action is wrapped to return the same instance, so in-place mutation fits the Func-based
    // backward path.
    PGBuilderScoped<TType, TProperty> scopedBuilder =
      new(converter, null, (TType inst, TProperty value) => { converterBack(inst, value); return inst; });
    AddChild(scopedBuilder);
    return scopedBuilder;
  }

  public PGBuilder<TProperty> ScopeTo<TProperty>(Func<TType, TProperty> converterGet, Func<TType, TProperty> converterSet, Action<TType, TProperty> converterBack)
  {
    PGBuilderScoped<TType, TProperty> scopedBuilder =
      new(converterGet, converterSet, (TType inst, TProperty value) => { converterBack(inst, value); return inst; });
    AddChild(scopedBuilder);
    return scopedBuilder;
  }

  protected virtual IDataAccess GetDataAccess(List<IPropertyDataAccessConfigurator<TType>> dataAccesses)
  {
    return new PGBuilderDataAccessAdapter<TType>(_dataAccesses);
  }
}
