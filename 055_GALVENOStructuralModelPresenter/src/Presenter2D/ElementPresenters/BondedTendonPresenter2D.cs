using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

using GALVENO.Geometry2D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;

namespace GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters
{
    /// <summary>
    /// Draws a bonded tendon in a 2D projection, choosing the path by the kind of source geometry.
    /// </summary>
    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class BondedTendonPresenter2D: BasePresenter2D {

        // Constructor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public BondedTendonPresenter2D() {
            Tendon = null;
            Projection = Projection2D.XZ;
            Active = false;
            PenTendonPoint = null;
            BrushTendonPoint = null;
            DetailedTendonShape = false;
        }

        /// <summary>
        /// Initializing Constructor
        /// </summary>
        /// <param name="tendon">The tendon to be presented.</param>
        /// <param name="projection">The representation.</param>
        /// <param name="matrix">Coordinate transformation matrix.</param>
        /// <param name="selectedSpan">Sets a selected span by its index.</param>
        /// <param name="pen">The used pen for drawing.</param>
        /// <param name="penSelectedSpan">The used pen for the span selection drawing.</param>
        /// <param name="penTendonPoint">The used pen for drawing the tendon points.</param>
        /// <param name="brushTendonPoint">The used brush for drawing the tendon points.</param>
        /// <param name="detailedTendonShape">If DetailedTendonShape is true, draw better have quality.</param>
        public BondedTendonPresenter2D(ITendon tendon, Projection2D projection, System.Windows.Media.Matrix matrix, bool active, int selectedSpan, Scene2D.Pen pen, 
            Scene2D.Pen penSelectedSpan, Scene2D.Pen penTendonPoint, Scene2D.Brush brushTendonPoint, bool detailedTendonShape = false)
            : base(matrix, pen) {
                Tendon = tendon;
                Projection = projection;
                Active = active;
                SelectedSpan = selectedSpan;
                PenSelectedSpan = penSelectedSpan;
                PenTendonPoint = penTendonPoint;
                BrushTendonPoint = brushTendonPoint;
                DetailedTendonShape = detailedTendonShape;
        }

        // Properties:

        /// <summary>
        /// Gets or sets the tendon to be presented.
        /// </summary>
        public ITendon Tendon {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the used projection.
        /// </summary>
        public Projection2D Projection {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets if this is an active tendon.
        /// </summary>
        public bool Active {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a span by its index.
        /// </summary>
        public int SelectedSpan {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the used pen for drawing the selected span.
        /// </summary>
        public Scene2D.Pen PenSelectedSpan {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the used pen for drawing the tendon points.
        /// </summary>
        public Scene2D.Pen PenTendonPoint {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the used brush for drawing the tendon points.
        /// </summary>
        public Scene2D.Brush BrushTendonPoint {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the quality of drawing.
        /// </summary>
        public bool DetailedTendonShape {
            get;
            set;
        }

        /// <summary>
        /// Boundary of the tendon by the kind of its source geometry: 2D spans, 2D curve, or the
        /// source curve itself.
        /// </summary>
        public override Rect2D Boundary {
            get {
                ITendonSourceGeometry source = Tendon.Geometry.SourceGeometry;
                if(source is ITendonSourceGeometry2DSpans spans) {
                    return Boundary2DSpans(spans);
                }
                if(source is ITendonSourceGeometry2DCurve curve) {
                    return Boundary2DCurve(curve);
                }
                return BoundaryCurve(source);
            }
        }

        /// <summary>
        /// Draws the tendon by the kind of its source geometry, as Boundary chooses.
        /// </summary>
        public override bool Draw(ISceneDC context) {
            ITendonSourceGeometry source = Tendon.Geometry.SourceGeometry;
            if(source is ITendonSourceGeometry2DSpans spans) {
                return Draw2DSpans(spans, context);
            }
            if(source is ITendonSourceGeometry2DCurve curve) {
                return Draw2DCurve(curve, context);
            }
            return DrawCurve(source, context);
        }

        // Helpers:

        /// <summary>
        /// Gets a boundary rectangle for spans-source-geometry.
        /// </summary>
        /// <param name="tendonSourceGeometry2DSpans">Input revision of geometry source.</param>
        /// <returns>Boundary rect in 2D-draw space.</returns>
        private Rect2D Boundary2DSpans(ITendonSourceGeometry2DSpans tendonSourceGeometry2DSpans) {
            // Returns an empty Rect2D when there are no spans.
            Rect2D ret = new Rect2D();

            IList<ITendonSourceGeometrySpan> spans = null;
            // Only XY and XZ are handled; YZ leaves spans null and the loop throws.
            switch(Projection) {
                case Projection2D.XY:
                    spans = (Tendon.Geometry.SourceGeometry as ITendonSourceGeometry2DSpans).SpansXY as IList<ITendonSourceGeometrySpan>;
                    break;
                case Projection2D.XZ:
                    spans = (Tendon.Geometry.SourceGeometry as ITendonSourceGeometry2DSpans).SpansXZ as IList<ITendonSourceGeometrySpan>;
                    break;
            }

            bool first = true;
            foreach(ITendonSourceGeometrySpan span in spans) {
                IPolyLine2D curve = span.Curve;

                // The first start point seeds the rectangle so the union does not also include the
                // empty default.
                System.Windows.Point point = (System.Windows.Point)curve.StartPoint;
                if(first) {
                    ret = new Rect2D(point, point);
                    first = false;
                }
                else {
                    ret.Union(point);
                }

                // GetBounds needs each segment's start point, which is the previous segment's end.
                System.Windows.Point lastPoint = (System.Windows.Point)curve.StartPoint;
                foreach(ISegment2D segment in curve.Segments) {
                    ret.Union((Rect2D)segment.GetBounds(ref lastPoint));
                    lastPoint = (System.Windows.Point)segment.EndPoint;
                }
            }
            // Bounds are found in geometry space and then moved to drawing space.
            ret.Transform(Matrix);

            return ret;
        }

        /// <summary>
        /// Gets a boundary rectangle for curve-source-geometry.
        /// </summary>
        /// <param name="tendonSourceGeometry2DCurve">Input revision of geometry source.</param>
        /// <returns>Boundary rect in 2D-draw space.</returns>
        private Rect2D Boundary2DCurve(ITendonSourceGeometry2DCurve tendonSourceGeometry2DCurve) {
            IFergusonCubicPolycurve2D curve = null;
            // XY reads InputCurveXY and XZ InputCurveXZ; YZ leaves curve null and Boundary throws.
            switch(Projection) {
                case Projection2D.XY:
                    curve = tendonSourceGeometry2DCurve.InputCurveXY;
                    break;
                case Projection2D.XZ:
                    curve = tendonSourceGeometry2DCurve.InputCurveXZ;
                    break;
            }

            Rect2D ret = (Rect2D)curve.Boundary();
            ret.Transform(Matrix);
            return ret;
        }

        /// <summary>
        /// Gets a boundary rectangle for base-source-geometry.
        /// </summary>
        /// <param name="tendonSourceGeometry">Base revision of geometry source.</param>
        /// <returns>Boundary rect in 2D-draw space.</returns>
        private Rect2D BoundaryCurve(ITendonSourceGeometry tendonSourceGeometry) {
            IPolyLine3D cso = Tendon.Geometry.SourceGeometry.SourceCurve;
            // A source curve with no segments gives an empty rectangle.
            if(cso.Count < 1) {
                return new Rect2D();
            }
            System.Windows.Point pointOfCurve = GetPointInPlane(cso[0].StartPoint);

            Rect2D ret = new Rect2D(pointOfCurve, pointOfCurve);
            foreach(ISegment3D segment in cso.Segments) {
                pointOfCurve = GetPointInPlane(segment.StartPoint);
                ret.Union(pointOfCurve);

                pointOfCurve = GetPointInPlane(segment.EndPoint);
                ret.Union(pointOfCurve);

                // Arcs also add their intermediate point, since an arc's extent is not bounded by
                // its end points alone.
                switch(segment.SegmentType) {
                    case SegmentType.Parabola:
                    case SegmentType.Circle:
                        IArcSegment3D arc = segment as IArcSegment3D;
                        System.Windows.Point intermediatePoint = GetPointInPlane(arc.IntermedPoint);
                        ret.Union(intermediatePoint);
                        break;
                }
            }

            ret.Transform(Matrix);

            return ret;
        }

        /// <summary>
        /// Draws the tendon spans-geometry into the current context.
        /// </summary>
        /// <param name="tendonSourceGeometry2DSpans">Input revision of geometry source.</param>
        /// <param name="context">Drawing Context.</param>
        /// <returns>Draw process success.</returns>
        private bool Draw2DSpans(ITendonSourceGeometry2DSpans tendonSourceGeometry2DSpans, ISceneDC context) {
            ISceneItemDC dc = context.OpenSceneItemDC(this);
            if(dc == null) {
                return false;
            }

            // Missing pens and brushes fall back to the scene defaults; tendon points default to
            // the main pen.
            Scene2D.Pen pen = Pen;
            if(pen == null) {
                pen = context.FindDefaultPen();
            }

            Scene2D.Pen penTendonPoint = PenTendonPoint;
            if(penTendonPoint == null) {
                penTendonPoint = pen;
            }

            Scene2D.Brush brushTendonPoint = BrushTendonPoint;
            if(brushTendonPoint == null) {
                brushTendonPoint = context.FindDefaultBrush();
            }

            IList<ITendonSourceGeometrySpan> spans = null;
            switch(Projection) {
                case Projection2D.XY:
                    spans = (tendonSourceGeometry2DSpans as ITendonSourceGeometry2DSpans).SpansXY;
                    break;
                case Projection2D.XZ:
                    spans = (tendonSourceGeometry2DSpans as ITendonSourceGeometry2DSpans).SpansXZ;
                    break;
            }

            int index = 0;
            foreach(ITendonSourceGeometrySpan span in spans) {
                IPolyLine2D curve = span.Curve;

                Scene2D.Pen spanPen = pen;
                // Only the span at index SelectedSpan uses PenSelectedSpan; a negative or
                // out-of-range index selects none.
                if(index == SelectedSpan) {
                    spanPen = PenSelectedSpan;
                }
                index++;

                // Each segment draws from the previous transformed end point, so points are
                // transformed once each.
                System.Windows.Point point = Matrix.Transform((System.Windows.Point)curve.StartPoint);
                foreach(ISegment2D segment in curve.Segments) {
                    System.Windows.Point pointTransformed = Matrix.Transform((System.Windows.Point)segment.EndPoint);

                    if(segment is LineSegment2D) {
                        dc.DrawLine(point, pointTransformed, spanPen);
                    }
                    else if(segment is CircularArcSegment2D) {
                        dc.DrawArc(new Arc2D(point, Matrix.Transform((segment as CircularArcSegment2D).Point), pointTransformed), spanPen);
                    }
                    else if(segment is ParabolicArcSegment2D) {
                        Parabola2D parabola = new Parabola2D(point, Matrix.Transform((segment as ParabolicArcSegment2D).Point), pointTransformed);
                        dc.DrawQuadraticBezier(parabola.Begin, parabola.Control, parabola.End, spanPen);
                    }

                    point = pointTransformed;
                }

                if(Active) {
                    // Point circles have the pen's thickness in detailed mode and twice it
                    // otherwise.
                    double thickness = DetailedTendonShape ? pen.Thickness : pen.Thickness * 2.0;
                    // A negative thickness is converted by the context's DependLength before use.
                    if(thickness < 0.0) {
                        thickness = context.DependLength(thickness);
                    }
                    dc.DrawCircle(Matrix.Transform((System.Windows.Point)curve.StartPoint), thickness, penTendonPoint, brushTendonPoint);
                    foreach(ISegment2D segment in curve.Segments) {
                        dc.DrawCircle(Matrix.Transform((System.Windows.Point)segment.EndPoint), thickness, penTendonPoint, brushTendonPoint);
                    }
                }
            }

            context.CloseSceneItemDC(dc);
            return true;
        }

        /// <summary>
        /// Draws the curve into the context.
        /// </summary>
        /// <param name="tendonSourceGeometry2DCurve">Input revision of geometry source.</param>
        /// <param name="context">Drawing Context.</param>
        /// <returns>Draw process success.</returns>
        private bool Draw2DCurve(ITendonSourceGeometry2DCurve tendonSourceGeometry2DCurve, ISceneDC context) {
            ISceneItemDC dc = context.OpenSceneItemDC(this);
            if(dc == null) {
                return false;
            }

            Scene2D.Pen pen = Pen;
            if(pen == null) {
                pen = context.FindDefaultPen();
            }

            IFergusonCubicPolycurve2D curve = null;
            // XY reads InputCurveXY and XZ InputCurveXZ; YZ leaves curve null and GetPoint throws.
            switch(Projection) {
                case Projection2D.XY:
                    curve = tendonSourceGeometry2DCurve.InputCurveXY as IFergusonCubicPolycurve2D;
                    break;
                case Projection2D.XZ:
                    curve = tendonSourceGeometry2DCurve.InputCurveXZ as IFergusonCubicPolycurve2D;
                    break;
            }

            // The curve is drawn as straight chords in steps of 0.05 in t, about 20 of them.
            double step = 0.05;
            System.Windows.Point pointLocal = Matrix.Transform(curve.GetPoint(0.0));
            // t is computed from an integer step count so the final step lands exactly on 1.0.
            int stepCount = (int)Math.Round(1.0 / step);
            for(int i = 1; i <= stepCount; i++) {
                double t = (double)i / stepCount;
                System.Windows.Point pointLocaltransformed = Matrix.Transform(curve.GetPoint(t));
                dc.DrawLine(pointLocal, pointLocaltransformed, pen);
                pointLocal = pointLocaltransformed;
            }

            context.CloseSceneItemDC(dc);
            return true;
        }

        /// <summary>
        /// Draws the tendon base-geometry into the current context.
        /// </summary>
        /// <param name="tendonSourceGeometry">Base revision of geometry source.</param>
        /// <param name="context">Drawing Context.</param>
        /// <returns>Draw process success.</returns>
        private bool DrawCurve(ITendonSourceGeometry tendonSourceGeometry, ISceneDC context) {
            ISceneItemDC dc = context.OpenSceneItemDC(this);
            if(dc == null) {
                return false;
            }

            Scene2D.Pen pen = Pen;
            if(pen == null) {
                pen = context.FindDefaultPen();
            }

            foreach(ISegment3D segment in tendonSourceGeometry.SourceCurve.Segments) {
                System.Windows.Point point1 = Matrix.Transform(GetPointInPlane(segment.StartPoint));
                System.Windows.Point point2 = Matrix.Transform(GetPointInPlane(segment.EndPoint));

                switch(segment.SegmentType) {
                    case SegmentType.Line:
                        dc.DrawLine(point1, point2, pen);
                        break;
                    case SegmentType.Parabola:
                    case SegmentType.Circle:
                        IArcSegment3D arc = segment as IArcSegment3D;
                        System.Windows.Point middlePoint = Matrix.Transform(GetPointInPlane(arc.IntermedPoint));

                        // arcLMR segments are drawn as a parabola through the middle point and
                        // arcLRM as a circular arc.
                        if(segment.SegmentType == SegmentType.Parabola) {
                            ItemBase parabola = new Scene2D.Parabola(new Parabola2D(point1, middlePoint, point2), pen);
                            // The parabola is drawn as its own item, so it copies this presenter's
                            // Tag.
                            parabola.Tag = this.Tag;
                            parabola.Draw(context);
                        }
                        else {
                            dc.DrawArc(new Arc2D(point1, middlePoint, point2), pen);
                        }
                        break;
                }
            }

            context.CloseSceneItemDC(dc);
            return true;
        }

        /// <summary>
        /// Gets a point in position of drawing plane.
        /// </summary>
        /// <param name="point">Original 3D-Point in coordinate-system of 2D-Projection.</param>
        /// <returns>Projection for a 2D-Plane point.</returns>
        private System.Windows.Point GetPointInPlane(IPoint3D point) {
            // Drops the coordinate not in the projection plane; any other projection value throws.
            switch(Projection) {
                case Projection2D.XY:
                    return new System.Windows.Point(point.X, point.Y);
                case Projection2D.XZ:
                    return new System.Windows.Point(point.X, point.Z);
                case Projection2D.YZ:
                    return new System.Windows.Point(point.Y, point.Z);
            }
            throw new NotImplementedException();
        }
    }
}
