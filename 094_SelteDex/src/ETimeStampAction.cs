/*
 * Time stamp actions coded add 0, delete 1, change 2.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("9F5F334D-DB82-41D1-9272-31B67F504845")]
    public enum ETimeStampAction
    {
        eTSAdd = 0,
        eTSDelete = 1,
        eTSChange = 2
    }
}
