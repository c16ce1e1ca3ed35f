/*
 * Web opening shapes: rectangular 0 and circular 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("D9C70726-AC9C-4253-B4DC-C83DE60EC3E5")]
    public enum EWebOpenShape
    {
        eRectOpening = 0,
        eCircularOpening = 1
    }
}
