/*
 * Two values, AtIndex as 0 and AtNo as 1, passed to native code as integers.
 */
namespace Zennefen.RFEM5
{
    public enum ItemAt
    {
        AtIndex,
        AtNo
    }
}
