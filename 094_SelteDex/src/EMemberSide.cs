/*
 * Member side codes, implicitly numbered: left 0, right 1, none 2, both 3.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("4259BF53-F8BB-4DE5-BD8A-FD846D996D1E")]
    public enum EMemberSide
    {
        eMemLeftSide,
        eMemRightSide,
        eMemNoSide,
        eMemBothSides
    }
}
