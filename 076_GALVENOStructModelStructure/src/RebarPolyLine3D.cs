/*
 * Holds a rebar polyline as a start point followed by an ordered list of line and three-point arc
 * segments. Each segment stores only its end point, so segment i runs from the previous segment's
 * end (or from the start point when i = 0) to its own end. The copy constructor rebuilds every
 * point and segment, so points on the copy can be moved without touching the source.
 * InsertSegmentAfterSegment and RemoveAt mark the affected segments and the polyline as modified.
 * OffsideExistingVerticesRebarStirrup works on such a copy, pushing apart end points that coincide
 * with earlier vertices by one rebar diameter each, and hands arcs to OffsideArcVerticesRebar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Polyline in 3D space
    /// </summary>
    public class RebarPolyLine3D : PersistentBase, IRebarPolyLine3D
    {
        #region Properties and functions

        /// <summary>
        /// The first vertex of the polyline. Segments store only their end points, so this is where
        /// segment 0 begins.
        /// </summary>
        private IRebarPoint3D startPoint = null;
        /// <summary>
        /// The order of this list defines the shape, because each segment starts where the one
        /// before it ends.
        /// </summary>
        private IList<IRebarSegment3DBase> segments;

        public RebarPolyLine3D()
        {
            startPoint = new RebarPoint3D();
            segments = new List<IRebarSegment3DBase>();
        }

        public RebarPolyLine3D(IRebarPolyLine3D source)
        {
            // Points and segments are rebuilt through copy constructors that allocate new point
            // objects, so geometry moved on the copy leaves the source untouched.
            startPoint = new RebarPoint3D(source.StartPoint);
            segments = new List<IRebarSegment3DBase>();

            foreach (IRebarSegment3DBase segment in source.Segments)
            {
                if (segment is IRebarSegment3DLine)
                {
                    RebarSegment3DLine s = new RebarSegment3DLine((segment as RebarSegment3DLine));
                    segments.Add(s);
                }
                else if (segment is IRebarSegment3DArc3Pts)
                {
                    RebarSegment3DArc3Pts s = new RebarSegment3DArc3Pts(segment as RebarSegment3DArc3Pts);
                    segments.Add(s);
                }
                else
                {
                    // Only line and three-point arc segments can be copied; any other segment type
                    // aborts the copy.
                    throw (new System.NotSupportedException());
                }
            }
        }

        /// <summary>
        /// Geometric parameters of start point
        /// </summary>
        public IRebarPoint3D StartPoint
        {
            get
            {
                return startPoint;
            }
            set
            {
                // Interface-typed operands compare by reference here. Assigning a different
                // instance with equal coordinates still calls Modify, while reassigning the same
                // instance does not.
                if (startPoint != value)
                {
                    startPoint = value;
                    Modify();
                }
            }
        }

        /// <summary>
        /// Number of polyline segments
        /// </summary>
        [XmlIgnore]
        public int Count
        {
            get
            {
                if (segments == null)
                    return 0;
                return segments.Count;
            }
        }

        /// <summary>
        /// All segments in list
        /// </summary>
        [XmlIgnore]
        public IEnumerable<IRebarSegment3DBase> Segments
        {
            get
            {
                return segments;
            }
        }

        /// <summary>
        /// Set or get segment by index in list
        /// </summary>
        /// <param name="index">Index</param>
        /// <returns>Segment</returns>
        public IRebarSegment3DBase this[int index]
        {
            get
            {
                return segments[index];
            }
            set
            {
                // Replaces the segment without calling Modify, as Add, Clear and Insert also do.
                // Among the list edits, only InsertSegmentAfterSegment and RemoveAt mark the
                // polyline as modified.
                segments[index] = value;
            }
        }

        /// <summary>
        /// Adds a segment after the polyline
        /// </summary>
        /// <param name="segment">Segment</param>
        public void Add(IRebarSegment3DBase segment)
        {
            segments.Add(segment);
        }

        /// <summary>
        /// Removes all segments from the polyline
        /// </summary>
        public void Clear()
        {
            segments.Clear();
        }

        /// <summary>
        /// Inserts segment at a specific point
        /// </summary>
        /// <param name="index">Index</param>
        /// <param name="item">Segment</param>
        public void Insert(int index, IRebarSegment3DBase item)
        {
            segments.Insert(index, item);
        }

        /// <summary>
        /// Inserts segment after specified segment
        /// </summary>
        /// <param name="baseSegment">Base segment</param>
        /// <param name="segmentToInsert">Segment to be inserted</param>
        public void InsertSegmentAfterSegment(IRebarSegment3DBase baseSegment, IRebarSegment3DBase segmentToInsert)
        {
            // Geometry changed, NotifyChanges before actual change
            int index = segments.IndexOf(baseSegment);
            // IndexOf gives -1 when the base segment is not in the list. That case is reported as
            // an ArgumentException before anything is marked modified.
            if (index == -1)
                throw (new System.ArgumentException("PolyLine3D InsertAfter : Segment not found"));

            ((IModelItem)baseSegment).Modify();

            // For example, a base segment at index 2 puts the new segment at index 3 and shifts
            // every later segment up by one.
            segments.Insert(index + 1, segmentToInsert);

            Modify();
        }

        /// <summary>
        /// Remove segment from a specified index in list
        /// </summary>
        /// <param name="index">Index</param>
        public void RemoveAt(int index)
        {
            int dim = segments.Count;
            // Index -1 is what Remove passes when its segment is absent, so that case becomes an
            // ArgumentException.
            if (index == -1)
                throw new ArgumentException("Segment is not included in polyline");

            // Neighbours are marked modified only for an interior segment of a polyline with more
            // than two segments, because segment index+1 will then start from segment index-1's
            // end point. For example, dim 5 and index 2 mark segments 1 and 3.
            if ((index != 0) && (index != dim - 1) && (dim > 2))
            {
                IRebarSegment3DBase prev;
                IRebarSegment3DBase next;
                if (index == 0)
                {
                    prev = segments[dim - 1];
                    next = segments[1];
                }
                else if (index == dim - 1)
                {
                    prev = segments[index - 1];
                    next = segments[0];
                }
                else
                {
                    prev = segments[index - 1];
                    next = segments[index + 1];
                }
                ((IModelItem)prev).Modify();
                ((IModelItem)next).Modify();
            }

            segments.RemoveAt(index);
            Modify();
        }

        /// <summary>
        /// Remove instance of the segment in list
        /// </summary>
        /// <param name="segment">Segment which should be removed</param>
        public int Remove(IRebarSegment3DBase segment)
        {
            // Returns the removed index. A missing segment never reaches the return, because
            // RemoveAt throws on -1.
            int index = segments.IndexOf(segment);
            RemoveAt(index);
            return index;
        }

        public override void OnLoad()
        {
            base.OnLoad();
        }

        /// <summary>
        /// Event handler method for geometry changes occurred in persistent  storage 
        /// </summary>
        /// <param name="sender">Sender object</param>
        private void OnGeometryChanged(object sender)
        {
            // Any property change reported by a watched item is passed on as a change of the whole
            // polyline.
            NotifyAllChanges();
        }

        protected override bool ReceiveWeakEventTo(Type managerType, object sender, EventArgs e)
        {
            // The base handler runs first, but its result is ignored. Only property-change
            // notifications are reported as handled (true); every other manager returns false.
            base.ReceiveWeakEventTo(managerType, sender, e);
            if (managerType == typeof(GALVENO.DataModel.PropertyChangedEventManager))
            {
                OnGeometryChanged(sender);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Off the side existing vertices rebar.
        /// </summary>
        /// <param name="isHookExist">isStartHookExist or isEndHookExist</param>
        /// <param name="rebarDiameter">Rebar diameter</param>
        /// <param name="offsideDirection">Offside direction</param>
        /// <param name="offsideValue">Offside value</param>
        public IRebarPolyLine3D OffsideExistingVerticesRebarStirrup(bool isHookExist, double rebarDiameter, Vector3D offsideDirection, ref double offsideValue)
        {
            RebarPolyLine3D geometry = this;
            if (geometry == null)
                return null;
            // The method works on a deep copy, so this polyline keeps its coordinates; the copy's
            // points are moved in place below.
            IRebarPolyLine3D offsidedStirrupGeometry = new RebarPolyLine3D(geometry);
            double currentOffsideValue = 0, offsetValue = 0;
            // The rebar diameter doubles as the tolerance for deciding whether two vertices
            // coincide.
            double eps = rebarDiameter;
            // offside base geometry by rebar diameter
            for (int i = 0; i < offsidedStirrupGeometry.Count; i++)
            {
                // The offset is counted afresh for each segment end point: one diameter for each
                // earlier vertex it lies on.
                currentOffsideValue = 0;
                if (offsidedStirrupGeometry[i].EndPoint.IsEqual(offsidedStirrupGeometry.StartPoint, eps))
                {
                    // An end point back on the start point closes the stirrup, so it is pushed by
                    // one diameter. The exception is the last segment without a hook, whose
                    // closing vertex stays on the start point. For example, in a closed rectangle
                    // of four lines with diameter 12, segment 3 ends on the start point and moves
                    // 12 only when isHookExist is true.
                    if (i < offsidedStirrupGeometry.Count - 1 || isHookExist)
                        currentOffsideValue = currentOffsideValue + rebarDiameter;

                }
                else
                {
                    for (int jj = 0; jj < i; jj++)
                    {
                        // Earlier end points are compared at their already shifted positions. Two
                        // earlier matches give two diameters, for example 24 for diameter 12.
                        if (offsidedStirrupGeometry[i].EndPoint.IsEqual(offsidedStirrupGeometry[jj].EndPoint, eps))
                        {
                            currentOffsideValue = currentOffsideValue + rebarDiameter;
                        }
                    }
                }
                if (offsidedStirrupGeometry[i] is IRebarSegment3DLine)
                {
                    // For a line segment, only its end point is moved along offsideDirection by
                    // the counted amount.
                    GeomOperation.Move(offsidedStirrupGeometry[i].EndPoint, offsideDirection, currentOffsideValue);
                }
                else if (offsidedStirrupGeometry[i] is IRebarSegment3DArc3Pts)
                {
                    // Arcs with no offset are skipped before the frame computation.
                    if ((currentOffsideValue).IsZero())
                        continue;
                    IRebarSegment3DArc3Pts rebarGeometryArc = (offsidedStirrupGeometry[i] as IRebarSegment3DArc3Pts);
                    IPoint3D startPt = null;
                    // The arc starts at the polyline start point for segment 0, otherwise at the
                    // previous segment's end point, which may already have been moved.
                    if (i == 0)
                        startPt = offsidedStirrupGeometry.StartPoint;
                    else
                        startPt = offsidedStirrupGeometry[i - 1].EndPoint;
                    var point = OffsideArcVerticesRebar(startPt, offsidedStirrupGeometry[i].EndPoint, rebarGeometryArc.IntermedPoint, offsideDirection, currentOffsideValue);
                    if (point.OffsetEndPoint)
                    {
                        // Coordinates are written into the existing point objects rather than
                        // replacing them, so the segment keeps its own point instances.
                        offsidedStirrupGeometry[i].EndPoint.X = point.EndPoint.X;
                        offsidedStirrupGeometry[i].EndPoint.Y = point.EndPoint.Y;
                        offsidedStirrupGeometry[i].EndPoint.Z = point.EndPoint.Z;
                        rebarGeometryArc.IntermedPoint.X = point.InterPoint.X;
                        rebarGeometryArc.IntermedPoint.Y = point.InterPoint.Y;
                        rebarGeometryArc.IntermedPoint.Z = point.InterPoint.Z;
                    }
                }
                else
                {
                    throw (new System.NotSupportedException());
                }

                // offsetValue ends up as the largest per-vertex offset, and the caller's
                // offsideValue grows by that amount at the end.
                if (offsetValue < currentOffsideValue)
                {
                    offsetValue = currentOffsideValue;
                }
            }
            // A nonzero incoming offsideValue translates the whole copy: the start point, every
            // end point and, for arcs, the intermediate point as well.
            if (!offsideValue.IsZero())
            {
                GeomOperation.Move(offsidedStirrupGeometry.StartPoint, offsideDirection, offsideValue);
                // The loop reads this polyline's segments to pick each type but moves the matching
                // points of the copy; both lists have the same count.
                for (int jj = 0; jj < geometry.Count; jj++)
                {
                    if (geometry[jj] is IRebarSegment3DLine)
                    {
                        GeomOperation.Move(offsidedStirrupGeometry[jj].EndPoint, offsideDirection, offsideValue);
                    }
                    else if (geometry[jj] is IRebarSegment3DArc3Pts)
                    {
                        GeomOperation.Move(offsidedStirrupGeometry[jj].EndPoint, offsideDirection, offsideValue);
                        GeomOperation.Move((offsidedStirrupGeometry[jj] as IRebarSegment3DArc3Pts).IntermedPoint, offsideDirection, offsideValue);
                    }
                    else
                    {
                        throw (new System.NotSupportedException());
                    }
                }
            }
            // Example: an incoming value of 10 and a largest vertex offset of 12 shift the copy by
            // 10 overall and leave offsideValue at 22.
            offsideValue = offsideValue + offsetValue;
            return offsidedStirrupGeometry;

        }
        /// <summary>
        /// Off the side existing arc vertices rebar.
        /// </summary>
        /// <returns>The existing arc vertices rebar offside.</returns>
        /// <param name="startPt">Start pt.</param>
        /// <param name="endPt">End pt.</param>
        /// <param name="intermedPt">Intermed pt.</param>
        /// <param name="offsideDirection">Offside direction</param>
        /// <param name="offsideValue">Input offside value</param>
        public (bool OffsetEndPoint, IPoint3D EndPoint, IPoint3D InterPoint) OffsideArcVerticesRebar(IPoint3D startPt, IPoint3D endPt, IPoint3D intermedPt, Vector3D offsideDirection, double offsideValue)
        {
            // With no offset, the original points are returned and the false flag tells the caller
            // not to copy them back.
            if (offsideValue.IsZero())
                return (false, endPt, intermedPt);

            IPoint3D offsetEndPt = null;
            IPoint3D offsetInterPt = null;

            // The end point is moved on a new Point3D, so the caller's end point stays unchanged
            // until the caller copies the result in.
            offsetEndPt = new Point3D(endPt.X, endPt.Y, endPt.Z);
            GeomOperation.Move(offsetEndPt, offsideDirection, offsideValue);

            // This frame is fixed by the three original arc points, and its Y axis is reused for
            // the second frame.
            IMatrix44 coordinateOri = GeomOperation.GetTransformationByThreePoints(startPt, endPt, intermedPt);
            Vector3D offsetEndVector = GeomOperation.Subtract(offsetEndPt, startPt);
            Vector3D newAxisY = new Vector3D(coordinateOri.AxisY);
            // The second frame is built from the same start point, the direction towards the moved
            // end point and the first frame's Y axis.
            IMatrix44 coordinateCur = GeomOperation.GetTransformationByThreePoints(startPt, offsetEndVector, newAxisY);
            // The intermediate point keeps its local coordinates. It is expressed in the original
            // frame, then placed back in global space through the new frame, so it follows the
            // shifted end point.
            IPoint3D localInterPt = coordinateOri.TransformToLCS(intermedPt);
            offsetInterPt = coordinateCur.TransformToGCS(localInterPt);

            return (true, offsetEndPt, offsetInterPt);
        }
        #endregion
    }
}
