/*
 * Lists the refinement kinds as fixed integers that travel as plain ints and must keep these
 * values. The value 0 marks an unknown kind.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.FeMeshRefinementType
    public enum FeMeshRefinementType
    {
        
        UnknownRefinementType = 0,
        
        NodeCircularType = 1,
        
        NodeRectangularType = 2,
        
        LineFeLengthType = 3,
        
        LineDivisionType = 4,
        
        LineGraduallyType = 5,
        
        SurfaceRefinementType = 6,
        
        SolidRefinementType = 7,
    }
}
