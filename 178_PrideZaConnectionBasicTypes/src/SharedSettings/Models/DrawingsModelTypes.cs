/*
 * Each value is a distinct power of two, so views combine bitwise: Axonometric | Z equals 9, and
 * None is 0.
 */
using System;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models
{
    [Flags]
    public enum DrawingsModelTypes
    {
        None = 0,
        Axonometric = 1,
        X = 2,
        Y = 4,
        Z = 8,
        CrossSections = 16,
        Gallery = 32,
        Sections = 64,
    }

}
