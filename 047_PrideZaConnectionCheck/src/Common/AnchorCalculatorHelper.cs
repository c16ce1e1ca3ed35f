/*
 * Classifies anchor types. Three cast-in variants count as cast-in, so a hooked anchor is both
 * cast-in and hooked, while only Straight counts as straight.
 */
using SyneLin.Connections.Data;

namespace PrideZa.ConnectionCheck.Common
{
    public static class AnchorCalculatorHelper
    {
        public static bool IsCastInAnchor(AnchorType anchorType)
        {
            return anchorType == AnchorType.Cast_In || anchorType == AnchorType.Cast_In_Rolled_Flange || anchorType == AnchorType.Cast_In_Hooked;
        }

        public static bool IsHookedAnchor(AnchorType anchorType)
        {
            return anchorType == AnchorType.Cast_In_Hooked;
        }

        public static bool IsStraightAnchor(AnchorType anchorType)
        {
            return anchorType == AnchorType.Straight;
        }
    }
}
