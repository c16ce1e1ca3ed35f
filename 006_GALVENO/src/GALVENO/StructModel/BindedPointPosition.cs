using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace GALVENO.StructModel
{
    /// <summary>
    /// Holds a position along a member together with the point it refers to; both can be reassigned
    /// after construction.
    /// </summary>
    public class BindedPointPosition
    {
        public BindedPointPosition(double Position, IPoint3D Point)
        {
            this.Position = Position;
            this.Point = Point;
        }

        /// <summary>
        /// Position of the referenced node on member. Almost the same as Position field on BindingPoint.
        /// </summary>
        public double Position { get; set; }

        public IPoint3D Point { get; set; }

    }
}
