/*
 * Axis system kinds with fixed codes 0 to 6; zero means unknown.
 */
namespace Zennefen.RFEM5
{
    public enum UserDefinedAxisSystemType
    {
        UnknownSystemType = 0,
        RotatedSystemType = 1,
        DefinedCoordinateSystemType = 2,
        TwoNodesType = 3,
        ThreeNodesType = 4,
        SameAsMemberType = 5,
        SameAsLineType = 6,
    }
}
