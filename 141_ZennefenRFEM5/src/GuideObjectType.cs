/*
 * Names the kinds of guide objects as fixed integers, with 0 as unknown.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.GuideObjectType
    public enum GuideObjectType
    {
        
        UnknownGuideObject = 0,
        
        DimensionObject = 1,
        
        CommentObject = 2,
        
        CoordinateSystemObject = 3,
        
        GuidelineObject = 4,
    }
}
