/*
 * Reports zero stressed area only when Aeff and Aeff2 both count as zero within 1e-09.
 */
using GALVENO;

namespace PrideZa.ConnectionBasicTypes.Check.Helpers
{
    public static class ConcreteBlockCheckResultsHelper
    {
        public static bool HasConcreteBlockZeroStressAreas(IConcreteBlockCheckResData ctx)
        {
            return Extension.IsZero(ctx.Aeff, 1e-09) && Extension.IsZero(ctx.Aeff2, 1e-09);
        }
    }
}
