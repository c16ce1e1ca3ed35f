/*
 * Two-value direction enum with fixed integers: upwards is 0 and downwards is 1.
 */
namespace Zennefen.RFEM3
{
    public enum DIRECTION_TYPE
    {
        DIRECTION_UPWARDS = 0,
        DIRECTION_DOWNWARDS = 1
    };
}
