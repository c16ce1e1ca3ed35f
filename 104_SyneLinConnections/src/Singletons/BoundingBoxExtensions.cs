/*
 * Lists the eight corners of a 3D bounding box as Point3D values, combining two values per axis
 * taken from the box.
 */
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using GALVENO.Common;
namespace Singletons
{
    internal static class BoundingBoxExtensions
    {
        public static IList<Point3D> GetCorners(this BoundingBox3D box)
        {
            // Corners 0–3 share the first z value and walk the x,y pairs (a,b), (c,b), (c,d),
            // (a,d); corners 4–7 repeat that order at the second z, so index i and i+4 share x and
            // y.
            return new Point3D[]{new Point3D(AxisCalibrator.Invoke(box), SingletonHolder1434.Invoke(box), SingletonHolder1067.Invoke(box)), new Point3D(SingletonHolder8.Invoke(box), SingletonHolder1434.Invoke(box), SingletonHolder1067.Invoke(box)), new Point3D(SingletonHolder8.Invoke(box), SingletonHolder0367.Invoke(box), SingletonHolder1067.Invoke(box)), new Point3D(AxisCalibrator.Invoke(box), SingletonHolder0367.Invoke(box), SingletonHolder1067.Invoke(box)), new Point3D(AxisCalibrator.Invoke(box), SingletonHolder1434.Invoke(box), SingletonHolder0673.Invoke(box)), new Point3D(SingletonHolder8.Invoke(box), SingletonHolder1434.Invoke(box), SingletonHolder0673.Invoke(box)), new Point3D(SingletonHolder8.Invoke(box), SingletonHolder0367.Invoke(box), SingletonHolder0673.Invoke(box)), new Point3D(AxisCalibrator.Invoke(box), SingletonHolder0367.Invoke(box), SingletonHolder0673.Invoke(box))};
        }
    }
}
