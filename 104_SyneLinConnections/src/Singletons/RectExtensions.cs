/*
 * Reports whether a rectangle is at least 20% larger in either of two measures, width first; e.g.
 * widths 10 vs 9 fail, heights 12 vs 10 pass.
 */
using System.Windows;
namespace Singletons
{
    internal static class RectExtensions
    {
        public static bool IsSignificantlyLarger(this Rect rect, Rect other)
        {
            if (!(RectWidthProvider.Call(ref rect) >= RectWidthProvider.Call(ref other) * 1.2))
            {
                return InstanceHolder0676.Call(ref rect) >= InstanceHolder0676.Call(ref other) * 1.2;
            }
            return true;
        }
    }
}
