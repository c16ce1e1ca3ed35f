/*
 * Computes the tendon lines of a pretensioned group that lies along one edge of a cross-section
 * component. GetPositionsInCss takes the cross-section at PositionOfCss and offsets the chosen
 * component outline by the covers plus half the tendon diameter. It spreads NumberOfTendonInGroup
 * points along the offset edge and shifts them by the section eccentricity. SetGeometries then
 * turns each point into XY and XZ projections along the reference curve, bent by the drape
 * offsets. Both results are cached and rebuilt lazily after any setter, or a change in the
 * reference geometry, the drapes or the tendon, clears them.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.GiCL2D;
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.BriviDex;
using PrideZa.BasicTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Tendon group whose single-curve properties (SourceCurve, CurveXY, CurveXZ, IsValid) all
    /// report the first tendon of the group.
    /// </summary>
    [BriviDexIgnoreClass]
    public class TendonSourceGeometryPretensionedGroup : TendonSourceGeometryBase, ITendonSourceGeometry, ITendonSourceGeometryPretensionedGroupOnEdge, ITendonSourceGeometryBlanketedLength
    {
        #region Members

        /// <summary>
        /// Only stored and copied here; changing it marks the model modified but does not clear the
        /// cached geometries.
        /// </summary>
        private int locked = 0;
        private ITendonReferenceGeometry referenceGeometry = null;
        /// <summary>
        /// Count of tendons spread along the chosen edge; values above 1 use the step rules in
        /// GetPositionsInCss.
        /// </summary>
        private int numberOfTendonInGroup = 2;
        /// <summary>
        /// Cover applied to the chosen edge (inxCompEdge); the left and right covers apply to the
        /// other edges of the component.
        /// </summary>
        private double edgeCover = 0.030;
        private double leftEdgeCover = 0.030;
        private double rightEdgeCover = 0.030;
        /// <summary>
        /// Index into the component list of the actual cross-section; an index past the end yields
        /// no positions.
        /// </summary>
        private int inxCssComponent = 0;
        /// <summary>
        /// Edge index of the component outline, matched against the per-vertex indices produced by
        /// CreateCssComponentPolygon.
        /// </summary>
        private int inxCompEdge = 0;
        /// <summary>
        /// Station of the cross-section along the reference curve, as a fraction when
        /// relativePositionOfCss is true, else as a length.
        /// </summary>
        private double positionOfCss = 0.0;
        private bool relativePositionOfCss = true;
        /// <summary>
        /// Blanketed lengths are only passed on unchanged to every tendon geometry built by
        /// SetGeometries.
        /// </summary>
        private double blanketedLengthBegin = 0;
        private double blanketedLengthEnd = 0;

        private EndBarPositionType endBarPosition = 0;

        /// <summary>
        /// Created in Initializing when missing, and observed so that drape edits rebuild the
        /// group.
        /// </summary>
        private ITendonSourceGeometryPretensionedDrapes drapes = null;
        [NonSerialized]
        private IList<ITendonSourceGeometry> geometries = null;

        [NonSerialized]
        private TendonGeometryOperation.CssInfo actualCrossSection = null;
        #endregion

        #region Construtors

        public TendonSourceGeometryPretensionedGroup()
        {
            // Sets up the drapes and the change observers; OnLoad runs the same step again.
            Initializing();
        }
        #endregion

        #region Properties

        public IEnumerable<ITendonSourceGeometry> Geometries
        {
            get
            {
                // Builds the list only when it is null; it stays null while there is no reference
                // curve, so readers must check for null.
                CreateGeometries();
                return geometries;
            }
        }

        public int Locked
        {
            get
            {
                return locked;
            }
            set
            {
                if (value != locked)
                {
                    locked = value;
                    // Marks the model modified without clearing geometries or raising
                    // PropertyChanged, unlike the other setters.
                    Modify();
                }
            }
        }

        public int NumberOfTendonInGroup
        {
            get
            {
                return numberOfTendonInGroup;
            }
            set
            {
                if (numberOfTendonInGroup != value)
                {
                    numberOfTendonInGroup = value;
                    // Each geometry-affecting setter follows the same order: clear the caches
                    // first, then mark modified, then notify, so listeners reading Geometries get
                    // a rebuilt list.
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("NumberOfTendonInGroup");
                }
            }
        }

        public double EdgeCover
        {
            get
            {
                return edgeCover;
            }
            set
            {
                if (!GALVENO.Extension.IsEqual(edgeCover, value))
                {
                    edgeCover = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("EdgeCover");
                }
            }
        }

        public double LeftEdgeCover
        {
            get
            {
                return leftEdgeCover;
            }
            set
            {
                if (!GALVENO.Extension.IsEqual(leftEdgeCover, value))
                {
                    leftEdgeCover = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("LeftEdgeCover");
                }
            }
        }

        public double RightEdgeCover
        {
            get
            {
                return rightEdgeCover;
            }
            set
            {
                if (!GALVENO.Extension.IsEqual(rightEdgeCover, value))
                {
                    rightEdgeCover = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("RightEdgeCover");
                }
            }
        }

        public EndBarPositionType EndBarPosition
        {
            get
            {
                return endBarPosition;
            }
            set
            {
                if (endBarPosition != value)
                {
                    endBarPosition = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("EndBarPosition");
                }
            }
        }
        public int InxCssComponent
        {
            get
            {
                return inxCssComponent;
            }
            set
            {
                if (inxCssComponent != value)
                {
                    inxCssComponent = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("InxCssComponent");
                }
            }
        }

        public int InxCompEdge
        {
            get
            {
                return inxCompEdge;
            }
            set
            {
                if (inxCompEdge != value)
                {
                    inxCompEdge = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("InxCompEdge");
                }
            }
        }

        public double PositionOfCss
        {
            get
            {
                return positionOfCss;
            }
            set
            {
                // Compared exactly, unlike the covers, which use GALVENO.Extension.IsEqual.
                if (positionOfCss != value)
                {
                    positionOfCss = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("PositionOfCss");
                }
            }
        }

        public bool RelativePositionOfCss
        {
            get
            {
                return relativePositionOfCss;
            }
            set
            {
                if (relativePositionOfCss != value)
                {
                    relativePositionOfCss = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("RelativePositionOfCss");
                }
            }
        }

        public double BlanketedLengthBegin
        {
            get
            {
                return blanketedLengthBegin;
            }
            set
            {
                if (!GALVENO.Extension.IsEqual(blanketedLengthBegin, value))
                {
                    blanketedLengthBegin = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("BlanketedLengthBegin");
                }
            }
        }

        public double BlanketedLengthEnd
        {
            get
            {
                return blanketedLengthEnd;
            }
            set
            {
                if (!GALVENO.Extension.IsEqual(blanketedLengthEnd, value))
                {
                    blanketedLengthEnd = value;
                    ResetGeometries();
                    Modify();
                    OnPropertyChanged("BlanketedLengthEnd");
                }
            }
        }

        public ICrossSection ActualCrossection
        {
            get
            {
                // Looks up and caches the section on first read; returns null when there is no
                // reference curve or no section at the station.
                SetActualCss();
                if (actualCrossSection == null)
                    return null;
                return actualCrossSection.Css;
            }
        }

        public bool IsOverlappedItems
        {
            // Checks IsValid first, so an empty or invalid group is never reported as overlapped.
            get { return IsValid && IsOverlappedGeometryItems(this.Geometries); }
        }

        public ITendonSourceGeometryPretensionedDrapes Drapes
        {
            get
            {
                return drapes;
            }
        }

        public ITendonReferenceGeometry ReferenceGeometry
        {
            get
            {
                return referenceGeometry;
            }
            set
            {
                // Goes through ObservableItemsTools so the change handler follows the new
                // reference geometry.
                ObservableItemsTools.SetNewObservedValue<ITendonReferenceGeometry>(value, ref referenceGeometry, OnPropertyChanged);
            }
        }

        public IPolyLine3D SourceCurve
        {
            get
            {
                // Reading Geometries may build the list; null or empty falls through to an empty
                // polyline instead of null.
                if (Geometries != null && Geometries.Any())
                    return Geometries.First().SourceCurve;
                return new PolyLine3D();
            }
        }

        public IPolyLine2D CurveXY
        {
            get
            {
                if (Geometries != null && Geometries.Any())
                    return Geometries.First().CurveXY;
                return new PolyLine2D();
            }
        }

        public IPolyLine2D CurveXZ
        {
            get
            {
                if (Geometries != null && Geometries.Any())
                    return Geometries.First().CurveXZ;
                return new PolyLine2D();
            }
        }

        public bool IsValid
        {
            get
            {
                // False when the group could not be built, e.g. without a reference curve or when
                // no positions were found.
                bool ret = false;
                if (Geometries != null && Geometries.Any())
                    ret = Geometries.First().IsValid;
                return ret;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Copies only into another group; any other target type is left untouched.
        /// </summary>
        public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
        {
            TendonSourceGeometryPretensionedGroup geomTo = to as TendonSourceGeometryPretensionedGroup;
            if (geomTo != null)
            {
                geomTo.locked = this.locked;
                geomTo.numberOfTendonInGroup = this.numberOfTendonInGroup;
                geomTo.edgeCover = this.edgeCover;
                geomTo.leftEdgeCover = this.leftEdgeCover;
                geomTo.rightEdgeCover = this.rightEdgeCover;
                geomTo.inxCssComponent = this.inxCssComponent;
                geomTo.inxCompEdge = this.inxCompEdge;
                geomTo.positionOfCss = this.positionOfCss;
                geomTo.relativePositionOfCss = this.relativePositionOfCss;
                // Uses the property so the target observes the given reference geometry, then
                // clears its cache so it rebuilds from the copied values.
                geomTo.ReferenceGeometry = referenceGeometry;
                geomTo.ResetGeometries();

            }
        }

        public IPoint3D GetPointOnPosition(double position)
        {
            // Evaluates the group's first tendon through its XY and XZ projections.
            return GetPointOnPositionBase(position, CurveXY, CurveXZ);
        }

        #endregion

        #region IObservableModelItem
        public override void OnLoad()
        {
            // Runs Initializing again after the base load, so the non-serialized cache starts
            // empty and the observers are attached again.
            base.OnLoad();
            Initializing();
        }

        #endregion

        #region Private Methods

        private void Initializing()
        {
            geometries = null;

            // Attaches the change handler to a reference geometry that is already present; the
            // property setter does this for later changes.
            if (referenceGeometry != null)
                ObservableItemsTools.AttachObservedValue(referenceGeometry, OnPropertyChanged);

            if (drapes == null)
                drapes = new TendonSourceGeometryPretensionedDrapes();

            ObservableItemsTools.AttachObservedValue(drapes, OnPropertyChanged);
        }

        /// <summary>
        /// Shared handler for observed children: only group-on-edge items, reference geometries,
        /// drapes, and tendon Diameter or Material changes trigger a rebuild, and the child's
        /// property name is forwarded.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (sender is ITendonSourceGeometryPretensionedGroupOnEdge || sender is ITendonReferenceGeometry
               || sender is ITendonSourceGeometryPretensionedDrapes || (sender is ITendon && (e.PropertyName == "Diameter" || e.PropertyName == "Material")))
            {
                ResetGeometries();
                Modify();
                NotifyPropertyChanged(e.PropertyName);
            }
        }

        /// <summary>
        /// Clears the cached section in both branches; an existing list is emptied in place, so an
        /// enumerable obtained earlier from Geometries also becomes empty.
        /// </summary>
        private void ResetGeometries()
        {
            if (geometries == null)
            {
                actualCrossSection = null;
                return;// empty
            }

            geometries.Clear();
            geometries = null;
            actualCrossSection = null;
        }

        /// <summary>
        /// Lazy builder: does nothing while a list exists or the reference curve is missing, then
        /// creates the list before filling it.
        /// </summary>
        private void CreateGeometries()
        {
            if (geometries != null)
                return;

            if (ReferenceGeometry == null || ReferenceGeometry.ReferenceCurve == null)
                return;

            geometries = new List<ITendonSourceGeometry>();
            IList<System.Windows.Point> positionsToReference;
            // Uses the eccentricity-shifted positions, not the component-local points returned by
            // the call.
            GetPositionsInCss(out positionsToReference);

            // The full reference curve length sets where each tendon projection ends.
            SetGeometries(geometries, positionsToReference, drapes, GeomOperation.GetLength(ReferenceGeometry.ReferenceCurve), BlanketedLengthBegin, BlanketedLengthEnd);
        }

        /// <summary>
        /// Builds one TendonSourceGeometry2DProjection per reference point, with Ids starting at 1.
        /// The horizontal coordinate is the station along the length. The vertical coordinate is
        /// the point's X in ProjectionXY and its Y in ProjectionXZ, plus the drape offset valid at
        /// that station.
        /// </summary>
        internal static void SetGeometries(IList<ITendonSourceGeometry> geometries, IList<System.Windows.Point> referencePoints, ITendonSourceGeometryPretensionedDrapes drapes, double length, double blBegin, double blEnd)
        {
            // Requires the concrete drapes class, because Offsets is taken from it; the offsets
            // are read in their listed order.
            var drapSurvey = (drapes as TendonSourceGeometryPretensionedDrapes).Offsets(length);
            TendonSourceGeometryPretensionedDrapes.Offset firstDrap = null;
            TendonSourceGeometryPretensionedDrapes.Offset lastDrap = null;

            if (drapSurvey != null && drapSurvey.Any())
            {
                firstDrap = drapSurvey.FirstOrDefault();
                lastDrap = drapSurvey.LastOrDefault();
            }

            for (int i = 0; i < referencePoints.Count; i++)
            {
                TendonSourceGeometry2DProjection oneGeom = new TendonSourceGeometry2DProjection();
                oneGeom.Id = i + 1;
                oneGeom.ProjectionXY = new PolyLine2D();
                oneGeom.ProjectionXZ = new PolyLine2D();

                bool firstDrapStainded = false;
                System.Windows.Point tempPoint = referencePoints[i];
                // A first drape at station 0 (within 0.0001) is folded into the start point and
                // then skipped in the loop below.
                if (firstDrap != null && GALVENO.Extension.IsZero(firstDrap.Position, 0.0001))
                {
                    tempPoint += firstDrap.Value;
                    firstDrapStainded = true;
                }
                oneGeom.ProjectionXY.StartPoint = new System.Windows.Point(0, tempPoint.X);
                oneGeom.ProjectionXZ.StartPoint = new System.Windows.Point(0, tempPoint.Y);
                // Example: point (0.2, 0.1), length 20, drapes at 0 and 8 both with offset (0,
                // -0.05): XZ starts at (0, 0.05), goes to (8, 0.05), then (20, 0.1).
                foreach (var offset in drapSurvey)
                {
                    // Skips only the first listed offset, which is the one already used for the
                    // start point.
                    if (firstDrapStainded)
                    {
                        firstDrapStainded = false;
                        continue;
                    }
                    tempPoint = referencePoints[i] + offset.Value;
                    oneGeom.ProjectionXY.Segments.Add(new LineSegment2D(new System.Windows.Point(offset.Position, tempPoint.X)));
                    oneGeom.ProjectionXZ.Segments.Add(new LineSegment2D(new System.Windows.Point(offset.Position, tempPoint.Y)));
                }
                // Without a drape at the far end, the line returns to the undraped reference point
                // at the full length.
                if (lastDrap == null || !GALVENO.Extension.IsEqual(lastDrap.Position, length, 0.0001))
                {
                    oneGeom.ProjectionXY.Segments.Add(new LineSegment2D(new System.Windows.Point(length, referencePoints[i].X)));
                    oneGeom.ProjectionXZ.Segments.Add(new LineSegment2D(new System.Windows.Point(length, referencePoints[i].Y)));
                }
                oneGeom.BlanketedLengthBegin = blBegin;
                oneGeom.BlanketedLengthEnd = blEnd;
                geometries.Add(oneGeom);
            }
        }

        /// <summary>
        /// Caches the cross-section found at positionOfCss; a relative position is clamped to 0..1
        /// and scaled by the reference curve length, e.g. 0.5 on a 20 m curve gives 10 m. Only the
        /// first section found is used. Without a reference curve nothing is found.
        /// </summary>
        private void SetActualCss()
        {
            if (actualCrossSection != null)
                return;
            if (ReferenceGeometry == null || ReferenceGeometry.ReferenceCurve == null)
                return;

            List<TendonGeometryOperation.CssInfo> cols;
            double real = positionOfCss;
            if (relativePositionOfCss)
                real = GeomOperation.GetLength(ReferenceGeometry.ReferenceCurve) * Math.Max(0, Math.Min(1, real));

            // Takes the first section in the returned list; an empty or null list leaves the cache
            // empty.
            TendonGeometryOperation.GetCrossSection(real, true, ReferenceGeometry, out cols);
            if (cols == null || !cols.Any())
                return;

            actualCrossSection = cols.FirstOrDefault();
        }

        /// <summary>
        /// Returns tendon points in the component's own coordinates; the out list holds the same
        /// points shifted by the section eccentricity, rotated by AdvRotation when that is
        /// non-zero. Every early exit returns both lists empty.
        /// </summary>
        public IList<System.Windows.Point> GetPositionsInCss(out IList<System.Windows.Point> positionsToReference)
        {
            IList<System.Windows.Point> pos = new List<System.Windows.Point>();
            positionsToReference = new List<System.Windows.Point>();

            ICssComponent cssComp = null;
            SetActualCss();
            if (actualCrossSection == null)
                return pos;

            if (inxCssComponent < actualCrossSection.Css.Components.Items.Count)
                cssComp = actualCrossSection.Css.Components.Items[inxCssComponent];
            else
                return pos;

            IPolygon2D poly = null;
            IList<int> editIndx = null;
            // Gives the component outline as vertices plus, per vertex, the edge index used to
            // find the chosen edge.
            if (!CreateCssComponentPolygon(out poly, out editIndx, cssComp.Geometry.Outline))
                return pos;

            // The offset sign follows the polygon winding, so the same cover moves edges to the
            // same side for either orientation.
            int sign = poly.IsCounterClockwise ? -1 : 1;

            // The chosen edge must exist among the outline indices, otherwise nothing is placed.
            if (!editIndx.Any(i => i == inxCompEdge))
                return pos;

            IPolygon2D ret = new Polygon2D();
            IList<int> retEdge = new List<int>();

            int polyCount = poly.Count;

            // Simplifies the vertex list: repeated points are dropped and collinear runs merged
            // into their last point. The chosen edge index wins over a neighbour's, so the chosen
            // edge keeps its tag after merging.
            for (int i = 0; i < polyCount; i++)
            {
                if (i == 0) // the first
                {
                    ret.Add(poly[i]);
                    retEdge.Add(editIndx[i]);
                }
                else
                {
                    if (Funcs2D.IsEqual(poly[i], ret[ret.Count - 1]))
                    {
                        // A duplicate point may still carry the chosen edge; its index then
                        // replaces the previous one.
                        if (inxCompEdge != retEdge[retEdge.Count - 1] && editIndx[i] == inxCompEdge)
                        {
                            retEdge.RemoveAt(retEdge.Count - 1);
                            retEdge.Add(editIndx[i]);
                        }
                        continue;
                    }
                    // The middle of three collinear points is replaced by the new one; its edge
                    // index is kept only when it is the chosen edge.
                    if (ret.Count > 1 && Funcs2D.IsThreePointsOnLine(poly[i], ret[ret.Count - 1], ret[ret.Count - 2]))
                    { // something on the line
                        if (retEdge[retEdge.Count - 1] != inxCompEdge)
                        {
                            retEdge.RemoveAt(retEdge.Count - 1);
                            retEdge.Add(editIndx[i]);
                        }
                        ret.RemoveAt(ret.Count - 1);
                        ret.Add(poly[i]);
                        continue;
                    }
                    ret.Add(poly[i]);
                    retEdge.Add(editIndx[i]);
                }
            } // for

            double diameter = 0;
            // Without tendon material the diameter counts as 0, so the offset is the cover alone.
            if (this.TendonGeometry != null && this.TendonGeometry.Tendon != null && this.TendonGeometry.Tendon.Material != null)
                diameter = this.TendonGeometry.Tendon.Material.Diameter;

            // Splits the other edges into two halves around the outline starting after the chosen
            // edge. Example with edges 0..3: chosen edge 1 gives middleIndx 1 + 2 = 3 and indxLeft
            // {2, 3}. Chosen edge 3 gives 3 + 2 = 5, wrapped to 2, and indxLeft {0, 1}.
            int maxIndx = retEdge.Max();
            int middleIndx = (maxIndx+1)/2;
            middleIndx = inxCompEdge + middleIndx;
            if (middleIndx > maxIndx)
                middleIndx = middleIndx - maxIndx;

            List<int> indxLeft = new List<int>();
            if (middleIndx > inxCompEdge)
            {
                for (int i = inxCompEdge + 1; i <= middleIndx; i++)
                    indxLeft.Add(i);
            }
            else 
            {
                for (int i = 0; i < middleIndx; i++)
                    indxLeft.Add(i);
                for (int i = inxCompEdge + 1; i <= maxIndx; i++)
                    indxLeft.Add(i);
            }
            // get offsets
            double[] offset = new double[ret.Count];
            IList<int> movedLines = new List<int>();
            // The offset for vertex i is written one slot earlier (the last slot for i = 0), so
            // the offset array runs one position behind retEdge. Edges in indxLeft take
            // rightEdgeCover and the remaining non-chosen edges take leftEdgeCover.
            for (int i = 0; i < ret.Count; i++)
            {
                int j = retEdge[i];
                if (j > maxIndx)
                    j = 0;

                int indx = i - 1;
                if (indx < 0)
                    indx = ret.Count - 1;

                if (j == inxCompEdge)
                {
                    offset[indx] = sign * (this.edgeCover + diameter / 2.0);
                    // Remembers which vertices belong to the chosen edge; their offset points are
                    // collected later.
                    movedLines.Add(i);
                }
                else if (indxLeft.Contains(j))
                {
                    offset[indx] = sign * (this.rightEdgeCover + diameter / 2.0);
                } 
                else 
                {
                    offset[indx] = sign * (this.leftEdgeCover + diameter / 2.0);
                }
            }
            // changed begining of polygon
            if (movedLines.Count > 0)
            {
                List<int> changedLines = movedLines.OrderBy(it => it).ToList();

                int indxBegin = changedLines[0];
                // A run that starts at 0 but has a gap to its next member actually begins at that
                // next member, wrapping around the end.
                if (changedLines.Count > 1 && indxBegin == 0 && changedLines[1] - indxBegin > 1)
                    indxBegin = changedLines[1];
                if (indxBegin < 1)
                    changedLines.Add(ret.Count - 1);
                else
                    changedLines.Add(indxBegin - 1);

                movedLines = changedLines.OrderBy(it => it).ToList();
                if (movedLines[0] == 0 && movedLines[1] - movedLines[0] > 1)
                {
                    int ii = movedLines[0];
                    movedLines.RemoveAt(0);
                    movedLines.Add(ii);
                }
            }

            PolygonOffset poffs = new PolygonOffset(new BoxListPoint(ret as List<System.Windows.Point>), cssComp.Geometry.Outline.IsClosed, true);
            // Each offset polygon comes with poffs.Indexes, giving for every output point the
            // source vertex it came from; no polygons means no positions.
            IPolygonReader[] reto = poffs.MakeOffset(offset);
            if (reto.Count() <= 0)
            {
                return pos;
            }

            // get result
            List<System.Windows.Point> all = new List<System.Windows.Point>();
            List<int> allIndx = new List<int>();
            for (int i = 0; i < reto.Count(); i++)
            {
                all.AddRange(new BoxListPoint(reto[i]).Value);
                allIndx.AddRange(poffs.Indexes[i]);
            }

            IList<System.Windows.Point> onedgePoint = new List<System.Windows.Point>();
            IList<int> edgePointsIndx = new List<int>();
            IList<int> notEdgePointsIndx = new List<int>();
            // Collects the offset points produced by each chosen-edge vertex, keeping apart the
            // vertices that produced none.
            foreach (var item in movedLines)
            {
                bool findOne = false;
                for (int i = 0; i < allIndx.Count; i++)
                {
                    if (allIndx[i] == item)
                    {
                        onedgePoint.Add(all[i]);
                        findOne = true;
                    }
                }
                if (!findOne)
                    notEdgePointsIndx.Add(item);
                else
                    edgePointsIndx.Add(item);
            }

            // When some edge vertices produced no points, the nearest vertices with points are
            // searched before the lowest missing index (backwards, wrapping), and after the
            // highest one (forwards, wrapping), until min meets max. Their points are added to the
            // edge.
            if (notEdgePointsIndx.Any())
            {
                int min = notEdgePointsIndx.Min();
                int max = notEdgePointsIndx.Max();

                bool diametralCheck = false;
                // A single missing vertex after all found ones skips the backward search and only
                // searches forwards.
                if (notEdgePointsIndx.Count == 1)
                {
                    int notEdgePointsMax = edgePointsIndx.Max();

                    if (min > notEdgePointsMax)
                    {
                        diametralCheck = true;
                    }
                }

                bool stop = diametralCheck;
                while (!stop)
                {
                    min--;
                    if (min < 0)
                        min = ret.Count - 1;
                    if (min == max)
                        break;

                    for (int i = 0; i < allIndx.Count; i++)
                    {
                        if (allIndx[i] == min)
                        {
                            onedgePoint.Add(all[i]);
                            stop = true;
                        }
                    }
                }

                if (diametralCheck || ((min != max) && notEdgePointsIndx.Count > 1))
                {
                    stop = false;
                    while (!stop)
                    {
                        max++;
                        if (max > ret.Count - 1)
                            max = 0;
                        if (min == max)
                            break;

                        for (int i = 0; i < allIndx.Count; i++)
                        {
                            if (allIndx[i] == max)
                            {
                                onedgePoint.Add(all[i]);
                                stop = true;
                            }
                        }
                    }
                }
            }

            if (!onedgePoint.Any())
            {
                return pos;
            }

            Polygon2D polyPoints = new Polygon2D(onedgePoint);
            _ = polyPoints.Length;

            // Parameters span 0 to 1 along the edge. Example with 3 tendons: Middle gives step 1/3
            // starting at 1/6, End gives 0.25, 0.5 and 0.75, and any other value gives 0, 0.5 and
            // 1.
            if (numberOfTendonInGroup > 1)
            {
                double startLenght = 0;
                double trueStep = 1 / (double)(numberOfTendonInGroup - 1) * 1;
                if (EndBarPosition == EndBarPositionType.Middle)
                {
                    trueStep = 1 / (double)(numberOfTendonInGroup) * 1;
                    startLenght = trueStep / 2;
                }
                else if (EndBarPosition == EndBarPositionType.End)
                {
                    trueStep = 1 / (double)(numberOfTendonInGroup + 1) * 1;
                    startLenght = trueStep;
                }
                for (int i = 0; i < numberOfTendonInGroup; i++)
                {
                    pos.Add(polyPoints.GetPoint(startLenght + i * trueStep));
                }
            }
            else
            {
                // A single tendon sits at the start for Beginning and at the middle for Middle or
                // End; any other value places none.
                if (EndBarPosition == EndBarPositionType.Beginning)
                {
                    pos.Add(polyPoints.GetPoint(0));
                }
                else if (EndBarPosition == EndBarPositionType.Middle)
                {
                    pos.Add(polyPoints.GetPoint(1 / 2.0 * 1));
                }
                else if (EndBarPosition == EndBarPositionType.End)
                {
                    pos.Add(polyPoints.GetPoint(1 / 2.0 * 1));
                }
            }

            // offset to CSS origin
            System.Windows.Point offsetStart = new System.Windows.Point(this.actualCrossSection.Ecc.DirectionY, this.actualCrossSection.Ecc.DirectionZ);
            // Matrix.Rotate takes degrees; rotation is skipped when the angle is within 1e-9 of
            // zero.
            if (!Extension.IsZero(this.actualCrossSection.AdvRotation, 10E-10))
            {
                Matrix rot = new Matrix();
                rot.Rotate(this.actualCrossSection.AdvRotation);
                offsetStart = rot.Transform(offsetStart);
            }
            foreach (System.Windows.Point pp in pos)
            {
                positionsToReference.Add(new System.Windows.Point(offsetStart.X + pp.X, offsetStart.Y + pp.Y));
            }

            return pos;
        }

        /// <summary>
        /// Discretizes the outline into vertices with per-vertex edge indices, using one tile, an
        /// unlimited tile length and an angle of 5. It returns false only for a null outline or one
        /// with no segments.
        /// </summary>
        private bool CreateCssComponentPolygon(out IPolygon2D poly, out IList<int> edgeInx, IPolyLine2D polygonCss)
        {
            poly = null;
            edgeInx = null;

            if (polygonCss == null || polygonCss.Segments.Count < 1)
                return false;

            IPolyLine2DDiscretizator discrete = new PolyLine2DDiscretizator();
            IPolygon2D polyNew = new Polygon2D();
            IList<int> edgeInxRet = new List<int>();

            discrete.NumberOfTiles = 1;
            discrete.LengthOfTile = Double.MaxValue;
            discrete.Angle = 5;

            discrete.Discretize(polygonCss, ref polyNew, edgeInxRet);
            // For a closed outline the repeated closing vertex and its index are dropped, so every
            // vertex appears once.
            if (polygonCss.IsClosed && polyNew.First().IsEqualWithTolerance(polyNew.Last()))
            {
                polyNew.RemoveAt(polyNew.Count - 1);
                edgeInxRet.RemoveAt(edgeInxRet.Count - 1);
            }
            poly = polyNew;
            edgeInx = edgeInxRet;
            return true;
        }

        /// <summary>
        /// Compares only the first two tendons: the group counts as overlapped when their start
        /// points are closer than the tendon diameter, with a tolerance of 1e-6. Fewer than two
        /// tendons are never overlapped.
        /// </summary>
        private bool IsOverlappedGeometryItems(IEnumerable<ITendonSourceGeometry> geom)
        {
            if (geom == null || !geom.Any())
                return false;
            if (geom.Count() == 1)
                return false;

            ISegment3D item1 = geom.ElementAt(0).SourceCurve.Segments.First();
            ISegment3D item2 = geom.ElementAt(1).SourceCurve.Segments.First();
            if (item1 != null && item2 != null)
            {
                IPoint3D item1Begin = item1.StartPoint;
                IPoint3D item2Begin = item2.StartPoint;
                double distance = GALVENO.Geometry3D.GeomOperation.Distance(item1Begin, item2Begin);

                double actualDiameter = this.TendonGeometry.Tendon.Material.Diameter;
                if (Extension.IsLesser(distance, actualDiameter, 1e-06))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    } // class TendonSourceGeometryPretensionedGroup
} // namespace GALVENO.StructModel.Structure
