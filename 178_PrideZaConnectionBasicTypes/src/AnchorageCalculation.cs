/*
 * Holds the result context for an anchorage calculation, runs no checks, and supplies three
 * default display column names that the decorators can build on.
 */
using PrideZa.ConnectionBasicTypes.Check.Anchors;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    public class AnchorageCalculation : IAnchorageCalculation
    {
        public IAnchorCheckResData CalculationContext { get; set; }

        public AnchorageCalculation(IAnchorCheckResData ctx)
        {
            CalculationContext = ctx;
        }

        public void ExecuteResistanceChecks(IAnchorCalculator calculator)
        {
        }

        public IList<string> GetViewProperties()
        {
            // A new list is built on each call, so a caller can append columns without changing
            // what later calls return.
            return new List<string> { "CheckStatus", "Name", "LoadCase" };
        }
    }
}
