/*
 * Web opening positions: centered 0, then offsets to top 1, center 2 and bottom 3.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("351BC96F-C086-4E43-A7B6-6AAA89BF69D0")]
    public enum EWebOpenPosition
    {
        eWebOpenCentered = 0,
        eWebOpenOffsetToTop,
        eWebOpenOffsetToCenter,
        eWebOpenOffsetToBot
    }
}
