/*
 * Groups a Value with three numeric inputs, t, ts and rh, used in shrinkage calculation.
 */
using GALVENO.Geometry3D;

namespace AnalysisModelCreator.Ltb
{
    class ShrinkageCalculationData
    {
        public double t { get; set; }
        public double ts { get; set; }
        public double rh { get; set; }

        public double Value { get; set; }
    }
}
