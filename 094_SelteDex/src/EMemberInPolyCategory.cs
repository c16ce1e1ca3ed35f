/*
 * Five categories, implicitly numbered 0 to 4, with a fixed Guid for COM.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("FD2024B3-B98E-4539-A0A2-461ADFEAE974")]
    public enum EMemberInPolyCategory
    {
        eStartMemPolyCat,
        eEndMemPolyCat,
        eAboveMemPolyCat,
        eBelowMemPolyCat,
        ePassThroughMemPolyCat
    }
}
