/*
 * Steel section codes 0 to 11. EStlNone is 9, not 0. These codes differ from ESteelShapes, where
 * flat bar is 8 rather than 6.
 */
using System.Runtime.InteropServices;

namespace SelteDex
{
    [Guid("3807DCB7-BD35-44F8-AB53-CD554811AE4E")]
    public enum ESTEEL_SEC
    {
        EStlWF = 0,
        EStlTube = 1,
        EStlPipe = 2,
        EStlChannel = 3,
        EStlDoubleL = 4,
        EStlLSection = 5,
        EStlFlatBar = 6,
        EstlRoundBar = 7,
        EStlTSection = 8,
        EStlNone = 9,
        EStlStar = 10,
        EStlCoreBrace = 11
    }
}
