/*
 * Bit flags for the material model; BiLinear | QuadLinear gives 3.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.Data
{
    [Flags]
    public enum AnalysisMaterialModel
    {
        BiLinear = 1,
        QuadLinear = 2
    }
}
