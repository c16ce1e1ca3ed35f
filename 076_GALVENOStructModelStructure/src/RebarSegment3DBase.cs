/*
 * Base class for polyline segments, holding only the end point; a segment's start comes from the
 * segment before it in the owning polyline. The copy constructor allocates a new point, while the
 * point constructor keeps the given instance. The setter calls Modify only when a different
 * instance is assigned.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Structure;
using Perst;

namespace GALVENO.StructModel.Structure
{
    public abstract class RebarSegment3DBase : PersistentBase, IRebarSegment3DBase
    {
        private IRebarPoint3D endPoint;

        protected RebarSegment3DBase()
            :base()
        {
        }

        protected RebarSegment3DBase(RebarSegment3DBase source)
            :base()
        {
            // A new point is allocated, so moving the copy's end point leaves the source segment
            // unchanged.
            endPoint = new RebarPoint3D(source.endPoint);
        }

        protected RebarSegment3DBase(IRebarPoint3D _endPoint)
            : base()
        {
            endPoint = _endPoint;
        }

        /// <summary>
        /// Endpoint
        /// </summary>
        public IRebarPoint3D EndPoint
        {
            get { return endPoint; }
            set
            {
                if (endPoint != value)
                {
                    endPoint = value;
                    Modify();
                }
            }
        }
    }
}
