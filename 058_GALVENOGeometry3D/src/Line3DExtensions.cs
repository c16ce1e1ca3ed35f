/*
 * Builds new lists of segments from an input list, which is left unchanged: Elongate extends each
 * segment along its own direction, and Move shifts each segment by one shared vector.
 */
using System.Collections.Generic;
using WM = System.Windows.Media.Media3D;

namespace GALVENO.Geometry3D
{
    public static class Line3DExtensions
    {
        public static List<Line3D> Elongate(this List<Line3D> lines, double howMany)
        {
            var lines2 = new List<Line3D>(lines.Count);

            foreach (var line in lines)
            {
                var dir = line.P2 - line.P1;
                dir.Normalize();

                // Each end moves howMany units outward, so the length grows by 2*howMany; for
                // example, (0,0,0)-(2,0,0) with howMany 1 becomes (-1,0,0)-(3,0,0), and a negative
                // value shortens the segment.
                dir *= howMany;

                var point1 = line.P1 - dir;
                var point2 = line.P2 + dir;

                lines2.Add(new Line3D(point1, point2));
            }

            return lines2;
        }

        public static List<Line3D> Move(this List<Line3D> lines, WM.Vector3D direction)
        {
            var lines2 = new List<Line3D>(lines.Count);

            foreach (var line in lines)
            {
                // Both endpoints get the same offset, so direction and length stay the same.
                var point1 = new WM.Point3D(line.P1.X + direction.X, line.P1.Y + direction.Y, line.P1.Z + direction.Z);
                var point2 = new WM.Point3D(line.P2.X + direction.X, line.P2.Y + direction.Y, line.P2.Z + direction.Z);
                lines2.Add(new Line3D(point1, point2));
            }

            return lines2;
        }
    }
}
