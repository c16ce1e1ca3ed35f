/*
 * Names the horizontal alignments as fixed integers, with 0 as unknown.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.HorizontalAlignmentType
    public enum HorizontalAlignmentType
    {
        
        UnknownHAlignment = 0,
        
        Left = 1,
        
        Center = 2,
        
        Right = 3,
    }
}
