/*
 * Flag that codes built steel as 0 and rolled steel as 1.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("57049232-B35E-40CD-90B9-54686253D05A")]
    public enum ESTEEL_ROLLED_FLAG
    {
        EStlBuilt = 0,
        EStlRolled = 1
    }
}
