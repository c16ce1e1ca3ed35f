/*
 * Flag values combine bitwise; for example, Overall | Gallery equals 5, and None is 0.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    [Flags]
    public enum DrawingsResultsTypes
    {
        None = 0,
        Overall = 1,
        EquivalentStress = 2,
        Gallery = 4,
    }

}
