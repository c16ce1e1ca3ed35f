/*
 * Override codes: eUserNA is -1, which makes eUserYes 0 and eUserNo 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("57970565-D915-4DFC-83C7-4C2CAFB5F77C")]
    public enum EUserOverride
    {
        eUserNA = -1,
        eUserYes,
        eUserNo
    }
}
