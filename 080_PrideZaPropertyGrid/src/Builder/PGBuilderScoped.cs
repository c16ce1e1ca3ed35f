using System;
using System.Collections.Generic;
using PrideZa.PropertyGrid.DataAccess;

namespace PrideZa.PropertyGrid.Builder;

/// <summary>
/// Represents a scoped property grid builder.
/// </summary>
/// <typeparam name="TTypeFrom">The type of the parent property grid.</typeparam>
/// <typeparam name="TTypeTo">The type of the scoped property.</typeparam>
internal class PGBuilderScoped<TTypeFrom, TTypeTo> : PGBuilder<TTypeTo>
{
  private readonly Func<TTypeFrom, TTypeTo> _scopeForwardsGet;
  private readonly Func<TTypeFrom, TTypeTo> _scopeForwardsSet;
  private readonly Func<TTypeFrom, TTypeTo, TTypeFrom> _scopeBackwards;

  internal PGBuilderScoped(Func<TTypeFrom, TTypeTo> scopeForwardsGet, Func<TTypeFrom, TTypeTo> scopeForwardsSet, Func<TTypeFrom, TTypeTo, TTypeFrom> scopeBackwards)
  {
    _scopeForwardsGet = scopeForwardsGet;
    // Without a separate set path, setting writes into the same object the getter returns.
    _scopeForwardsSet = scopeForwardsSet ?? scopeForwardsGet;
    _scopeBackwards = scopeBackwards;
  }

  /// <summary>
  /// Wraps the inner data access so properties of the scoped type are read and written through the
  /// parent instance.
  /// </summary>
  protected override IDataAccess GetDataAccess(List<IPropertyDataAccessConfigurator<TTypeTo>> dataAccesses)
  {
    return new PGBuilderScopedDataAccessAdapter<TTypeFrom, TTypeTo>(_scopeForwardsGet, _scopeForwardsSet, _scopeBackwards, dataAccesses);
  }
}
