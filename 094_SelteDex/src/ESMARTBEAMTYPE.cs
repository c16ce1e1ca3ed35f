/*
 * Two beam kinds, implicitly coded 0 and 1, made visible to COM by a Guid.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("EDBB9475-20B8-440D-8759-D0769AD24D66")]
    public enum ESMARTBEAMTYPE
    {
        SMARTBEAM_CAST,
        SMARTBEAM_CELL
    }
}
