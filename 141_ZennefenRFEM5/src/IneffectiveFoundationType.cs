/*
 * Four ineffectivity kinds, valued 0 through 3 in declaration order, crossing to native code as
 * integers.
 */
namespace Zennefen.RFEM5
{
    public enum IneffectiveFoundationType
    {
        UnknownIneffectivity,
        NoneIneffectivity,
        NegativeConstantStressInZ,
        PositiveConstantStressInZ
    }
}
