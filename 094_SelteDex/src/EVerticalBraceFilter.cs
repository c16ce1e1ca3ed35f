/*
 * Brace filter codes: 0 means no filter and 1 filters by material.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("E5F7162F-A3FE-43C2-ACE1-A9BC585213BC")]
    public enum EVerticalBraceFilter
    {
        eVBFilter_NoFilter = 0,
        eVBFilter_Material
    }
}
