/*
 * Wall filter codes: 0 none, 1 material, 2 frame type.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("EFF17240-283A-44EF-AC06-3A85E60F2F89")]
    public enum EWallFilter
    {
        eWallFilter_NoFilter = 0,
        eWallFilter_Material,
        eWallFilter_FrameType
    }
}
