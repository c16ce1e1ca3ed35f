/*
 * Sidesway choices numbered 0 to 2, with UseGlobalSS as the default 0.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("94122977-CA8F-40C7-B99E-9A4681862153")]
    public enum ESIDESWAY_ASSIGN
    {
        UseGlobalSS,
        ItIsBraced,
        ItIsUnbraced
    }
}
