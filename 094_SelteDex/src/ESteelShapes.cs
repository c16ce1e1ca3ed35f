/*
 * Steel shape codes 0 to 8, with eSSUnknown at -1 so that 0 is eSSISection rather than unknown.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("CD468881-725E-46F0-B442-9DA7DE1E0651")]
    public enum ESteelShapes
    {
        eSSUnknown = -1,
        eSSISection = 0,
        eSSRectangularHS = 1,
        eSSRoundHS = 2,
        eSSChannel = 3,
        eSSSingleAngle = 4,
        eSSDoubleAngle = 5,
        eSSTee = 6,
        eSSRoundBar = 7,
        eSSFlatBar = 8
    }
}
