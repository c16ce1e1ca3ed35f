/*
 * Draws a 1D structural member into a 2D scene, either as its axis line alone or with the outline
 * of its cross-sections along its length. The member is laid out in a local frame where x runs
 * along the member and y is a cross-section coordinate, and the inherited Matrix maps that frame
 * into the scene. CreateEdges fills a per-instance cache holding, for each cross-section used, the
 * sorted coordinates of its outline across the projection direction, and both DrawShape and
 * ShapeBoundary read that cache. Boundary picks the axis or shape box by DrawType, matching what
 * Draw renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.GiCL2D;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using Windows = System.Windows;
using WinMedia = System.Windows.Media;

namespace GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters
{
    /// <summary>
    /// Axis draws only the member's centre line; Shape draws that line and then adds each element's
    /// section band, fill and inner edge lines.
    /// </summary>
    public enum MemberDrawType
    {
        Axis,Shape
    }

    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class Member1DPresenter2D : BasePresenter2D
    {
        /// <summary>
        /// Leaves Member1D, the pens and the brush null, so Draw returns false and both boundary
        /// helpers give the zero-sized rectangle at the origin.
        /// </summary>
        public Member1DPresenter2D()
        {
            Member1D = null; Projection = Projection2D.Frontal; DrawType = MemberDrawType.Axis;
            EdgePen = null; OutlinePen = null; Brush = null;
        }

        /// <summary>
        /// The matrix and axis pen go to the base constructor; the edge pen, outline pen and brush
        /// are read only by DrawShape, so they matter only when drawType is Shape.
        /// </summary>
        public Member1DPresenter2D(IMember1D member1D, Projection2D projection, WinMedia.Matrix matrix,
            Scene2D.Pen axisPen, Scene2D.Pen edgePen, Scene2D.Pen outlinePen, Scene2D.Brush brush, MemberDrawType drawType)
            : base(matrix, axisPen)
        {
            Member1D = member1D;
            Projection = projection;
            DrawType = drawType;

            EdgePen = edgePen;
            OutlinePen = outlinePen;
            Brush = brush;
        }

        public IMember1D Member1D { get; private set; }
        public Projection2D Projection { get; private set; }
        public MemberDrawType DrawType { get; private set; }
        public Scene2D.Pen EdgePen { get; private set;}
        public Scene2D.Pen OutlinePen { get; private set; }
        public Scene2D.Brush Brush { get; private set; }

        /// <summary>
        /// Both helpers build a Windows.Rect that is cast to Rect2D; asking for the Shape box may
        /// trigger CreateEdges and so build the edge cache.
        /// </summary>
        public override Rect2D Boundary => DrawType == MemberDrawType.Axis ? 
            (Rect2D)AxisBoundary() : (Rect2D)ShapeBoundary();

        #region IScene2DItem Members
        public override bool Draw(ISceneDC context)
        {
            // Returns false without drawing anything when the context hands out no item DC.
            ISceneItemDC itdc = context.OpenSceneItemDC(this);
            if (itdc == null) { return false; }
            if (Member1D == null || Member1D.Geometry == null) { return false; }

            Scene2D.Pen pen = Pen;
            // Falls back to the context's default pen when no axis pen was supplied.
            if (pen == null) { pen = context.FindDefaultPen(); }

            // The axis runs in local coordinates from (0,0) to (length,0); for example, a member
            // of length 6.0 gets the local end (6,0), which Matrix then places in the scene.
            Windows.Point bpnt = Matrix.Transform(new Windows.Point(0.0, 0.0));
            Windows.Point epnt = Matrix.Transform(new Windows.Point(GeomOperation.GetLength(Member1D.Geometry), 0.0));
            itdc.DrawLine(bpnt, epnt, pen);

            if (DrawType == MemberDrawType.Shape)
            {
                DrawShape(itdc);
            }

            context.CloseSceneItemDC(itdc);
            return true;
        }
        #endregion IScene2DItem Members

        #region local data

        /// <summary>
        /// Maps each cross-section to its ascending edge coordinates. CreateEdges builds it once,
        /// and nothing resets it, so later changes to the member's elements or sections are not
        /// picked up.
        /// </summary>
        private IDictionary<ICrossSection, IList<double>> cssEdges;

        #endregion local data

        #region local functions

        /// <summary>
        /// Walks the elements in order. Each element gets the local x range from bx to bx plus its
        /// length, and a band is drawn between the extents of its begin and end sections, each
        /// shifted by that end's eccentricity.
        /// </summary>
        private void DrawShape(ISceneItemDC itdc)
        {
            CreateEdges();

            // Running local x of the current element's start; for example, element lengths 2 and 3
            // put the second element from x=2 to x=5.
            double bx = 0.0;
            foreach (IElement1D elem in Member1D.Elements1D)
            {
                double elLen = GeomOperation.GetLength(elem.LineSegment);
                IList<double> edges = null;
                if (cssEdges.TryGetValue(elem.CrossSectionBegin, out edges))
                {
                    double ecc1 = 0.0, ecc2 = 0.0;
                    // The Frontal view offsets by the Z eccentricities and Lateral by the Y ones;
                    // any other projection leaves both offsets at zero.
                    if (Projection == Projection2D.Frontal)
                    {
                        ecc1 = elem.EccentricityBeginZ;
                        ecc2 = elem.EccentricityEndZ;
                    }
                    else if (Projection == Projection2D.Lateral)
                    {
                        ecc1 = elem.EccentricityBeginY;
                        ecc2 = elem.EccentricityEndY;
                    }

                    // The edges are sorted ascending, so Max and Min give the top and bottom of
                    // the section at the element's begin.
                    Windows.Point p1 = Matrix.Transform(new Windows.Point(bx, edges.Max() + ecc1));
                    Windows.Point p2 = Matrix.Transform(new Windows.Point(bx, edges.Min() + ecc1));
                    // Only the member's first begin line uses OutlinePen; lines at joints between
                    // elements use EdgePen.
                    if (elem == Member1D.Elements1D.First())
                    { itdc.DrawLine(p1, p2, OutlinePen); }
                    else { itdc.DrawLine(p1, p2, EdgePen); }

                    IList<double> vertex = null;
                    if (cssEdges.TryGetValue(elem.CrossSectionEnd, out vertex))
                    {
                        double bx2 = bx + elLen;
                        Windows.Point p3 = Matrix.Transform(new Windows.Point(bx2, vertex.Max() + ecc2));
                        Windows.Point p4 = Matrix.Transform(new Windows.Point(bx2, vertex.Min() + ecc2));
                        // Likewise, only the end line of the last element is drawn as outline.
                        if (elem == Member1D.Elements1D.Last())
                        { itdc.DrawLine(p3, p4, OutlinePen); }
                        else { itdc.DrawLine(p3, p4, EdgePen); }


                        // The top and bottom lines of the band join the begin extents to the end
                        // extents.
                        itdc.DrawLine(p1, p3, OutlinePen);
                        itdc.DrawLine(p2, p4, OutlinePen);

                        IList<Windows.Point> quad = new List<Windows.Point>(4);
                        // The points go p1, p2, p4, p3, so the quad walks round the band without
                        // crossing itself; it is filled with Brush under a transparent zero-width
                        // pen, so no border covers the lines above.
                        quad.Add(p1); quad.Add(p2); quad.Add(p4); quad.Add(p3);
                        itdc.DrawRegion(new Path2D(quad, true), 
                            new Scene2D.Pen(WinMedia.Colors.Transparent, 0.0), 
                            Brush);

                        // Draws the inner edges and skips index 0 and the last index, which are
                        // the Min and Max already drawn as outline. Edges are paired by index, so
                        // with 5 begin and 4 end edges minCount is 4 and only i=1 and i=2 are
                        // drawn.
                        int minCount = Math.Min(edges.Count, vertex.Count);
                        for (int i = 1; i < minCount - 1; ++i)
                        {
                            p1 = Matrix.Transform(new Windows.Point(bx, edges[i] + ecc1));
                            p3 = Matrix.Transform(new Windows.Point(bx2, vertex[i] + ecc2));
                            itdc.DrawLine(p1, p3, OutlinePen);
                        }

                    }
                }
                // bx advances for every element, whether or not its band was drawn.
                bx += elLen;
            }
        }

        /// <summary>
        /// Box spanned by the transformed axis end points; Windows.Rect orders the corners, so a
        /// matrix that mirrors x still yields a positive width.
        /// </summary>
        private Windows.Rect AxisBoundary()
        {
            if (Member1D == null || Member1D.Geometry == null) { return new Windows.Rect(); }
            Windows.Point bpnt = Matrix.Transform(new Windows.Point(0.0, 0.0));
            Windows.Point epnt = Matrix.Transform(new Windows.Point(GeomOperation.GetLength(Member1D.Geometry), 0.0));
            return new Windows.Rect(bpnt, epnt);
        }
        /// <summary>
        /// Unions the transformed top and bottom points of each element's begin and end sections.
        /// The first begin pair seeds the box, so a member with no elements returns the default
        /// zero rectangle at the origin.
        /// </summary>
        private Windows.Rect ShapeBoundary()
        {
            if (Member1D == null || Member1D.Geometry == null) { return new Windows.Rect(); }
            Windows.Rect box = default;
            CreateEdges();

            bool first = true;
            double bx = 0.0;
            foreach (IElement1D elem in Member1D.Elements1D)
            {
                double elLen = GeomOperation.GetLength(elem.LineSegment);
                IList<double> edges = null;
                if (cssEdges.TryGetValue(elem.CrossSectionBegin, out edges))
                {
                    double ecc1 = 0.0, ecc2 = 0.0;
                    if (Projection == Projection2D.Frontal)
                    {
                        ecc1 = elem.EccentricityBeginZ;
                    }
                    else if (Projection == Projection2D.Lateral)
                    {
                        ecc1 = elem.EccentricityBeginY;
                    }

                    Windows.Point p1 = Matrix.Transform(new Windows.Point(bx, edges.Max() + ecc1));
                    Windows.Point p2 = Matrix.Transform(new Windows.Point(bx, edges.Min() + ecc1));
                    if (first) { box = new Windows.Rect(p1, p2); first = false; }
                    else
                    {
                        box.Union(p1);
                        box.Union(p2);
                    }
                    // bx moves to the element's end before the end section is added, so the end
                    // points sit at the element's end x and the next element starts there.
                    bx += elLen;

                    edges = null;
                    if (cssEdges.TryGetValue(elem.CrossSectionEnd, out edges))
                    {
                        if (Projection == Projection2D.Frontal)
                        {
                            ecc2 = elem.EccentricityEndZ;
                        }
                        else if (Projection == Projection2D.Lateral)
                        {
                            ecc2 = elem.EccentricityEndY;
                        }

                        p1 = Matrix.Transform(new Windows.Point(bx, edges.Max() + ecc2));
                        p2 = Matrix.Transform(new Windows.Point(bx, edges.Min() + ecc2));
                        box.Union(p1);
                        box.Union(p2);
                    }
                }
            }

            return box;
        }
        /// <summary>
        /// For every component of the section, collects the coordinate of each outline vertex
        /// across the projection: section Y for Frontal, section X for Lateral.
        /// </summary>
        private IList<double> GetEdges(ICrossSection css)
        {
            IList<double> edges = new List<double>();
            foreach (ICssComponent cip in css.Components.Items)
            {
                IdaComPoint2D ipt = cip.Geometry.Outline.StartPoint;
                if (Projection == Projection2D.Frontal)
                {
                    edges.Add(ipt.Y);
                }
                else if (Projection == Projection2D.Lateral)
                {
                    edges.Add(ipt.X);
                }

                // pnt tracks the current segment's start point, which GetBounds needs in order to
                // measure the segment.
                Windows.Point pnt = (Windows.Point)cip.Geometry.Outline.StartPoint;
                foreach (ISegment2D seg in cip.Geometry.Outline.Segments)
                {
                    ipt = seg.EndPoint;
                    if (Projection == Projection2D.Frontal)
                    {
                        edges.Add(ipt.Y);
                    }
                    else if (Projection == Projection2D.Lateral)
                    {
                        edges.Add(ipt.X);
                    }

                    // Arcs can bulge beyond their end points, so their bounding-box extremes are
                    // added as well.
                    if (seg is CircularArcSegment2D || seg is ParabolicArcSegment2D)
                    {
                        Windows.Rect boundBox = seg.GetBounds(ref pnt);
                        if (Projection == Projection2D.Frontal)
                        {
                            edges.Add(boundBox.Bottom);
                            edges.Add(boundBox.Top);
                        }
                        else if (Projection == Projection2D.Lateral)
                        {
                            edges.Add(boundBox.Left);
                            edges.Add(boundBox.Right);
                        }
                    }
                    pnt = (Windows.Point)seg.EndPoint;
                }
            }
            // Distinct uses a comparer with a 0.0001 tolerance, and the values are then sorted
            // ascending; DrawShape relies on that order for its Min and Max ends and its index
            // pairing.
            DoubleEqualityComparer comparer = new DoubleEqualityComparer() { Tolerance = 0.0001 };
            return edges.Distinct(comparer).OrderBy(p => p).ToList<double>();
        }

        /// <summary>
        /// Does nothing once the cache exists. Otherwise it computes edges for each distinct begin
        /// and end section, so a section shared by many elements is processed only once.
        /// </summary>
        private void CreateEdges()
        {
            if (cssEdges != null) { return; }
            cssEdges = new Dictionary<ICrossSection, IList<double>>();
            foreach (IElement1D elem in Member1D.Elements1D)
            {
                ICrossSection css = elem.CrossSectionBegin;
                IList<double> cssEdge = null;
                if (!cssEdges.TryGetValue(css, out cssEdge))
                {
                    cssEdge = GetEdges(css);
                    cssEdges.Add(css, cssEdge);
                }

                css = elem.CrossSectionEnd;
                cssEdge = null;
                if (!cssEdges.TryGetValue(css, out cssEdge))
                {
                    cssEdge = GetEdges(css); cssEdges.Add(css, cssEdge);
                }
            }
        }

        #endregion local functions
    }
}
