/*
 * Tests whether every flag set in part is also set in entire.
 */
namespace GALVENO.Geometry2D
{
    internal static class IntersectionInfoHelper
    {
        public static bool IsSubset(IntersectionInfo part, IntersectionInfo entire)
        {
            return (part | entire) == entire;
        }
    }
}
