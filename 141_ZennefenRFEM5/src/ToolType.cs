/*
 * Numbered from 0, so a default ToolType is SelectNodes; there is no unknown member.
 */
namespace Zennefen.RFEM5
{
    public enum ToolType
    {
        SelectNodes = 0,
        SelectLines = 1,
        SelectSurfaces = 2,
        SelectSolids = 3,
        SelectOpenings = 4,
        SelectMembers = 5,
        SelectSetsOfMembers = 6,
    }
}
