/*
 * Keeps a tendon's path as an ordered list of PrestressSegment pieces, along with scalar values
 * (lengths, angles, begin and end ranges) that are exposed as plain properties. The constructor
 * picks a segment-building routine from the merging type of the calculation data, then sets two
 * index values to -1. FindSegmentIndex finds the piece that holds a position. When the position
 * falls inside a piece, it splits that line, circle or parabola piece in two and shifts those
 * index values past the new piece. Static helpers evaluate 2D polylines at an X coordinate, find
 * kinks and classify 3D segments from their two projections. BuildLegacySegments is an older path
 * that breaks a 3D polyline into short pieces and moves them into a local frame.
 */
namespace App.Prestress {
    internal partial class TendonGeometry {
        /// <summary>
        /// Frame that the segment points are mapped into. Among the code here, only
        /// BuildLegacySegments assigns it, and the Transform property gives read-only access to it.
        /// </summary>
        private GALVENO.Geometry3D.IMatrix44 transform;
        /// <summary>
        /// Holds whatever the chosen builder returns in the constructor. Nothing else here changes
        /// it.
        /// </summary>
        private bool isMerged;
        private double totalLength;
        private double totalAngleChange;
        private double frictionRangeBegin;
        private double frictionRangeEnd;
        private double anchorageSetLengthBegin;
        private double anchorageSetLengthEnd;
        private double anchorageSetAngleBegin;
        private double anchorageSetAngleEnd;
        private bool anchorageSetDisappearingBegin;
        private bool anchorageSetDisappearingEnd;
        private int inxCalculationFromBeginRelaxationOnly;
        private int inxCalculationFromBegin;
        private double transmissionLengthBegin;
        private double transmissionLengthEnd;
        private double blanketedLengthBegin;
        private double blanketedLengthEnd;
        /// <summary>
        /// The list object is never replaced, but its contents change. Both builders fill it, and
        /// FindSegmentIndex inserts split pieces into it.
        /// </summary>
        private readonly System.Collections.Generic.IList<PrestressSegment> segments = new System.Collections.Generic.List<PrestressSegment>();

        /// <summary>
        /// Only a data object that also implements ITendonGeometryMerging can select merged
        /// building. Any other object falls back to MergingGeometryType.None and the offset-based
        /// builder.
        /// </summary>
        public TendonGeometry(GALVENO.Services.Prestress.ITendonCalculationData data, double beginOffset, double endOffset) {
            isMerged = false;
            GALVENO.StructModel.Structure.MergingGeometryType mergingType = GALVENO.StructModel.Structure.MergingGeometryType.None;
            // A failed cast leaves merging null, so mergingType keeps its default of None.
            GALVENO.StructModel.Structure.ITendonGeometryMerging merging = data as GALVENO.StructModel.Structure.ITendonGeometryMerging;
            if (merging != null) {
                mergingType = StaticHolder078.Call(merging);
            }
            // beginOffset and endOffset are used only on the None path. The merged builder gets
            // only the data.
            if (mergingType == GALVENO.StructModel.Structure.MergingGeometryType.None) {
                isMerged = BuildSegments(data, beginOffset, endOffset);
            } else if (mergingType == GALVENO.StructModel.Structure.MergingGeometryType.Merged) {
                isMerged = BuildMergedSegments(data);
            } else {
                // Any merging type other than None or Merged stops construction here, before the
                // two index resets below run.
                throw new System.NotImplementedException(MessageCatalog.GetString(3677));
            }
            // Both index values start at -1, which FindSegmentIndex reads as "unset" and does not
            // shift when it inserts a split piece.
            StaticHolder056.Invoke(this, -1);
            SingletonHolder36.Invoke(this, -1);
        }

        public double TotalLength {
            get {
                return totalLength;
            }
            set {
                totalLength = value;
            }
        }

        public double TotalAngleChange {
            get {
                return totalAngleChange;
            }
            set {
                totalAngleChange = value;
            }
        }

        public double FrictionRangeBegin {
            get {
                return frictionRangeBegin;
            }
            set {
                frictionRangeBegin = value;
            }
        }

        public double FrictionRangeEnd {
            get {
                return frictionRangeEnd;
            }
            set {
                frictionRangeEnd = value;
            }
        }

        public double AnchorageSetLengthBegin {
            get {
                return anchorageSetLengthBegin;
            }
            set {
                anchorageSetLengthBegin = value;
            }
        }

        public double AnchorageSetLengthEnd {
            get {
                return anchorageSetLengthEnd;
            }
            set {
                anchorageSetLengthEnd = value;
            }
        }

        public double AnchorageSetAngleBegin {
            get {
                return anchorageSetAngleBegin;
            }
            set {
                anchorageSetAngleBegin = value;
            }
        }

        public double AnchorageSetAngleEnd {
            get {
                return anchorageSetAngleEnd;
            }
            set {
                anchorageSetAngleEnd = value;
            }
        }

        public bool AnchorageSetDisappearingBegin {
            get {
                return anchorageSetDisappearingBegin;
            }
            set {
                anchorageSetDisappearingBegin = value;
            }
        }

        public bool AnchorageSetDisappearingEnd {
            get {
                return anchorageSetDisappearingEnd;
            }
            set {
                anchorageSetDisappearingEnd = value;
            }
        }

        public int InxCalculationFromBeginRelaxationOnly {
            get {
                return inxCalculationFromBeginRelaxationOnly;
            }
            set {
                inxCalculationFromBeginRelaxationOnly = value;
            }
        }

        public int InxCalculationFromBegin {
            get {
                return inxCalculationFromBegin;
            }
            set {
                inxCalculationFromBegin = value;
            }
        }

        public double TransmissionLengthBegin {
            get {
                return transmissionLengthBegin;
            }
            set {
                transmissionLengthBegin = value;
            }
        }

        public double TransmissionLengthEnd {
            get {
                return transmissionLengthEnd;
            }
            set {
                transmissionLengthEnd = value;
            }
        }

        public double BlanketedLengthBegin {
            get {
                return blanketedLengthBegin;
            }
            set {
                blanketedLengthBegin = value;
            }
        }

        public double BlanketedLengthEnd {
            get {
                return blanketedLengthEnd;
            }
            set {
                blanketedLengthEnd = value;
            }
        }

        /// <summary>
        /// Returns the live list, not a copy. Callers that change it change this geometry, and
        /// indices held elsewhere go stale after FindSegmentIndex inserts a piece.
        /// </summary>
        public System.Collections.Generic.IList<PrestressSegment> Segments {
            get {
                return segments;
            }
        }

        public GALVENO.Geometry3D.IMatrix44 Transform {
            get {
                return transform;
            }
        }

        /// <summary>
        /// Set once in the constructor from the builder's return value.
        /// </summary>
        public bool IsMerged {
            get {
                return isMerged;
            }
        }

        /// <summary>
        /// Sets eight numeric values to 0 and two flags to true, each through its own helper. The
        /// segment list and the two index values set in the constructor are left unchanged.
        /// </summary>
        public void ResetState() {
            StaticHolder039.Invoke(this, 0d);
            Marker15.Invoke(this, 0d);
            StaticHolder052.Invoke(this, 0d);
            Marker36.Invoke(this, 0d);
            StaticHolder115.Invoke(this, 0d);
            StateResetHelper.Invoke(this, 0d);
            SingletonHolder01.Invoke(this, true);
            InstanceHolder103.Invoke(this, true);
            InstanceHolder065.Invoke(this, 0d);
            SingletonHolder074.Invoke(this, 0d);
        }

        /// <summary>
        /// Walks the pieces in order and returns the index of the first non-degenerate piece whose
        /// range fits position under the 1e-06 checks. Returns -1 if none fits. A position strictly
        /// inside a piece causes a split: a copy covering the first part is inserted at index i,
        /// and the original is cut down to the rest. The returned index then points at the new
        /// first part, which ends exactly at position. At most one split happens per call, because
        /// the loop stops right after it.
        /// </summary>
        public int FindSegmentIndex(double position) {
            int index = -1;
            // count is taken before any insertion. The comparison after the loop uses it to detect
            // that a split took place.
            int count = SingletonHolder1152.Call(Segments);
            for (int i = 0; i < count; i++) {
                PrestressSegment segment = StaticHolder064.Call(Segments, i);
                // Pieces whose SingletonHolder1342 value passes the SingletonHolder1202 test at
                // 1e-06 are skipped. This keeps the division for ratio below from running on a
                // near-zero denominator.
                if (!SingletonHolder1202.Invoke(SingletonHolder1342.Call(segment), 1e-06)) {
                    // A position that matches the piece's combined offset returns this piece
                    // unsplit. This check runs before the inside-range test, so a point on a
                    // boundary never creates a zero-length piece.
                    if (Marker18.Invoke(position, segment.GetCombinedOffset(), 1e-06)) {
                        index = i;
                        break;
                    }
                    // When Marker14 holds for position against the piece's start offset, this
                    // piece is returned unsplit. This also covers positions that no earlier piece
                    // matched.
                    if (Marker14.Invoke(position, OffsetGetter.Call(segment), 1e-06)) {
                        index = i;
                        break;
                    }
                    if (InstanceHolder048.Invoke(position, OffsetGetter.Call(segment), 1e-06)) {
                        if (Marker14.Invoke(position, segment.GetCombinedOffset(), 1e-06)) {
                            // localLength is the distance from the piece's start offset to
                            // position, and ratio is that distance as a fraction of the piece's
                            // length. Example: offset 10, length 4, position 11 gives localLength
                            // 1 and ratio 0.25.
                            double localLength = position - OffsetGetter.Call(segment);
                            double ratio = localLength / SingletonHolder1342.Call(segment);
                            index = i;
                            // If localLength does not pass Marker14 against the full length, or
                            // does not pass InstanceHolder048 against 0, the index is kept but no
                            // split happens. This stops pieces of almost zero length at either
                            // end.
                            if (!Marker14.Invoke(localLength, SingletonHolder1342.Call(segment), 1e-06)) {
                                break;
                            }
                            if (!InstanceHolder048.Invoke(localLength, 0d, 1e-06)) {
                                break;
                            }
                            // The three shape cases follow one pattern. Build the primary curve,
                            // take points at ratio, ratio/2 and ratio+(1-ratio)/2, copy the piece
                            // for the first part, shrink the original into the second part, do the
                            // same for the secondary curve, set a shared direction at the cut,
                            // copy interpolated losses, and insert the copy.
                            GALVENO.Geometry3D.SegmentType segmentType = SingletonHolder39.Call(segment);
                            switch (segmentType) {
                            case GALVENO.Geometry3D.SegmentType.Line:
                                // The line is rebuilt from the piece's start and end points only.
                                // Its mid point plays no role in where the split falls.
                                GALVENO.Geometry3D.LineSegment3D line = InstanceHolder46.Invoke(InstanceHolder017.Call(segment), EndPointGetter.Call(segment));
                                GALVENO.Geometry3D.IPoint3D lineSplit = null;
                                Marker114.Invoke(line, ratio, ref lineSplit);
                                GALVENO.Geometry3D.IPoint3D lineFirstMid = null;
                                Marker114.Invoke(line, ratio / 2d, ref lineFirstMid);
                                GALVENO.Geometry3D.IPoint3D lineSecondMid = null;
                                // With ratio 0.25, the split point lies at 0.25 and the two new
                                // mid points at 0.125 and 0.625. Each new part then gets a point
                                // halfway along its own range.
                                Marker114.Invoke(line, ratio + (1d - ratio) / 2d, ref lineSecondMid);
                                // The copy becomes the first part. It keeps the original start
                                // point and start offset, and gets the split point as its end and
                                // localLength as its length.
                                PrestressSegment lineFirstPart = segment.CreateCopy();
                                InstanceHolder029.Call(lineFirstPart, lineSplit);
                                StaticHolder084.Call(lineFirstPart, lineFirstMid);
                                SingletonHolder25.Call(lineFirstPart, localLength);
                                InstanceHolder071.Call(lineFirstPart, OffsetGetter.Call(segment));
                                // The original becomes the second part. Its start moves to the
                                // split point, its length drops by localLength, and its offset
                                // moves forward by localLength, so the two parts still cover the
                                // old range without a gap.
                                StartPointSetter.Call(segment, lineSplit);
                                StaticHolder084.Call(segment, lineSecondMid);
                                SingletonHolder25.Call(segment, SingletonHolder1342.Call(segment) - localLength);
                                // OffsetGetter here still returns the old start offset, because
                                // InstanceHolder071 has not changed it yet. Doing this step in
                                // another order would move the offset twice or not at all.
                                InstanceHolder071.Call(segment, OffsetGetter.Call(segment) + localLength);
                                // The secondary curve is built after the primary fields change,
                                // but from getters the primary setters do not touch. It is split
                                // at the same ratio, so both curves break at the same fraction.
                                GALVENO.Geometry3D.LineSegment3D secondaryLine = InstanceHolder46.Invoke(SingletonHolder95.Call(segment), SingletonHolder1042.Call(segment));
                                GALVENO.Geometry3D.IPoint3D secondaryLineSplit = null;
                                Marker114.Invoke(secondaryLine, ratio, ref secondaryLineSplit);
                                GALVENO.Geometry3D.IPoint3D secondaryLineFirstMid = null;
                                Marker114.Invoke(secondaryLine, ratio / 2d, ref secondaryLineFirstMid);
                                GALVENO.Geometry3D.IPoint3D secondaryLineSecondMid = null;
                                Marker114.Invoke(secondaryLine, ratio + (1d - ratio) / 2d, ref secondaryLineSecondMid);
                                InstanceHolder44.Call(lineFirstPart, secondaryLineSplit);
                                SecondaryMidPointSetter.Call(lineFirstPart, secondaryLineFirstMid);
                                SecondaryStartPointSetter.Call(segment, secondaryLineSplit);
                                SecondaryMidPointSetter.Call(segment, secondaryLineSecondMid);
                                // The direction at the cut is built from SingletonHolder13's
                                // vector and ratio times the InstanceHolder03 result of the two
                                // direction vectors. It is set as the first part's end direction
                                // and the second part's start direction, so the two parts share
                                // it.
                                GALVENO.Geometry3D.Vector3D lineDirection = InstanceHolder03.Invoke(Marker60.Call(segment), SingletonHolder13.Call(segment));
                                lineDirection = SingletonHolder139.Invoke(lineDirection, ratio);
                                GALVENO.Geometry3D.Vector3D lineSplitDirection = StaticHolder122.Invoke(SingletonHolder13.Call(segment), lineDirection);
                                InstanceHolder030.Call(lineFirstPart, lineSplitDirection);
                                StaticHolder005.Call(segment, lineSplitDirection);
                                // Only when a piece comes before this one are its losses
                                // interpolated with this piece's losses at ratio and written into
                                // the first part. At index 0, the first part keeps the losses that
                                // CreateCopy gave it.
                                if (i > 0) {
                                    PrestressLossHelper.CopyLossState(PrestressLossHelper.InterpolateLosses(StaticHolder064.Call(Segments, i - 1).Losses, segment.Losses, ratio), lineFirstPart.Losses);
                                }
                                // Inserting at i moves the shrunk original to i+1, so index i now
                                // refers to the new first part.
                                SegmentInserter.Call(Segments, i, lineFirstPart);
                                break;
                            case GALVENO.Geometry3D.SegmentType.Circle:
                                // The arc passes through the piece's start, mid and end points, so
                                // the split points follow the real curve, not the chord.
                                GALVENO.Geometry3D.ArcSegment3D arc = Marker109.Invoke(InstanceHolder017.Call(segment), Marker34.Call(segment), EndPointGetter.Call(segment));
                                // localLength divided by the reciprocal of SingletonHolder082
                                // equals localLength times that value. With localLength 2 and
                                // SingletonHolder082 0.05, arcAngle is 2/20 = 0.1. If the value is
                                // 0, the reciprocal is infinite and arcAngle becomes 0.
                                double arcAngle = localLength / (1d / SingletonHolder082.Call(segment));
                                GALVENO.Geometry3D.IPoint3D arcSplit = null;
                                Marker114.Invoke(arc, ratio, ref arcSplit);
                                GALVENO.Geometry3D.IPoint3D arcFirstMid = null;
                                Marker114.Invoke(arc, ratio / 2d, ref arcFirstMid);
                                GALVENO.Geometry3D.IPoint3D arcSecondMid = null;
                                Marker114.Invoke(arc, ratio + (1d - ratio) / 2d, ref arcSecondMid);
                                PrestressSegment arcFirstPart = segment.CreateCopy();
                                InstanceHolder029.Call(arcFirstPart, arcSplit);
                                StaticHolder084.Call(arcFirstPart, arcFirstMid);
                                SingletonHolder25.Call(arcFirstPart, localLength);
                                InstanceHolder071.Call(arcFirstPart, OffsetGetter.Call(segment));
                                // The first part gets arcAngle as its angle and keeps the original
                                // angle offset. The second part below keeps the remaining angle
                                // and has its angle offset moved forward by arcAngle, so the
                                // running angle stays continuous across the cut.
                                StaticHolder027.Call(arcFirstPart, arcAngle);
                                AngleOffsetSetter.Call(arcFirstPart, InstanceHolder053.Call(segment));
                                StartPointSetter.Call(segment, arcSplit);
                                StaticHolder084.Call(segment, arcSecondMid);
                                SingletonHolder25.Call(segment, SingletonHolder1342.Call(segment) - localLength);
                                InstanceHolder071.Call(segment, OffsetGetter.Call(segment) + localLength);
                                StaticHolder027.Call(segment, Marker88.Call(segment) - arcAngle);
                                AngleOffsetSetter.Call(segment, InstanceHolder053.Call(segment) + arcAngle);
                                GALVENO.Geometry3D.ArcSegment3D secondaryArc = Marker109.Invoke(SingletonHolder95.Call(segment), Marker83.Call(segment), SingletonHolder1042.Call(segment));
                                GALVENO.Geometry3D.IPoint3D secondaryArcSplit = null;
                                Marker114.Invoke(secondaryArc, ratio, ref secondaryArcSplit);
                                GALVENO.Geometry3D.IPoint3D secondaryArcFirstMid = null;
                                Marker114.Invoke(secondaryArc, ratio / 2d, ref secondaryArcFirstMid);
                                GALVENO.Geometry3D.IPoint3D secondaryArcSecondMid = null;
                                Marker114.Invoke(secondaryArc, ratio + (1d - ratio) / 2d, ref secondaryArcSecondMid);
                                InstanceHolder44.Call(arcFirstPart, secondaryArcSplit);
                                SecondaryMidPointSetter.Call(arcFirstPart, secondaryArcFirstMid);
                                SecondaryStartPointSetter.Call(segment, secondaryArcSplit);
                                SecondaryMidPointSetter.Call(segment, secondaryArcSecondMid);
                                GALVENO.Geometry3D.Vector3D arcDirection = InstanceHolder03.Invoke(Marker60.Call(segment), SingletonHolder13.Call(segment));
                                arcDirection = SingletonHolder139.Invoke(arcDirection, ratio);
                                GALVENO.Geometry3D.Vector3D arcSplitDirection = StaticHolder122.Invoke(SingletonHolder13.Call(segment), arcDirection);
                                InstanceHolder030.Call(arcFirstPart, arcSplitDirection);
                                StaticHolder005.Call(segment, arcSplitDirection);
                                if (i > 0) {
                                    PrestressLossHelper.CopyLossState(PrestressLossHelper.InterpolateLosses(StaticHolder064.Call(Segments, i - 1).Losses, segment.Losses, ratio), arcFirstPart.Losses);
                                }
                                SegmentInserter.Call(Segments, i, arcFirstPart);
                                break;
                            case GALVENO.Geometry3D.SegmentType.Parabola:
                                // A parabola piece is handled like the arc case. The same
                                // curvature-based formula gives the angle of the first part, and
                                // the angle and angle offset are shared out the same way.
                                GALVENO.Geometry3D.ParabolaSegment3D parabola = SingletonHolder1132.Invoke(InstanceHolder017.Call(segment), Marker34.Call(segment), EndPointGetter.Call(segment));
                                double parabolaAngle = localLength / (1d / SingletonHolder082.Call(segment));
                                GALVENO.Geometry3D.IPoint3D parabolaSplit = null;
                                Marker114.Invoke(parabola, ratio, ref parabolaSplit);
                                GALVENO.Geometry3D.IPoint3D parabolaFirstMid = null;
                                Marker114.Invoke(parabola, ratio / 2d, ref parabolaFirstMid);
                                GALVENO.Geometry3D.IPoint3D parabolaSecondMid = null;
                                Marker114.Invoke(parabola, ratio + (1d - ratio) / 2d, ref parabolaSecondMid);
                                PrestressSegment parabolaFirstPart = segment.CreateCopy();
                                InstanceHolder029.Call(parabolaFirstPart, parabolaSplit);
                                StaticHolder084.Call(parabolaFirstPart, parabolaFirstMid);
                                SingletonHolder25.Call(parabolaFirstPart, localLength);
                                InstanceHolder071.Call(parabolaFirstPart, OffsetGetter.Call(segment));
                                StaticHolder027.Call(parabolaFirstPart, parabolaAngle);
                                AngleOffsetSetter.Call(parabolaFirstPart, InstanceHolder053.Call(segment));
                                StartPointSetter.Call(segment, parabolaSplit);
                                StaticHolder084.Call(segment, parabolaSecondMid);
                                SingletonHolder25.Call(segment, SingletonHolder1342.Call(segment) - localLength);
                                InstanceHolder071.Call(segment, OffsetGetter.Call(segment) + localLength);
                                StaticHolder027.Call(segment, Marker88.Call(segment) - parabolaAngle);
                                AngleOffsetSetter.Call(segment, InstanceHolder053.Call(segment) + parabolaAngle);
                                GALVENO.Geometry3D.ParabolaSegment3D secondaryParabola = SingletonHolder1132.Invoke(SingletonHolder95.Call(segment), Marker83.Call(segment), SingletonHolder1042.Call(segment));
                                GALVENO.Geometry3D.IPoint3D secondaryParabolaSplit = null;
                                Marker114.Invoke(secondaryParabola, ratio, ref secondaryParabolaSplit);
                                GALVENO.Geometry3D.IPoint3D secondaryParabolaFirstMid = null;
                                Marker114.Invoke(secondaryParabola, ratio / 2d, ref secondaryParabolaFirstMid);
                                GALVENO.Geometry3D.IPoint3D secondaryParabolaSecondMid = null;
                                Marker114.Invoke(secondaryParabola, ratio + (1d - ratio) / 2d, ref secondaryParabolaSecondMid);
                                InstanceHolder44.Call(parabolaFirstPart, secondaryParabolaSplit);
                                SecondaryMidPointSetter.Call(parabolaFirstPart, secondaryParabolaFirstMid);
                                SecondaryStartPointSetter.Call(segment, secondaryParabolaSplit);
                                SecondaryMidPointSetter.Call(segment, secondaryParabolaSecondMid);
                                GALVENO.Geometry3D.Vector3D parabolaDirection = InstanceHolder03.Invoke(Marker60.Call(segment), SingletonHolder13.Call(segment));
                                parabolaDirection = SingletonHolder139.Invoke(parabolaDirection, ratio);
                                GALVENO.Geometry3D.Vector3D parabolaSplitDirection = StaticHolder122.Invoke(SingletonHolder13.Call(segment), parabolaDirection);
                                InstanceHolder030.Call(parabolaFirstPart, parabolaSplitDirection);
                                StaticHolder005.Call(segment, parabolaSplitDirection);
                                if (i > 0) {
                                    PrestressLossHelper.CopyLossState(PrestressLossHelper.InterpolateLosses(StaticHolder064.Call(Segments, i - 1).Losses, segment.Losses, ratio), parabolaFirstPart.Losses);
                                }
                                SegmentInserter.Call(Segments, i, parabolaFirstPart);
                                break;
                            default:
                                // Any other segment type throws. The list is left as it was,
                                // because nothing is inserted before this point in the case.
                                throw InstanceHolder033.Invoke(MessageCatalog.GetString(3577));
                            }
                            // The case breaks only leave the switch. This break leaves the for
                            // loop, so a position never splits more than one piece.
                            break;
                        }
                    }
                }
            }
            // A change in count means one piece was inserted at index. Each index value that is
            // set (not -1) and at or after index is increased by one, so it still points at the
            // same piece it did before.
            if (count != SingletonHolder1152.Call(Segments)) {
                int current;
                if (SingletonHolder1002.Invoke(this) != -1) {
                    // Using >= means an index that pointed at the piece just split now moves to
                    // its second part at index+1.
                    if (SingletonHolder1002.Invoke(this) >= index) {
                        current = SingletonHolder1002.Invoke(this);
                        StaticHolder056.Invoke(this, current + 1);
                    }
                }
                if (Marker86.Invoke(this) != -1) {
                    if (Marker86.Invoke(this) >= index) {
                        current = Marker86.Invoke(this);
                        SingletonHolder36.Invoke(this, current + 1);
                    }
                }
            }
            return index;
        }

        /// <summary>
        /// Maps a running element index across the members in order to that member's local element,
        /// and returns that element's id. Example: members with 3 and 4 elements and elementIndex 5
        /// give the second member's local element 2. Returns 0 for a null list or an index past the
        /// total.
        /// </summary>
        private int GetElementIdAtIndex(System.Collections.Generic.IList<GALVENO.StructModel.Structure.IMember1D> members, int elementIndex) {
            if (members != null) {
                int firstIndex = 0;
                // The enumerator is driven by hand, and the finally block disposes it even when
                // the loop returns early with a match.
                System.Collections.Generic.IEnumerator<GALVENO.StructModel.Structure.IMember1D> enumerator = SingletonHolder53.Call(members);
                try {
                    while (EnumeratorAdvancer.Call(enumerator)) {
                        GALVENO.StructModel.Structure.IMember1D member = InstanceHolder42.Call(enumerator);
                        int elementCount = InstanceHolder059.Call(SingletonHolder115.Call(member));
                        // firstIndex is the running count of elements in earlier members, so the
                        // test is a half-open range [firstIndex, firstIndex + elementCount).
                        if ((firstIndex <= elementIndex) && elementIndex < firstIndex + elementCount) {
                            return ElementIdGetter.Call(StaticHolder081.Call(SingletonHolder115.Call(member), elementIndex - firstIndex));
                        }
                        firstIndex += elementCount;
                    }
                } finally {
                    if (enumerator != null) {
                        EnumeratorDisposer.Call(enumerator);
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Chooses the segment type to use from the 3D segment's own type plus the types of its two
        /// 2D projections, and never returns a simpler type than the 3D type. Example: a 3D line
        /// with one line projection and one circular-arc projection becomes Circle. A 3D Circle
        /// stays Circle only when both projections are lines. Any 3D type outside the three cases
        /// keeps the initial Line.
        /// </summary>
        protected static GALVENO.Geometry3D.SegmentType ResolveSegmentType(GALVENO.Geometry3D.ISegment3D segment, GALVENO.Geometry2D.ISegment2D firstProjection, GALVENO.Geometry2D.ISegment2D secondProjection) {
            GALVENO.Geometry3D.SegmentType result = GALVENO.Geometry3D.SegmentType.Line;
            bool isFirstLine = firstProjection is GALVENO.Geometry2D.LineSegment2D;
            bool isSecondLine = secondProjection is GALVENO.Geometry2D.LineSegment2D;
            // For a 3D Line: both projections lines gives Line, exactly one line plus one circular
            // arc gives Circle, and every other mix gives Parabola.
            switch (InstanceHolder010.Call(segment)) {
            case GALVENO.Geometry3D.SegmentType.Line:
                if (isFirstLine) {
                    if (isSecondLine) {
                        result = GALVENO.Geometry3D.SegmentType.Line;
                    } else if (secondProjection is GALVENO.Geometry2D.CircularArcSegment2D) {
                        result = GALVENO.Geometry3D.SegmentType.Circle;
                    } else {
                        result = GALVENO.Geometry3D.SegmentType.Parabola;
                    }
                } else if (firstProjection is GALVENO.Geometry2D.CircularArcSegment2D) {
                    if (isSecondLine) {
                        result = GALVENO.Geometry3D.SegmentType.Circle;
                    } else {
                        result = GALVENO.Geometry3D.SegmentType.Parabola;
                    }
                } else {
                    result = GALVENO.Geometry3D.SegmentType.Parabola;
                }
                break;
            case GALVENO.Geometry3D.SegmentType.Circle:
                // Both flags were already computed, so the non-short-circuit & gives the same
                // result as &&.
                if (isFirstLine & isSecondLine) {
                    result = GALVENO.Geometry3D.SegmentType.Circle;
                } else {
                    result = GALVENO.Geometry3D.SegmentType.Parabola;
                }
                break;
            case GALVENO.Geometry3D.SegmentType.Parabola:
                result = GALVENO.Geometry3D.SegmentType.Parabola;
                break;
            }
            return result;
        }

        /// <summary>
        /// Treats two doubles as equal when Marker18 holds for them within the given tolerance, so
        /// hash-based LINQ or collection operations can merge values that are close together.
        /// </summary>
        private class ToleranceEqualityComparer : System.Collections.Generic.IEqualityComparer<double> {
            private double tolerance;
            public ToleranceEqualityComparer(double tolerance) {
                this.tolerance = tolerance;
            }
            public bool Equals(double x, double y) {
                return Marker18.Invoke(x, y, tolerance);
            }
            /// <summary>
            /// Every value hashes to 1, so all values fall into one bucket and Equals alone decides
            /// matches. Nearby values within tolerance could otherwise hash differently and never
            /// be compared. The price is a linear scan in hash-based collections.
            /// </summary>
            public int GetHashCode(double x) {
                return 1;
            }
        }

        /// <summary>
        /// Orders doubles with a tolerance band: 0 when Marker18 holds within tolerance, -1 when
        /// Marker14 holds, and 1 otherwise.
        /// </summary>
        private class ToleranceComparer : System.Collections.Generic.IComparer<double> {
            private double tolerance;
            public ToleranceComparer(double tolerance) {
                this.tolerance = tolerance;
            }
            public int Compare(double x, double y) {
                if (Marker18.Invoke(x, y, tolerance)) {
                    return 0;
                }
                if (Marker14.Invoke(x, y, tolerance)) {
                    return -1;
                }
                return 1;
            }
        }

        /// <summary>
        /// Evaluates the polyline at X coordinate x. It returns the index of the segment used, and
        /// through the out parameters the point at x, the tangent, and two more values taken at the
        /// segment parameter solved for x. preferNextSegment, allowExtension and tolerance pass
        /// straight to FindSegmentAtX, which picks the segment.
        /// </summary>
        private static int EvaluateAtX(GALVENO.Geometry2D.IPolyLine2D polyLine, double x, bool preferNextSegment, bool allowExtension, out System.Windows.Point point, out System.Windows.Vector tangent, out double secondaryValue, out double scaledValue, double tolerance) {
            double localOffset = 0d;
            int segmentIndex = FindSegmentAtX(polyLine, x, preferNextSegment, allowExtension, tolerance, out localOffset);
            // When no segment is found, every out value is set to its default and the negative
            // index is returned, so callers must check the result before using the outputs.
            if (segmentIndex < 0) {
                scaledValue = 0d;
                secondaryValue = 0d;
                point = default(System.Windows.Point);
                tangent = default(System.Windows.Vector);
                return segmentIndex;
            }
            // A segment's start is the polyline start for index 0, and for any later segment it is
            // the end of the one before it, because segments store only their end points.
            System.Windows.Point segmentStart = InstanceHolder35.Invoke(PolyLineStartGetter.Call(polyLine));
            if (segmentIndex > 0) {
                segmentStart = InstanceHolder35.Invoke(SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex - 1)));
            }
            GALVENO.Geometry2D.ISegment2D segment = Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex);
            double[] values = InstanceHolder55.Call(segment, ref segmentStart, localOffset, false, tolerance);
            // The X of the result is x itself. Only Y is computed, as the segment's value at
            // localOffset plus the Marker71 value of the segment start.
            point = new System.Windows.Point(x, values[0] + Marker71.Invoke(ref segmentStart));
            // The parameter is solved at tolerance 0 and used three times below, so the tangent
            // and the two extra outputs all refer to the same point on the segment.
            double[] parameters = SegmentParameterSolver.Call(segment, ref segmentStart, localOffset, false, 0d);
            tangent = StaticHolder092.Call(segment, ref segmentStart, parameters[0]);
            scaledValue = SingletonHolder90.Call(segment, ref segmentStart) * parameters[0];
            secondaryValue = InstanceHolder06.Call(segment, ref segmentStart, parameters[0]);
            return segmentIndex;
        }

        /// <summary>
        /// Walks the segments, tracking each one's start in previousEnd, and returns the index of
        /// the segment that holds x along with localOffset, the X distance from that segment's
        /// start. If x matches a segment end, preferNextSegment picks the next segment at offset 0
        /// or keeps this one at its full span. If nothing fits, allowExtension returns the last
        /// segment at its full span; otherwise the result is -1.
        /// </summary>
        private static int FindSegmentAtX(GALVENO.Geometry2D.IPolyLine2D polyLine, double x, bool preferNextSegment, bool allowExtension, double tolerance, out double localOffset) {
            localOffset = 0d;
            System.Windows.Point previousEnd = InstanceHolder35.Invoke(PolyLineStartGetter.Call(polyLine));
            int segmentIndex = 0;
            while (segmentIndex < Marker48.Call(SingletonHolder11.Call(polyLine))) {
                GALVENO.Geometry2D.IdaComPoint2D segmentEnd = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex));
                // The end-point match is checked before the inside-range test, so a joint always
                // resolves through preferNextSegment and not by which range test happens to hold.
                if (Marker18.Invoke(segmentEnd.X, x, tolerance)) {
                    // On the last segment there is no next segment, so even with preferNextSegment
                    // the result stays on this segment at its full X span.
                    if (preferNextSegment) {
                        if (segmentIndex < Marker48.Call(SingletonHolder11.Call(polyLine)) - 1) {
                            localOffset = 0d;
                            return segmentIndex + 1;
                        }
                        GALVENO.Geometry2D.IdaComPoint2D lastEnd = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex));
                        localOffset = lastEnd.X - InstanceHolder40.Invoke(ref previousEnd);
                        return segmentIndex;
                    } else {
                        GALVENO.Geometry2D.IdaComPoint2D currentEnd = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex));
                        localOffset = currentEnd.X - InstanceHolder40.Invoke(ref previousEnd);
                        return segmentIndex;
                    }
                }
                // This branch runs when InstanceHolder025 holds for the start X against x and
                // StaticHolder086 holds for the end X against x. Only here can x snap to a segment
                // boundary.
                if (InstanceHolder025.Invoke(InstanceHolder40.Invoke(ref previousEnd), x, tolerance)) {
                    if (StaticHolder086.Invoke(SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex)).X, x, tolerance)) {
                        // With allowExtension, x snaps to a joint depending on its side of the
                        // span's midpoint. With preferNextSegment, x at or past the midpoint under
                        // InstanceHolder048 moves to the next segment at offset 0. Without it, x
                        // below the midpoint under Marker14 moves to the previous segment at its
                        // full span, or to offset 0 on the first segment.
                        if (allowExtension) {
                            GALVENO.Geometry2D.IdaComPoint2D spanEnd = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex));
                            double span = spanEnd.X - InstanceHolder40.Invoke(ref previousEnd);
                            // Example: a segment spanning X 2 to 6 has span 4 and midX 4. x = 3
                            // without any snapping gives localOffset 1 at the last step of this
                            // branch.
                            double midX = InstanceHolder40.Invoke(ref previousEnd) + span / 2d;
                            if (preferNextSegment) {
                                if (InstanceHolder048.Invoke(x, midX, 1e-10)) {
                                    if (segmentIndex < Marker48.Call(SingletonHolder11.Call(polyLine)) - 1) {
                                        localOffset = 0d;
                                        return segmentIndex + 1;
                                    }
                                    localOffset = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex)).X - InstanceHolder40.Invoke(ref previousEnd);
                                    return segmentIndex;
                                }
                            } else if (Marker14.Invoke(x, midX, 1e-10)) {
                                if (segmentIndex > 0) {
                                    segmentIndex--;
                                    if (segmentIndex == 0) {
                                        previousEnd = InstanceHolder35.Invoke(PolyLineStartGetter.Call(polyLine));
                                    } else {
                                        previousEnd = InstanceHolder35.Invoke(SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex - 1)));
                                    }
                                    GALVENO.Geometry2D.IdaComPoint2D previousSegmentEnd = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex));
                                    localOffset = previousSegmentEnd.X - InstanceHolder40.Invoke(ref previousEnd);
                                    return segmentIndex;
                                } else {
                                    localOffset = 0d;
                                    return segmentIndex;
                                }
                            }
                        }
                        // With no snap taken, localOffset is simply x minus the segment's start X.
                        localOffset = x - InstanceHolder40.Invoke(ref previousEnd);
                        return segmentIndex;
                    }
                }
                previousEnd = InstanceHolder35.Invoke(SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), segmentIndex)));
                segmentIndex++;
            }
            // If x fits no segment, allowExtension clamps the result to the last segment's end.
            // previousEnd is recomputed from the point before that last segment.
            if (allowExtension) {
                int lastIndex = Marker48.Call(SingletonHolder11.Call(polyLine)) - 1;
                if (lastIndex == 0) {
                    previousEnd = InstanceHolder35.Invoke(PolyLineStartGetter.Call(polyLine));
                } else {
                    previousEnd = InstanceHolder35.Invoke(SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), lastIndex - 1)));
                }
                localOffset = SingletonHolder1122.Call(Marker95.Call(SingletonHolder11.Call(polyLine), lastIndex)).X - InstanceHolder40.Invoke(ref previousEnd);
                return lastIndex;
            }
            return -1;
        }

        /// <summary>
        /// Returns the X coordinates of joints where the tangent at the end of one segment
        /// (parameter 1) and the tangent at the start of the next (parameter 0) give a Marker62
        /// value not within 1e-06 of 0. An empty polyline gives an empty list, and a polyline of n
        /// segments gives at most n-1 positions.
        /// </summary>
        private static System.Collections.Generic.IList<double> FindKinkPositions(GALVENO.Geometry2D.IPolyLine2D polyLine) {
            System.Collections.Generic.List<double> positions = Marker129.Invoke();
            if (!System.Linq.Enumerable.Any<GALVENO.Geometry2D.ISegment2D>(SingletonHolder11.Call(polyLine))) {
                return positions;
            }
            System.Windows.Point currentPoint = InstanceHolder35.Invoke(PolyLineStartGetter.Call(polyLine));
            GALVENO.Geometry2D.ISegment2D segment = Marker95.Call(SingletonHolder11.Call(polyLine), 0);
            int i = 1;
            while (i < Marker48.Call(SingletonHolder11.Call(polyLine))) {
                // The outgoing tangent must be taken before currentPoint moves forward, because it
                // is evaluated relative to the start of the previous segment.
                System.Windows.Vector outgoing = StaticHolder092.Call(segment, ref currentPoint, 1d);
                currentPoint = InstanceHolder35.Invoke(SingletonHolder1122.Call(segment));
                segment = Marker95.Call(SingletonHolder11.Call(polyLine), i);
                System.Windows.Vector incoming = StaticHolder092.Call(segment, ref currentPoint, 0d);
                // The recorded position is the joint's X, which is the end point of the previous
                // segment.
                if (!Marker18.Invoke(Marker62.Invoke(outgoing, incoming), 0d, 1e-06)) {
                    SingletonHolder076.Call(positions, InstanceHolder40.Invoke(ref currentPoint));
                }
                i++;
            }
            return positions;
        }

        /// <summary>
        /// Clears the segments and rebuilds them from the data's first 3D polyline. Degenerate
        /// pieces are dropped, and lines, circles and parabolas are cut into pieces limited by
        /// length or angle, each tagged with the running length and angle reached before it. All
        /// points are then mapped into a frame whose origin is the first point, and shared joint
        /// points are linked. Any other segment type throws after part of the list has been built.
        /// </summary>
        [System.Obsolete("Old geometry")]
        protected void BuildLegacySegments(GALVENO.Services.Prestress.ITendonCalculationData data) {
            ListClearer.Call(segments);
            GALVENO.Geometry3D.IPolyLine3D polyLine = SingletonHolder89.Call(SingletonHolder16.Call(InstanceHolder039.Call(data)), 0);
            // For End or EndAndBegin indications, the polyline is adjusted by PolyLineAdjuster
            // before it is split into pieces.
            if ((StaticHolder018.Call(data) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.End) || (StaticHolder018.Call(data) == GALVENO.StructModel.Libraries.Prestress.TendonIndication.EndAndBegin)) {
                polyLine = PolyLineAdjuster.Invoke(polyLine);
            }
            // The running length and angle start at 0. Each new piece records the values reached
            // before it, and they grow as pieces are appended.
            AccumulatedLengthSetter.Invoke(this, 0d);
            SingletonHolder048.Invoke(this, 0d);
            PrestressSegment newSegment;
            GALVENO.Geometry3D.Vector3D normal = default(GALVENO.Geometry3D.Vector3D);
            // The normal starts as (0, 0, 1) and PlaneNormalFinder may update it from the
            // polyline.
            StaticHolder058.Invoke(ref normal, 0d, 0d, 1d);
            PlaneNormalFinder.Invoke(polyLine, ref normal);
            GALVENO.Geometry3D.IPoint3D previousEnd;
            for (int i = 0; i < StaticHolder051.Call(polyLine); i++) {
                GALVENO.Geometry3D.ISegment3D segment = PolyLineSegmentGetter.Call(polyLine, i);
                double length = 0d;
                double curvature = 0d;
                double angle = 0d;
                length = SingletonHolder002.Invoke(segment);
                // A segment whose length passes the SingletonHolder1202 test at 1e-06 is removed
                // from the polyline, and i is stepped back so the segment that moves into slot i
                // is checked next and not skipped.
                if (SingletonHolder1202.Invoke(length, 1e-06)) {
                    Marker103.Call(polyLine, i);
                    i--;
                } else {
                    // Before the first real piece, a zero-length Line seed is added whose start,
                    // mid and end all equal that piece's start. As a result, any polyline with one
                    // non-degenerate segment yields at least two pieces.
                    if (!System.Linq.Enumerable.Any<PrestressSegment>(segments)) {
                        newSegment = new PrestressSegment(InstanceHolder022.Call(segment), InstanceHolder022.Call(segment), InstanceHolder022.Call(segment), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), GALVENO.Geometry3D.SegmentType.Line, 0d, 0d, 0d, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                        InstanceHolder009.Call(segments, newSegment);
                    }
                    if (InstanceHolder010.Call(segment) == GALVENO.Geometry3D.SegmentType.Line) {
                        // The maximum line piece length is 1 / (3 × SingletonHolder030). Example:
                        // a value of 0.01 gives about 33.33, so a 50-long line is cut while a
                        // 20-long one is kept whole.
                        double maxLineLength = 1d / (SingletonHolder030.Call(data) * 3d);
                        if (maxLineLength > length) {
                            GALVENO.Geometry3D.IPoint3D midPoint = null;
                            Marker114.Invoke(segment, 0.5, ref midPoint);
                            newSegment = new PrestressSegment(InstanceHolder022.Call(segment), midPoint, InstanceHolder48.Call(segment), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(segment), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                            InstanceHolder009.Call(segments, newSegment);
                            AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                        } else {
                            // Example: length 50 with a maximum of 33.33 gives ceiling(1.5) = 2,
                            // so partLength is 25. The number of pieces actually added is whatever
                            // InstanceHolder29 puts into parts, and each piece's own length is
                            // measured again.
                            double partCount = CeilingHelper.Invoke(length / maxLineLength);
                            double partLength = length / partCount;
                            GALVENO.Geometry3D.IPolyLine3D parts = Marker05.Invoke();
                            normal = InstanceHolder079.Invoke(segment);
                            InstanceHolder29.Invoke(segment, normal, partLength, parts);
                            for (int partsCount = StaticHolder051.Call(parts), j = 0; j < partsCount; j++) {
                                GALVENO.Geometry3D.ISegment3D part = PolyLineSegmentGetter.Call(parts, j);
                                length = SingletonHolder002.Invoke(part);
                                GALVENO.Geometry3D.IPoint3D partMidPoint = null;
                                Marker114.Invoke(part, 0.5, ref partMidPoint);
                                newSegment = new PrestressSegment(InstanceHolder022.Call(part), partMidPoint, InstanceHolder48.Call(part), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(part), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                                InstanceHolder009.Call(segments, newSegment);
                                AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                            }
                        }
                    } else if (InstanceHolder010.Call(segment) == GALVENO.Geometry3D.SegmentType.Circle) {
                        // Circle pieces are limited to 5 degrees each (π/36, about 0.0873 rad).
                        // With radius 20 that limit is about 1.745 in length, so an arc shorter
                        // than that stays whole, with curvature 1/radius.
                        angle = InstanceHolder004.Invoke((GALVENO.Geometry3D.IArcSegment3D)segment);
                        double radius = InstanceHolder058.Invoke((GALVENO.Geometry3D.IArcSegment3D)segment, 1e-20);
                        double maxAngle = 5d * System.Math.PI / 180d;
                        double maxArcLength = radius * maxAngle;
                        if (maxArcLength > length) {
                            curvature = 1d / radius;
                            newSegment = new PrestressSegment(InstanceHolder022.Call(segment), Marker123.Call(segment as GALVENO.Geometry3D.IArcSegment3D), InstanceHolder48.Call(segment), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(segment), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                            InstanceHolder009.Call(segments, newSegment);
                            AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                            SingletonHolder048.Invoke(this, AccumulatedAngleGetter.Invoke(this) + angle);
                        } else {
                            // Example: length 5 and a 1.745 limit give ceiling(2.86) = 3 pieces.
                            // Dividing by length makes step a parameter fraction of 1/3, so the
                            // pieces are cut at parameters 1/3, 2/3 and 1.
                            double partCount = CeilingHelper.Invoke(length / maxArcLength);
                            double step = length / partCount;
                            step /= length;
                            GALVENO.Geometry3D.IPoint3D midPoint = null;
                            GALVENO.Geometry3D.IPoint3D endPoint = null;
                            GALVENO.Geometry3D.IPoint3D startPoint = SingletonHolder1272.Invoke(InstanceHolder022.Call(segment));
                            double position;
                            // Each piece is rebuilt as a three-point arc through its start, mid
                            // and end, so its angle and length are measured again. Its curvature
                            // still uses the full arc's radius.
                            for (position = step; Marker14.Invoke(position, 1d, 1e-06); position += step) {
                                if (Marker114.Invoke(segment, position - step / 2d, ref midPoint)) {
                                    if (Marker114.Invoke(segment, position, ref endPoint)) {
                                        GALVENO.Geometry3D.IArcSegment3D arcPart = Marker109.Invoke(startPoint, midPoint, endPoint);
                                        angle = InstanceHolder004.Invoke(arcPart);
                                        length = SingletonHolder002.Invoke(arcPart);
                                        curvature = 1d / radius;
                                        newSegment = new PrestressSegment(InstanceHolder022.Call(arcPart), Marker123.Call(arcPart), InstanceHolder48.Call(arcPart), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(arcPart), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                                        InstanceHolder009.Call(segments, newSegment);
                                        AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                                        SingletonHolder048.Invoke(this, AccumulatedAngleGetter.Invoke(this) + angle);
                                    }
                                }
                                startPoint = startPoint = SingletonHolder1272.Invoke(endPoint);
                            }
                            // The closing piece always ends at parameter 1. Its mid point lies
                            // half a step before 1, so the last piece reaches the true end point
                            // even when the steps do not add up to exactly 1.
                            if (Marker114.Invoke(segment, 1d - step / 2d, ref midPoint)) {
                                if (Marker114.Invoke(segment, 1d, ref endPoint)) {
                                    GALVENO.Geometry3D.IArcSegment3D lastArcPart = Marker109.Invoke(startPoint, midPoint, endPoint);
                                    angle = InstanceHolder004.Invoke(lastArcPart);
                                    length = SingletonHolder002.Invoke(lastArcPart);
                                    curvature = 1d / radius;
                                    newSegment = new PrestressSegment(InstanceHolder022.Call(lastArcPart), Marker123.Call(lastArcPart), InstanceHolder48.Call(lastArcPart), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(lastArcPart), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                                    InstanceHolder009.Call(segments, newSegment);
                                    AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                                    SingletonHolder048.Invoke(this, AccumulatedAngleGetter.Invoke(this) + angle);
                                }
                            }
                        }
                    } else if (InstanceHolder010.Call(segment) == GALVENO.Geometry3D.SegmentType.Parabola) {
                        // Parabola pieces use the same 5-degree limit. Marker03 fills parameters
                        // with the cut points along the segment, and each interval between
                        // consecutive parameters becomes one piece.
                        double maxAngle = 5d * System.Math.PI / 180d;
                        System.Collections.Generic.IList<double> parameters = Marker129.Invoke();
                        Marker03.Invoke(segment as GALVENO.Geometry3D.IArcSegment3D, maxAngle, ref parameters, 4);
                        double originalLength = length;
                        double originalAngle = InstanceHolder004.Invoke(segment as GALVENO.Geometry3D.IArcSegment3D);
                        double defaultRadius = Marker31.Invoke(segment as GALVENO.Geometry3D.IArcSegment3D, 0.5, 1e-20);
                        // The fallback radius is SingletonHolder59 of length over angle. When the
                        // angle is within 1e-09 of zero, it is 1000000 instead, which avoids
                        // dividing by a near-zero angle on an almost straight parabola.
                        if (!SingletonHolder1202.Invoke(originalAngle, 1e-09)) {
                            defaultRadius = SingletonHolder59.Invoke(originalLength / originalAngle);
                        } else {
                            defaultRadius = 1000000d;
                        }
                        int parameterCount = InstanceHolder101.Call(parameters);
                        GALVENO.Geometry3D.IPoint3D midPoint = null;
                        GALVENO.Geometry3D.IPoint3D endPoint = null;
                        GALVENO.Geometry3D.IPoint3D startPoint = SingletonHolder1272.Invoke(InstanceHolder022.Call(segment));
                        double partRadius;
                        for (int k = 1; k < parameterCount; k++) {
                            if (Marker114.Invoke(segment, ListItemGetter.Call(parameters, k - 1) + ((ListItemGetter.Call(parameters, k) - ListItemGetter.Call(parameters, k - 1)) / 2d), ref midPoint)) {
                                if (Marker114.Invoke(segment, ListItemGetter.Call(parameters, k), ref endPoint)) {
                                    GALVENO.Geometry3D.IArcSegment3D parabolaPart = SingletonHolder1132.Invoke(startPoint, midPoint, endPoint);
                                    angle = InstanceHolder004.Invoke(parabolaPart);
                                    length = SingletonHolder002.Invoke(parabolaPart);
                                    partRadius = Marker31.Invoke(parabolaPart, 0.5, 1e-20);
                                    if (!SingletonHolder1202.Invoke(angle, 1e-09)) {
                                        partRadius = SingletonHolder59.Invoke(length / angle);
                                    } else {
                                        partRadius = defaultRadius;
                                    }
                                    // When a piece's measured angle, length or radius is near
                                    // zero, the piece takes its share of the whole segment
                                    // instead. Example: original length 10, angle 0.2 and a
                                    // parameter span of 0.25 give length 2.5, angle 0.05 and the
                                    // fallback radius.
                                    if (SingletonHolder1202.Invoke(angle, 1e-09) || (SingletonHolder1202.Invoke(length, 1e-09) || SingletonHolder1202.Invoke(partRadius, 1e-09))) {
                                        double parameterSpan = ListItemGetter.Call(parameters, k) - ListItemGetter.Call(parameters, k - 1);
                                        length = originalLength * parameterSpan;
                                        angle = originalAngle * parameterSpan;
                                        partRadius = defaultRadius;
                                    }
                                    // Curvature is always 1 / partRadius. Because of the fallbacks
                                    // above, partRadius is never a value that passed the near-zero
                                    // test at 1e-09.
                                    curvature = 1d / partRadius;
                                    newSegment = new PrestressSegment(InstanceHolder022.Call(parabolaPart), Marker123.Call(parabolaPart), InstanceHolder48.Call(parabolaPart), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), new GALVENO.Geometry3D.Vector3D(1d, 0d, 0d), InstanceHolder010.Call(parabolaPart), length, curvature, angle, Marker40.Invoke(this), AccumulatedAngleGetter.Invoke(this));
                                    InstanceHolder009.Call(segments, newSegment);
                                    AccumulatedLengthSetter.Invoke(this, Marker40.Invoke(this) + length);
                                    SingletonHolder048.Invoke(this, AccumulatedAngleGetter.Invoke(this) + angle);
                                }
                            }
                            startPoint = startPoint = SingletonHolder1272.Invoke(endPoint);
                        }
                    } else {
                        // Any segment type other than Line, Circle or Parabola throws, leaving the
                        // pieces built so far in the list.
                        throw InstanceHolder033.Invoke(MessageCatalog.GetString(3628));
                    }
                }
            }
            // The transform is recomputed from the finished list every time, so earlier values
            // never carry over.
            transform = null;
            GALVENO.Geometry3D.IPoint3D firstPoint, lastPoint;
            GALVENO.Geometry3D.Vector3D axis, globalX = default(GALVENO.Geometry3D.Vector3D);
            double deviation;
            GALVENO.Geometry3D.Vector3D work, normalAxis, thirdAxis;
            GALVENO.Geometry3D.CoordSystemByVector coordSystem;
            GALVENO.Geometry3D.CoordSystemByZup zUpSystem, alignedSystem;
            GALVENO.Geometry3D.CoordSystemByVector defaultSystem;
            // With more than one piece, the frame's first axis runs from the first piece's start
            // to the last piece's end, and its origin is the first point. With one piece or none,
            // a default system at the origin is used.
            if (SingletonHolder1152.Call(segments) > 1) {
                firstPoint = InstanceHolder017.Call(StaticHolder064.Call(segments, 0));
                lastPoint = EndPointGetter.Call(StaticHolder064.Call(segments, SingletonHolder1152.Call(segments) - 1));
                work = SingletonHolder09.Invoke(lastPoint, firstPoint);
                axis = SingletonHolder073.Invoke(ref work);
                StaticHolder058.Invoke(ref globalX, 1d, 0d, 0d);
                deviation = Marker11.Invoke(axis, globalX);
                // The two other axes come from Marker37 applied to the axis and global X, and then
                // to the axis and that result. This runs only when the axis neither matches global
                // X nor gives a near-zero deviation. Both of those other cases fall back to the
                // system built by StaticHolder001 and fixed by the first and last points.
                if (!VectorMatchChecker.Invoke(axis, globalX, 1e-10)) {
                    if (!SingletonHolder1202.Invoke(deviation, 1e-10)) {
                        work = Marker37.Invoke(axis, globalX);
                        normalAxis = SingletonHolder073.Invoke(ref work);
                        work = Marker37.Invoke(axis, normalAxis);
                        thirdAxis = SingletonHolder073.Invoke(ref work);
                        coordSystem = SingletonHolder97.Invoke(axis, thirdAxis, normalAxis);
                        transform = InstanceHolder002.Call(coordSystem, firstPoint);
                    } else {
                        zUpSystem = StaticHolder001.Invoke();
                        transform = SingletonHolder133.Call(zUpSystem, firstPoint, lastPoint);
                    }
                } else {
                    alignedSystem = StaticHolder001.Invoke();
                    transform = SingletonHolder133.Call(alignedSystem, firstPoint, lastPoint);
                }
            } else {
                defaultSystem = StaticHolder083.Invoke();
                transform = InstanceHolder002.Call(defaultSystem, StaticHolder031.Invoke(0d, 0d, 0d));
            }
            // The loop below maps each piece's points through the transform. Only the first
            // piece's start is transformed. Every later start is the previous piece's
            // already-transformed end object, so neighbouring pieces share one joint point.
            previousEnd = null;
            System.Collections.Generic.IEnumerator<PrestressSegment> enumerator = SingletonHolder063.Call(segments);
            try {
                while (EnumeratorAdvancer.Call(enumerator)) {
                    PrestressSegment item = InstanceHolder07.Call(enumerator);
                    if (previousEnd == null) {
                        // Each start must be set before its piece's end is overwritten, because
                        // previousEnd is read from the end after that piece has been transformed.
                        StartPointSetter.Call(item, Marker45.Call(transform, InstanceHolder017.Call(item)));
                    } else {
                        StartPointSetter.Call(item, previousEnd);
                    }
                    StaticHolder084.Call(item, Marker45.Call(transform, Marker34.Call(item)));
                    InstanceHolder029.Call(item, Marker45.Call(transform, EndPointGetter.Call(item)));
                    previousEnd = EndPointGetter.Call(item);
                }
            } finally {
                if (enumerator != null) {
                    EnumeratorDisposer.Call(enumerator);
                }
            }
        }
    }
}
