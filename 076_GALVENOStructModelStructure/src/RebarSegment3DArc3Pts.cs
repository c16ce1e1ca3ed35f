using GALVENO.Geometry3D;
using GALVENO.DataModel;
namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Segment represents an arc in 3D space defined by 2 points and point of intermed
    /// </summary>
    public class RebarSegment3DArc3Pts : RebarSegment3DBase, IRebarSegment3DArc3Pts
    {
        private IPoint3D intermedPoint;

        public RebarSegment3DArc3Pts()
            :base()
        {
            intermedPoint = new Point3D();
        }

        public RebarSegment3DArc3Pts(RebarSegment3DArc3Pts source)
            :base(source)
        {
            intermedPoint = new Point3D(source.intermedPoint);
        }

        public RebarSegment3DArc3Pts(
            IRebarPoint3D _endPoint, 
            IPoint3D _intermedPoint):
            base(_endPoint)
        {
            // Stores the given point instance without copying it, so later changes to that point
            // also change this arc.
            intermedPoint = _intermedPoint;
        }

        /// <summary>
        /// Coordinates of the third arc point
        /// </summary>
        public IPoint3D IntermedPoint
        {
            get { return intermedPoint; }
            set
            {
                if (intermedPoint != value)
                {
                    intermedPoint = value;
                    Modify();
                }
            }
        }
    }
}
