/*
 * Three values for LoadAxis.Definition: UnknownLoadAxisDefinitionType as 0, PointAndAxisType as 1
 * and TwoPointsType as 2.
 */
namespace Zennefen.RFEM5
{
    public enum LoadAxisDefinitionType
    {
        UnknownLoadAxisDefinitionType,
        PointAndAxisType,
        TwoPointsType
    }
}
