/*
 * Three values: UnknownLineLoadReferenceType as 0, LinesType as 1 and ListOfLinesType as 2.
 */
namespace Zennefen.RFEM5
{
    public enum LineLoadReferenceType
    {
        UnknownLineLoadReferenceType,
        LinesType,
        ListOfLinesType
    }
}
