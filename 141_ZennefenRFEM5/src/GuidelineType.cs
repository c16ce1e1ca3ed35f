/*
 * Lists the guideline kinds as fixed integers, with 0 as unknown.
 */
namespace Zennefen.RFEM5
{
    // Enumeration Zennefen.RFEM5.GuidelineType
    public enum GuidelineType
    {
        
        UnknownGuidelineType = 0,
        
        ParallelToX = 1,
        
        ParallelToY = 2,
        
        ParallelToZ = 3,
        
        BiasBy2Points = 4,
        
        BiasAngleAndPoint = 5,
        
        PolarGuideline = 6,
    }
}
