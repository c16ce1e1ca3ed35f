/*
 * Thickness kinds; a zero-filled SurfaceThickness reads as unknown.
 */
namespace Zennefen.RFEM5
{
    public enum SurfaceThicknessType
    {
        UnknownThicknessType = 0,
        ConstantThicknessType = 1,
        VariableThicknessType = 2,
    }
}
