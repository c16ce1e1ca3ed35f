/*
 * Section property filter codes: 0 for none, 1 for member type.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("60E0E1D4-F1B6-469E-A6EB-722F24C3A5CD")]
    public enum EOtherSectPropsFilter
    {
        eOSPFilter_NoFilter = 0,
        eOSPFilter_MemType = 1
    }
}
