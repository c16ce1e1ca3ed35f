/*
 * Roof live load handling codes: snow 0, reducible 1, unreducible 2.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("326BA6EC-0A47-43F0-A6A8-D1D3E2277ED9")]
    public enum ERoofLLType
    {
        eRoofLoadsAreSnow = 0,
        eRoofLoadsReducible = 1,
        eRoofLoadsUnReducible = 2
    }
}
