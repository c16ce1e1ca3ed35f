/*
 * Represents one piece of a prestressing tendon: its points, end tangents, length, curvature and
 * angle change, the running length and angle change up to its start, and a lazily created
 * short-term loss record. UpdateGlobalPoints flips the segment's direction. UpdateTendonPoint then
 * writes the segment's end point, tangent and distance into the loss record. CreateCopy carries
 * the global points and the loss state over to a new instance.
 */
namespace App.Prestress
{
    using GALVENO.Geometry3D;

    using GALVENO.Common.Prestress;

    using System;

    using Geometry3D = GALVENO.Geometry3D;

    internal class PrestressSegment {

        /// <summary>
        /// Created only on first access to Losses, so a segment whose losses are never read
        /// allocates no ShortTermLosses; the factory starts the record with an empty TendonPoint3D.
        /// </summary>
        private readonly Lazy<ShortTermLosses> _shortTermLosses;

        public PrestressSegment(
            Geometry3D.IPoint3D point,
            Geometry3D.IPoint3D globalBeginPoint,
            Geometry3D.IPoint3D globalEndPoint,
            Geometry3D.Vector3D globalBeginVector,
            Geometry3D.Vector3D globalEndVector,
            Geometry3D.SegmentType type,
            double length,
            double curvature,
            double angleChange,
            double totalLengthBegin,
            double totalAngleChangeBegin) {

            // The passed points are kept as given: BeginPoint takes point, MidPoint takes
            // globalBeginPoint and EndPoint takes globalEndPoint.
            BeginPoint = point;
            MidPoint = globalBeginPoint;
            EndPoint = globalEndPoint;

            // The global points are new objects built from the coordinates, so later changes to
            // the passed point objects don't reach them.
            GlobalBeginPoint = new Point3D(point.X, point.Y, point.Z);
            GlobalMidPoint = new Point3D(globalBeginPoint.X, globalBeginPoint.Y, globalBeginPoint.Z);
            GlobalEndPoint = new Point3D(globalEndPoint.X, globalEndPoint.Y, globalEndPoint.Z);

            GlobalBeginVector = globalBeginVector;
            GlobalEndVector = globalEndVector;

            Type = type;
            Length = length;
            Curvature = curvature;
            AngleChange = angleChange;

            TotalLengthBegin = totalLengthBegin;
            TotalAngleChangeBegin = totalAngleChangeBegin;
            // Stays zero until a caller sets it; UpdateTendonPoint copies whatever value it holds
            // at call time into the losses.
            ElementId = 0;

            _shortTermLosses = new Lazy<ShortTermLosses>(() => new ShortTermLosses
            {
                TendonPoint = new TendonPoint3D()
            });
        }
        public Geometry3D.IPoint3D BeginPoint { get; set; }

        public Geometry3D.IPoint3D MidPoint { get; set; }

        public Geometry3D.IPoint3D EndPoint { get; set; }

        public Geometry3D.IPoint3D GlobalBeginPoint { get; set; }

        public Geometry3D.IPoint3D GlobalMidPoint { get; set; }

        public Geometry3D.IPoint3D GlobalEndPoint { get; set; }

        /// <summary>
        /// Tangent vector at which the segment touches the begin point.
        /// </summary>
        public Geometry3D.Vector3D GlobalBeginVector { get; set; }

        /// <summary>
        /// Tangent vector at which the segment touches the end point.
        /// </summary>
        public Geometry3D.Vector3D GlobalEndVector { get; set; }

        public Geometry3D.SegmentType Type { get; set; }

        public double Length { get; set; }

        public double Curvature { get; set; }

        public double AngleChange { get; set; }

        public double TotalLengthBegin { get; set; }

        public double TotalAngleChangeBegin { get; set; }

        public int ElementId { get; set; }

        public GALVENO.Common.Prestress.ShortTermLosses Losses => _shortTermLosses.Value;

        /// <summary>
        /// Makes a copy of this segment including its global points and loss state.
        /// </summary>
        /// <returns></returns>
        public PrestressSegment CreateCopy() {
            // The begin, mid and end points are passed as references, so the copy shares those
            // point objects with this segment.
            PrestressSegment localCopy = new PrestressSegment(
                BeginPoint,
                MidPoint,
                EndPoint,
                GlobalBeginVector,
                GlobalEndVector,
                Type,
                Length,
                Curvature,
                AngleChange,
                TotalLengthBegin,
                TotalAngleChangeBegin
                );

            localCopy.ElementId = ElementId;
            // Replaces the globals that the constructor built from the begin, mid and end points
            // with fresh copies of this segment's current globals, which may have been set or
            // swapped separately.
            localCopy.GlobalBeginPoint = new Point3D(GlobalBeginPoint.X, GlobalBeginPoint.Y, GlobalBeginPoint.Z);
            localCopy.GlobalMidPoint = new Point3D(GlobalMidPoint.X, GlobalMidPoint.Y, GlobalMidPoint.Z);
            localCopy.GlobalEndPoint = new Point3D(GlobalEndPoint.X, GlobalEndPoint.Y, GlobalEndPoint.Z);
            // Reading Losses on both segments forces each lazy loss record to exist before the
            // state is copied.
            PrestressLossHelper.CopyLossState(Losses, localCopy.Losses);
            return localCopy;
        }
        /// <summary>
        /// Scales the length and the angle change of the segment by the given ratio
        /// </summary>
        /// <param name="reductionCoeficient"></param>
        public void GetIncrements(double reductionCoeficient, out double length, out double angleChange) {
            // Example: a ratio of 0.5 with Length 4.0 and AngleChange 0.2 gives a length of 2.0
            // and an angleChange of 0.1.
            length = reductionCoeficient * Length;

            angleChange = reductionCoeficient * AngleChange;
        }

        /// <summary>
        ///  Length along the tendon up to the end of the segment
        /// </summary>
        /// <returns></returns>
        public double GetCombinedOffset() {
            // Example: TotalLengthBegin 12.0 and Length 3.0 give 15.0.
            return TotalLengthBegin +
                Length;
        }

        public void UpdateTendonPoint(bool flag, double tendonLength)
        {
            var tendonPoint = new TendonPoint3D();

            // With flag set, the distance is measured from the tendon's far end and the tangent
            // points back. For example, with tendonLength 40 and a combined offset of 15, Distance
            // is 25. Otherwise Distance is 15 and the tangent is kept.
            if (flag == true)
            {
                tendonPoint.Point = new Point3D(GlobalEndPoint.X, GlobalEndPoint.Y, GlobalEndPoint.Z);
                tendonPoint.Tangent = Reverse(GlobalEndVector);
                tendonPoint.Distance = tendonLength - GetCombinedOffset();
            }
            else
            {
                tendonPoint.Point = new Point3D(GlobalEndPoint.X, GlobalEndPoint.Y, GlobalEndPoint.Z);
                tendonPoint.Tangent = GlobalEndVector;
                tendonPoint.Distance = GetCombinedOffset();
            }

            // Replaces the loss record's tendon point with a new instance rather than editing the
            // old one.
            Losses.TendonPoint = tendonPoint;
            Losses.ElementId = ElementId;
        }

        /// <summary>
        /// Reverses the segment: begin and end swap in both the plain and global points, and the
        /// tangents swap and are negated so they follow the new direction. The mid points, lengths
        /// and angles are left unchanged.
        /// </summary>
        public void UpdateGlobalPoints() {
            IPoint3D tempPoint = BeginPoint;

            BeginPoint = EndPoint;
            EndPoint = tempPoint;

            tempPoint = GlobalBeginPoint;

            GlobalBeginPoint = GlobalEndPoint;
            GlobalEndPoint = tempPoint;

            Vector3D tempVector = GlobalBeginVector;

            GlobalBeginVector = Reverse(GlobalEndVector);
            GlobalEndVector = Reverse(tempVector);
        }

        /// <summary>
        /// Returns a new vector with each component negated; the argument is not modified.
        /// </summary>
        private static Vector3D Reverse(Vector3D vector) {
            return new Vector3D(-vector.DirectionX, -vector.DirectionY, -vector.DirectionZ);
        }
    }
}
