/*
 * Member axial behavior codes: both 0, tension only 1, compression only 2.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("34D88848-33C1-498A-8719-FCF36262DF06")]
    public enum ETensionCompressionMemType
    {
        ETensionCompressionMem = 0,
        ETensionOnlyMem = 1,
        ECompressionOnlyMem = 2
    }
}
