using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace GALVENO.PresentationStrategy
{
    public class OpeningCreator
    {
        /// <summary>
        /// The steps run in a fixed order: build the shape about (0,0,0) in the local XZ plane,
        /// shift it along local Z by eZ, rotate it into global axes, and only then move it to the
        /// origin. Moving before rotating would turn the offset too.
        /// </summary>
        public static IPolyLine3D GetWebOpeningCrossSection(IPoint3D origin, WebOpeningShape shape, double width, double height, double radius, double eZ, Vector3D localX, Vector3D localY)
        {
            IPolyLine3D crossSection = null;
            if (shape == WebOpeningShape.Rectangular)
            {
                crossSection = CreateRectangleInXZPlane(width, height);
            }
            else
            {
                // Any shape that is not rectangular is drawn as a circle, so width and height are
                // ignored for it.
                crossSection = CreateCircularInXZPlane(radius);
            }
            GeomOperation.Move(crossSection, new Vector3D(0, 0, eZ));
            // The rotation is built from localX and localY only; the local Z axis comes from the
            // matrix itself.
            var transformMatrix = new Matrix44(localX, localY);
            GeomOperation.TransformToGCS(transformMatrix, crossSection);
            
            // move the location of origin
            Vector3D distanceFromOrigin = GeomOperation.ToVector(origin);
            GeomOperation.Move(crossSection, distanceFromOrigin);

            return crossSection;
        }

        /// <summary>
        /// Creates a in local XZ plane a rectangular with heigth and width as inputs. The center point of the geometry is on (0 0 0).
        /// </summary>
        public static IPolyLine3D CreateRectangleInXZPlane(double width, double height)
        {
            // Half sizes are used so the rectangle is centred; for example, width 200 and height
            // 100 give corners at x ±100 and z ±50.
            width *= 0.5;
            height *= 0.5;
            IPoint3D p1 = new Point3D(-width, 0, -height);
            IPoint3D p2 = new Point3D(width, 0, -height);
            IPoint3D p3 = new Point3D(width, 0, height);
            IPoint3D p4 = new Point3D(-width, 0, height);
            PolyLine3D pl = new PolyLine3D();
            pl.Add(new LineSegment3D(p1, p2));
            pl.Add(new LineSegment3D(p2, p3));
            pl.Add(new LineSegment3D(p3, p4));
            pl.Add(new LineSegment3D(p4, p1));
            return pl;
        }

        /// <summary>
        /// Creates a in local XZ plane a circular with radius as input. The center point of the geometry is on (0 0 0).
        /// </summary>
        public static IPolyLine3D CreateCircularInXZPlane(double radius)
        { 
            // The circle is drawn as two half-circle arcs through four points on its axes: the
            // first arc goes through +Z and the second through −Z, closing back at (radius,0,0).
            IPoint3D p1 = new Point3D(radius, 0, 0);
            IPoint3D p2 = new Point3D(0, 0, radius);
            IPoint3D p3 = new Point3D(-radius, 0, 0);
            IPoint3D p4 = new Point3D(0, 0, -radius);
            PolyLine3D pl = new PolyLine3D();
            pl.Add(new ArcSegment3D(p1, p2, p3));
            pl.Add(new ArcSegment3D(p3, p4, p1));
            return pl;
        }
    }
    
}
