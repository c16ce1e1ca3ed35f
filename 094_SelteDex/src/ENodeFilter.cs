/*
 * Node filter codes: 0 applies no filter, 1 selects eNFilter_AtFoundation.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("6363932A-FB41-42DA-8EC2-587429AD5376")]
    public enum ENodeFilter
    {
        eNFilter_NoFilter = 0,
        eNFilter_AtFoundation = 1
    }
}
