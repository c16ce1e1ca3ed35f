/*
 * Pile group layouts coded 0 to 6 in declaration order, not by pile count, so
 * ePileConfig8PileGroup is 4.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("DB2A5E1B-4153-4CCC-B296-5C25E6730E6C")]
    public enum EPileConfiguration
    {
        ePileConfigTriangular = 0,
        ePileConfig5PileGroup = 1,
        ePileConfig7PileGroup = 2,
        ePileConfigRectangular = 3,
        ePileConfig8PileGroup = 4,
        ePileConfig2PileGroup = 5,
        ePileConfig5SqrPileGroup = 6
    }
}
