/*
 * Unit system codes: English 0, SI 1, metric 2.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("458755C7-D168-4C16-BC68-558444D19FC9")]
    public enum EUnits
    {
        eUnitsEnglish = 0,
        eUnitsSI = 1,
        eUnitsMetric = 2
    }
}
