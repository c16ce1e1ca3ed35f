/*
 * Load case merge states: eMergedLdCase is -1, so the other two are 0 and 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("C10E267B-D3C4-4BD6-8535-F82CDCB29661")]
    public enum EMergeState
    {
        eMergedLdCase = -1,
        eSingleLoadCase,
        eLoadCaseUsedInAMerge
    }
}
