using GALVENO.Connections.Data.AutoDesign;
using System.Collections.Generic;

namespace PrideZa.ConnectionBasicTypes
{
    // Some common interface for bolts,anchors,HF anchors,pins and preloaded bolts
    public interface IFastenerCheckResData
    {
        /// <summary>
        /// Keyed by an int ID, with one float array of forces for each entry.
        /// </summary>
        IDictionary<int, float[]> ForcesAllLoadCases { get; set; }
    }
}
