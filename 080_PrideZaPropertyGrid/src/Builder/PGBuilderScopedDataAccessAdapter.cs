using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Builder;

/// <summary>
///   Class adapting scoped configured property to standard configured property.
///   The class sets scoped instance for execution of common configured builder.
///   Usually uses, when complex object is accessed through set of properties
///   with getter/setter just to access properties of desired type.
/// </summary>
internal class PGBuilderScopedDataAccessAdapter<TFrom, TTo> : AbstractDataAccess<TFrom>
{
  private readonly Func<TFrom, TTo> _scopeForwardsGet;
  private readonly Func<TFrom, TTo> _scopeForwardsSet;
  private readonly Func<TFrom, TTo, TFrom> _scopeBackwards;

  private readonly PGBuilderDataAccessAdapter<TTo> _adapter;

  internal PGBuilderScopedDataAccessAdapter(Func<TFrom, TTo> scopeForwardsGet,
    Func<TFrom, TTo> scopeForwardsSet,
    Func<TFrom, TTo, TFrom> scopeBackwards,
    List<IPropertyDataAccessConfigurator<TTo>> properties)
  {
    _scopeForwardsGet = scopeForwardsGet;
    _scopeForwardsSet = scopeForwardsSet;
    _scopeBackwards = scopeBackwards;
    _adapter = new PGBuilderDataAccessAdapter<TTo>(properties);
  }

  public override Func<IDataAccessContext, TFrom, object> GetGetter(Property property)
  {
    Func<IDataAccessContext, TTo, object> getter = _adapter.GetGetter(property);
    // Every read goes through the forward converter first, so the scoped object is fetched fresh
    // on each get.
    return (context, instance) => getter(context, _scopeForwardsGet(instance));
  }

  public override Func<IDataAccessContext, TFrom, object, SetResult> GetSetter(Property property)
  {
    Func<IDataAccessContext, TTo, object, SetResult> setter = _adapter.GetSetter(property);
    return (context, instance, value) =>
    {
      // The inner setter works on the scoped object obtained through the set path, not on the
      // parent.
      var scopedInstance = _scopeForwardsSet(instance);
      var resultScoped = setter(context, scopedInstance, value);

      if (_scopeBackwards != null)
      {
        // If the inner setter reports no instance, the scoped object it worked on is passed back in
        // its place.
        var backwardInstance = resultScoped.Instance ?? (object)scopedInstance;
        // The backward converter folds the changed scoped object into the parent and returns the
        // parent to keep.
        var notedInstance = _scopeBackwards(instance, (TTo)backwardInstance);

        return new SetResult(notedInstance, resultScoped.SideEffects, resultScoped.RefreshAll);
      }

      // Without a backward converter the change must already be visible through the parent, since
      // the parent is returned unchanged.
      return new SetResult(instance, resultScoped.SideEffects, resultScoped.RefreshAll);
    };
  }

  public override IReadOnlyCollection<Property> GetProperties(IDataAccessContext context)
  {
    return _adapter.GetProperties(context);
  }

  public override Func<object, object> GetValueConvertorToGet(Property property)
  {
    return _adapter.GetValueConvertorToGet(property);
  }

  public override Func<object, object> GetValueConvertorToSet(Property property)
  {
    return _adapter.GetValueConvertorToSet(property);
  }
}
