/*
 * Geometry helpers on a Member. One maps a point to a linear parameter along the member, or NaN
 * when the point lies outside the member's adjusted 2D bounds. Two others test a vector taken from
 * the member against a tolerance.
 */
using System.Windows;
using GALVENO.Geometry3D;
using PrideZa.BIM.Common;
namespace Singletons
{
    internal static class MemberGeometryExtensions
    {
        public static double GetPointParameterAlongMember(this Member member, IPoint3D point, SorterSettings sorterSettings)
        {
            IPoint3D localPoint = SingletonHolder0064.Invoke(QuartzLatch.Invoke(member), point);
            System.Windows.Point point2D = default;
            // The 2D test point is filled in place from two values of the local point.
            SingletonHolder1272.Call(ref point2D, DoubleNegate.Invoke(localPoint), SingletonHolder068.Invoke(localPoint));
            System.Windows.Rect bounds = SharedHolder070.Invoke(member);
            // Bounds are adjusted in place by two sorter settings values before the containment
            // test.
            InstanceHolder0319.Call(ref bounds, SorterMarginProvider.Invoke(sorterSettings), InstanceHolder02512.Invoke(sorterSettings));
            if (SingletonHolder1294.Call(ref bounds, point2D))
            {
                IPoint3D begin = SingletonHolder0064.Invoke(QuartzLatch.Invoke(member), SingletonHolder0404.Invoke(member));
                IPoint3D end = SingletonHolder0064.Invoke(QuartzLatch.Invoke(member), SingletonHolder0222.Invoke(member));
                // Begin maps to 0 and end to 1; e.g. begin 2, end 6, point 3 gives
                // (3−2)/(6−2)=0.25. Points past the ends give values outside 0..1, and equal begin
                // and end values give infinity or NaN rather than throwing.
                return (SharedHolder068.Invoke(localPoint) - SharedHolder068.Invoke(begin)) / (SharedHolder068.Invoke(end) - SharedHolder068.Invoke(begin));
            }
            // Callers must test with double.IsNaN, since NaN never compares equal.
            return double.NaN;
        }
        public static bool IsZeroLength(this Member member, double tolerance = 1E-09)
        {
            Vector3D vector = InstanceHolder039.Invoke(QuartzLatch.Invoke(member));
            return DoubleComparer.Call(VectorNormalizer.Call(ref vector), tolerance);
        }

        /// <summary>
        /// Only if the first check on the vector passes is it fetched again and checked by a second
        /// method, so both must pass for true.
        /// </summary>
        public static bool IsZeroLengthAfterRefresh(this Member member, double tolerance = 1E-09)
        {
            Vector3D vector = InstanceHolder039.Invoke(QuartzLatch.Invoke(member));
            if (DoubleComparer.Call(Holder65.Call(ref vector), tolerance))
            {
                vector = InstanceHolder039.Invoke(QuartzLatch.Invoke(member));
                return DoubleComparer.Call(SingletonHolder03210.Call(ref vector), tolerance);
            }
            return false;
        }
    }
}
