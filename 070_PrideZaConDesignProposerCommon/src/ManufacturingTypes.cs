using System;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Manufacturing operations of a design (flags: a design may be bolted and welded at once).
    /// </summary>
    [Flags]
    public enum ManufacturingTypes
    {
        Bolted = 1,
        Welded = 2,
        Cleat = 4,
        Anchoring = 8,
        Modification = 16,

        // other callers' names (the design browser's filters and labels)
        Anchor = Anchoring,
        FilterBolt = Bolted,
        FilterWeld = Welded,
    }
}
