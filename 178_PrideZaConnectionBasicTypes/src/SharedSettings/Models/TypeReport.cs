using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    /// <summary>
    /// Each value is a power of two, so the values can be combined as flags.
    /// </summary>
    [Flags]
    public enum TypeReport
    {
        /// <summary>
        /// Create detailed report
        /// </summary>
        ///   
        Detailed = 1,

        /// <summary>
        /// Create short report
        /// </summary>
        Brief = 2,

        /// <summary>
        /// Create empty template
        /// </summary>
        Empty = 4,

        /// <summary>
        /// Create short repport on 1 page
        /// </summary>
        OnePage = 8,

        /// <summary>
        /// Create report of bill of materials
        /// </summary>
        BOM = 16,

        DetailedEmpty = Detailed | Empty,
        /// <summary>
        /// Has the same value as DetailedEmpty, so the two names compare equal.
        /// </summary>
        DetailedOrDetailedEmpty = Detailed | Empty
    }
}
