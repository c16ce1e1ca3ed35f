/*
 * State codes that rise from not available at 0 to current at 2.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("F7EC92D5-AFB6-4A5C-9F5B-D9B530BE7A5C")]
    public enum EStateStatus
    {
        eStateNotAvail = 0,
        eStateNotCurrent = 1,
        eStateCurrent = 2
    }
}
