/*
 * Orientation codes: eOrientUnknown is -1, so vertical is 0 and horizontal is 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("5E055A8E-B5F6-4D2D-A422-BA2818FC09A8")]
    public enum EMemberOrientation
    {
        eOrientUnknown = -1,
        eOrientVertical,
        eOrientHorizontal
    }
}
