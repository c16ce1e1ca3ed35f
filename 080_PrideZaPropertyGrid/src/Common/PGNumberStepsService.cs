/*
 * Registry of numeric step bundles for different value types. Register stores each bundle in a
 * type-erased wrapper so that bundles for different structs share one list. GetStepsBundle filters
 * that list by type argument, then returns the matching bundle that lists the unit type and has
 * the lowest Priority.
 */
using SyneLin.Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PrideZa.PropertyGrid.Common
{
  public class PGNumberStepsService : IPGNumberStepsService
  {
    private readonly List<PGNumericStepsBundleWrapper> _bundles = new List<PGNumericStepsBundleWrapper>();

    public IPGNumericStepsBundle<TType> GetStepsBundle<TType>(TypeUnit typeUnit)
      where TType : struct
    {
      IEnumerable<IPGNumericStepsBundle<TType>> typeBundles = _bundles.Where(e => e.Type == typeof(TType)).Select(e => e.Unwrap<TType>());
      if (typeBundles.Any())
      {
        // The lowest Priority number wins: bundles with priorities 5 and 2 that both cover the
        // unit yield the one with 2. OrderBy is stable, so ties keep registration order. The
        // result is null when no bundle lists the unit.
        return typeBundles.Where(e => e.UnitTypes.Contains(typeUnit)).OrderBy(e => e.Priority).FirstOrDefault();
      }

      return null;
    }

    public void Register<TType>(IPGNumericStepsBundle<TType> bundle) where TType : struct
    {
      _bundles.Add(PGNumericStepsBundleWrapper.Wrap<TType>(bundle));
    }

    /// <summary>
    /// Holds a bundle as object together with the type argument it was registered under. The Type
    /// filter runs before Unwrap, so the cast back matches.
    /// </summary>
    private class PGNumericStepsBundleWrapper
    {
      private object _bundle;

      public Type Type { get; }

      private PGNumericStepsBundleWrapper(object bundle, Type type)
      {
        _bundle = bundle;
        Type = type;
      }

      public static PGNumericStepsBundleWrapper Wrap<TType>(IPGNumericStepsBundle<TType> bundle) where TType : struct
      {
        return new PGNumericStepsBundleWrapper(bundle, typeof(TType));
      }

      public IPGNumericStepsBundle<TType> Unwrap<TType>() where TType : struct
      {
        return _bundle as IPGNumericStepsBundle<TType>;
      }
    }
  }
}
