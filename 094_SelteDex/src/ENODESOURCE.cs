/*
 * Node source codes 0 to 2, exposed to COM by a fixed Guid.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("18239640-A034-48B5-8C6E-BD06ACC6CB6A")]
    public enum ENODESOURCE
    {
        EFrameFEA = 0,
        EConcreteFEA = 1,
        EFrameWall = 2
    }
}
