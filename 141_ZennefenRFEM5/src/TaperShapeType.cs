/*
 * Taper kinds; value 0 means unknown, distinct from NoneTaper (1).
 */
namespace Zennefen.RFEM5
{
    /// <summary>
    /// Taper shape
    /// </summary>
    public enum TaperShapeType
    {
        UnknownTaperShape = 0,
        NoneTaper = 1,
        Linear = 2,
        Quadratic = 3,
    }
}
