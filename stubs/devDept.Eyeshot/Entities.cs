// Stand-in for the entities of the Eyeshot 3D engine (devDept.Eyeshot.Entities): an entity with
// its colour, layer, group, visibility and data, and the curves Line and Arc with their geometry.
// They keep what is set on them and draw nothing. No registry serves the engine.
using System;
using System.Drawing;
using devDept.Geometry;

namespace devDept.Eyeshot.Entities
{
    public abstract class Entity
    {
        public Color Color { get; set; } = Color.Black;
        public string LayerName { get; set; }
        public bool Visible { get; set; } = true;
        public bool Selectable { get; set; } = true;
        public bool Selected { get; set; }
        public int GroupIndex { get; set; } = -1;
        public float LineWeight { get; set; } = 1;
        public object EntityData { get; set; }

        /// <summary>
        /// Moves the entity's points by the offsets.
        /// </summary>
        public virtual void Translate(double dx, double dy, double dz)
        {
            foreach (var p in Points())
            {
                p.X += dx; p.Y += dy; p.Z += dz;
            }
        }

        /// <summary>
        /// Scales the entity's points about the origin by the factors along X, Y and Z.
        /// </summary>
        public virtual void Scale(double sx, double sy, double sz)
        {
            foreach (var p in Points())
            {
                p.X *= sx; p.Y *= sy; p.Z *= sz;
            }
        }

        /// <summary>
        /// The points that place the entity.
        /// </summary>
        protected abstract Point3D[] Points();
    }

    public interface ICurve
    {
        Point3D StartPoint { get; }
        Point3D EndPoint { get; }
        double Length();
    }

    public class Line : Entity, ICurve
    {
        public Line(Point3D start, Point3D end)
        {
            StartPoint = start; EndPoint = end;
        }

        public Line(double x1, double y1, double z1, double x2, double y2, double z2)
            : this(new Point3D(x1, y1, z1), new Point3D(x2, y2, z2))
        {
        }

        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }

        public double Length() => StartPoint.DistanceTo(EndPoint);

        protected override Point3D[] Points() => new[] { StartPoint, EndPoint };
    }

    /// <summary>
    /// Circular arc given by its centre, start and end points, counter-clockwise from start to end
    /// about the Z axis of its plane.
    /// </summary>
    public class Arc : Entity, ICurve
    {
        public Arc(Point3D center, Point3D start, Point3D end)
        {
            Center = center; StartPoint = start; EndPoint = end;
        }

        public Point3D Center { get; set; }
        public Point3D StartPoint { get; set; }
        public Point3D EndPoint { get; set; }

        public double Radius => Center.DistanceTo(StartPoint);

        public double Length()
        {
            double a0 = Math.Atan2(StartPoint.Y - Center.Y, StartPoint.X - Center.X);
            double a1 = Math.Atan2(EndPoint.Y - Center.Y, EndPoint.X - Center.X);
            double sweep = a1 - a0;
            if (sweep <= 0)
            {
                sweep += 2 * Math.PI;
            }

            return Radius * sweep;
        }

        protected override Point3D[] Points() => new[] { Center, StartPoint, EndPoint };
    }

    /// <summary>
    /// Full circle of the given radius about its centre, in the plane of the two axes.
    /// </summary>
    public class Circle : Entity, ICurve
    {
        public Circle(Point3D center, double radius, Vector3D axisX, Vector3D axisY)
        {
            Center = center; Radius = radius; AxisX = axisX; AxisY = axisY;
        }

        public Point3D Center { get; set; }
        public double Radius { get; set; }
        public Vector3D AxisX { get; }
        public Vector3D AxisY { get; }

        /// <summary>
        /// The point of the circle on its X axis, where it starts and ends.
        /// </summary>
        public Point3D StartPoint
        {
            get
            {
                double l = Math.Sqrt(AxisX.X * AxisX.X + AxisX.Y * AxisX.Y + AxisX.Z * AxisX.Z);
                return new Point3D(Center.X + AxisX.X / l * Radius, Center.Y + AxisX.Y / l * Radius, Center.Z + AxisX.Z / l * Radius);
            }
        }

        public Point3D EndPoint => StartPoint;

        public double Length() => 2 * Math.PI * Radius;

        protected override Point3D[] Points() => new[] { Center };
    }
}
