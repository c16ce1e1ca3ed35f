/*
 * Property codes for time stamps, where 0 means no property is named.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("B197FF1F-CFDE-45ED-A994-05376D5EF006")]
    public enum ETimeStampProperty
    {
        eTSNoProp = 0,
        eTSSize = 1,
        eTSReframeFlag = 2,
        eTSFloorType = 3
    }
}
