using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Common.CheckMember;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
    /// <summary>Orders IConnectionPoint items by the absolute distance of their Node from the start point
    /// of the member's first line segment element.</summary>
    /// <remarks>
    /// The constructor throws an <see cref="Exception"/> when the member has no members to take the start point from.
    /// </remarks>
    public class RelativePositionComparer : IComparer<IConnectionPoint>
    {
        private readonly GALVENO.Common.CheckMember.IDesignMember dm;

        private readonly GALVENO.Geometry3D.IPoint3D startPoint;
        public RelativePositionComparer(GALVENO.Common.CheckMember.IDesignMember dm )
        {
            this.dm = dm;
            if (!dm.Members.Any())
            {
                throw new Exception("Missing start point");
            }

            // The start point is read once here, so later changes to the member's geometry do not
            // move it for this comparer.
            this.startPoint = ((dm.Members.First() as IMember1D).Elements1D.First()).LineSegment.StartPoint;

        }
        /// <summary>
        /// Only distance is compared, not direction, so points on opposite sides of the start point
        /// at the same distance rank as equal.
        /// </summary>
        public  int Compare(IConnectionPoint x, IConnectionPoint y)
        {
            var distanceX = Math.Abs(GALVENO.Geometry3D.GeomOperation.Distance(startPoint, x.Node));
            var distanceY = Math.Abs(GALVENO.Geometry3D.GeomOperation.Distance(startPoint, y.Node));

            // Distances within 1e-10 of each other compare as equal, so two points at the same
            // position keep no defined order after sorting.
            if (distanceX.IsLesser(distanceY, 1e-10))
            {
                return -1;
            }

            if (distanceX.IsGreater(distanceY, 1e-10))
            {
                return 1;
            }

            return 0;
        }
    }
}
