/*
 * Mask kinds: Any, Integer or Decimal; Any is the zero default.
 */
namespace GALVENO.UI.Common.Janet
{
    internal enum MaskType
    {
        Any,
        Integer,
        Decimal
    }
}
