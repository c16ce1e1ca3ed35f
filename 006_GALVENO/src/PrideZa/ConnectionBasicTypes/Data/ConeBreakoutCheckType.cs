/*
 * Combinable bit flags for cone breakout check options, each a single power of two.
 */
using PrideZa.Public;
using System;

namespace PrideZa.ConnectionBasicTypes.Data
{
    [Flags]
    public enum ConeBreakoutCheckType
    {
        /// <summary>
        /// Both is its own bit, so it differs from Tension | Shear, which gives 6.
        /// </summary>
        Both = 1,

        Tension = 2,

        Shear = 4,

        None = 8,
        Basic = 16,
        IndividualAnchors = 32,
        AISC360_22 = 64,
    }
}
