/*
 * Non-generic entry point that starts a typed bundle builder. Unit types can be given as a
 * sequence or as separate arguments, and both overloads construct the same generic builder.
 */
using System.Collections.Generic;
using SyneLin.Common;

namespace PrideZa.PropertyGrid.Common
{
  public class PGNumericStepsBundleBuilder
  {
    public static IPGNumericStepsBundleBuilder<T> WithUnitTypes<T>(IEnumerable<TypeUnit> unitTypes) where T : struct
    {
      return new PGNumericStepsBundleBuilder<T>(unitTypes);
    }

    public static IPGNumericStepsBundleBuilder<T> WithUnitTypes<T>(params TypeUnit[] unitTypes) where T : struct
    {
      return new PGNumericStepsBundleBuilder<T>(unitTypes);
    }
  }
}
