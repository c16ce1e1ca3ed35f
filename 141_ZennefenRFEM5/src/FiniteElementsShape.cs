/*
 * Names the allowed element shapes as fixed integers, with 0 as the unknown default.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.FiniteElementsShape
    public enum FiniteElementsShape
    {
        
        UnkownFeShape = 0,
        
        QuadrangleShapeOnly = 1,
        
        TriangleShapeOnly = 2,
        
        TriangleAndQuadrangleShape = 3,
    }
}
