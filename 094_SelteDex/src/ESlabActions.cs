/*
 * Slab action codes: two-way is 0, and one-way follows as 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("6721D8D4-761B-4DBF-B7E7-BDF9A5D3189E")]
    public enum ESlabActions
    {
        eDSATwoWay = 0,
        eDSAOneWay
    }
}
