/*
 * Snow load codes: constant is 0 and drift is 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("8F8EB744-0639-41A5-904E-C60066B8C3B4")]
    public enum ESnowLoadType
    {
        eSLTConstant = 0,
        eSLTDrift = 1
    }
}
