/*
 * Here NoFilter is 1, so the default value 0 is eRWSCFilter_Module.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("1855D841-D0E3-46D4-9DAC-339264D16121")]
    public enum ERawWallSectionCutFilter
    {
        eRWSCFilter_Module,
        eRWSCFilter_NoFilter
    }
}
