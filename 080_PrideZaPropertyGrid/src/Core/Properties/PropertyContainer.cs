using PrideZa.PropertyGrid.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;

namespace PrideZa.PropertyGrid.Core.Properties
{
  /// <summary>
  /// Publishes the set of property keys and emits only when that set changes.
  /// </summary>
  internal class PropertyContainer : AbstractStore<IReadOnlyCollection<Property>>, IPropertyContainer
  {
    /// <summary>
    /// Set comparer ignores order, so a reordered dictionary with the same keys emits nothing.
    /// </summary>
    private static readonly IEqualityComparer<HashSet<Property>> _comparer = HashSet<Property>.CreateSetComparer();

    public PropertyContainer(Store store)
    {
      // Here we want to distinct on a set of keys, not the inner values.
      store
        .DistinctUntilChanged(x => x.Properties)
        .Select(x => x.Properties.Keys.ToHashSet())
        .DistinctUntilChanged(comparer: _comparer)
        .Subscribe(UpdateState);
    }
  }
}
