/*
 * Names the hinge sides as fixed integers, with 0 as unknown.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.HingeSideType
    public enum HingeSideType
    {
        
        UnknownSideType = 0,
        
        NoneSideType = 1,
        
        LeftSideType = 2,
        
        RightSideType = 3,
    }
}
