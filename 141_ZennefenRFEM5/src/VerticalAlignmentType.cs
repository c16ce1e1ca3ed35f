/*
 * Vertical alignment options; 0 is the unknown value.
 */
namespace Zennefen.RFEM5
{
    public enum VerticalAlignmentType
    {
        UnknownVAlignment = 0,
        Top = 1,
        Middle = 2,
        Bottom = 3,
    }
}
