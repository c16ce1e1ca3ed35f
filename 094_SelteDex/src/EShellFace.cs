/*
 * Four shell face codes, implicitly numbered from primary 0 through bottom 3.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("2FFCEC1D-D068-42E5-9FD0-82DDE153B996")]
    public enum EShellFace
    {
        ePrimaryFace,
        eSecondaryFace,
        eTopFace,
        eBottomFace
    }
}
