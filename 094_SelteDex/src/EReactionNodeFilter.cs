/*
 * Reaction node filter codes 0 to 3, where 0 applies no filter at all.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("2FD21B45-0E38-4246-8320-E1FA641AFBD1")]
    public enum EReactionNodeFilter
    {
        eRNFilter_NoFilter = 0,
        eRNFilterAtFoundation = 1,
        eRNFilterNodeInSlabEdge = 2,
        eRNFilterNodeSupportMember = 3
    }
}
