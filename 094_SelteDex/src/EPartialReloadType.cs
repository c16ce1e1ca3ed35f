/*
 * Two partial reload choices, coded 0 and 1 for COM callers.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("61DB41B2-BC74-4232-A0E9-89415276B8DB")]
    public enum EPartialReloadType
    {
        eReloadMDF = 0,
        eReloadRAMFrameAnalysis = 1
    }
}
