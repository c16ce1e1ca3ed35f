/*
 * Turns a 3D region, made of an outer outline plus openings, into a 2D path and adds it to a scene
 * as a filled region, an outlined region or both. Points are taken into the projection's local
 * system and their Z is dropped. The pen and the brush are built from the setup, and each is left
 * out when its colour is transparent.
 */
using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.GiCL2D;
using GALVENO.PresenterSetup;
using GALVENO.SceneDrw2D;

namespace GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters
{
    [Obsolete("Use the same object from SyneLin.StructuralModelPresenter2D.ElementPresenters")]
    public class RegionPresenter
    {
        public static void RegionPresent(Scene2D scene, IRegion3D region, RegionPictSetup setup, 
            IMatrix44 projection = null)
        {
            // With no projection, an identity matrix is used, so the region's global X and Y are
            // drawn directly.
            if (projection == null) { projection = new Matrix44(); projection.SetToIdentity();}
            Scene2D.Pen pen = null;
            if (setup.Outline.Color != System.Windows.Media.Colors.Transparent)
            {
                pen = new Scene2D.Pen(setup.Outline.Color, setup.Outline.Value);
            }
            Scene2D.Brush brush = null;
            if (setup.Brush != System.Windows.Media.Colors.Transparent)
            {
                // The fill is a radial gradient from the setup colour passed through Opacity(0.2)
                // to the full colour, with its origin at (0,0) and unit radii.
                brush = new Scene2D.WpfRadialGradientBrush(setup.Brush.Opacity(0.2), setup.Brush)
                {
                    GradientOrigin = new System.Windows.Point(0.0, 0.0),
                    RadiusX = 1.0,
                    RadiusY = 1.0,
                };
            }

            Path2D path = new Path2D();
            IPolyLine3D polOutline = region.Outline;
            bool first = true;
            List<System.Windows.Point> pointsList = new List<System.Windows.Point>();
            // Each segment adds only its end point, plus the first segment's start, so any arcs in
            // the outline become straight chords between their ends.
            foreach (ISegment3D seg in polOutline.Segments)
            {
                if (first)
                {
                    IPoint3D pnt = seg.StartPoint;
                    IPoint3D locPnt = projection.TransformToLCS(pnt);
                    pointsList.Add(new System.Windows.Point(locPnt.X, locPnt.Y));
                    first = false;
                }
                IPoint3D pnt2 = seg.EndPoint;
                IPoint3D locPnt2 = projection.TransformToLCS(pnt2);
                pointsList.Add(new System.Windows.Point(locPnt2.X, locPnt2.Y));
            }
            // Lists with fewer than two points are skipped, and the outer boundary is forced to
            // run clockwise.
            if (pointsList.Count > 1)
            {
                if (!Funcs2D.PolygonIsClockwise(new BoxListPoint(pointsList)))
                {
                    pointsList.Reverse();
                }
                path.AddPolygon(pointsList, true);
            }
            foreach (IPolyLine3D opOutline in region.Openings)
            {
                // The same list is reused for each opening, so it is cleared first.
                pointsList.Clear();
                first = true;
                foreach (ISegment3D seg in opOutline.Segments)
                {
                    if (first)
                    {
                        IPoint3D pnt = seg.StartPoint;
                        IPoint3D locPnt = projection.TransformToLCS(pnt);
                        pointsList.Add(new System.Windows.Point(locPnt.X, locPnt.Y));
                        first = false;
                    }
                    IPoint3D pnt2 = seg.EndPoint;
                    IPoint3D locPnt2 = projection.TransformToLCS(pnt2);
                    pointsList.Add(new System.Windows.Point(locPnt2.X, locPnt2.Y));
                }
                if (pointsList.Count > 1)
                {
                    // Openings are forced counterclockwise, opposite to the outer boundary, so the
                    // path can tell them apart as holes.
                    if (Funcs2D.PolygonIsClockwise(new BoxListPoint(pointsList)))
                    {
                        pointsList.Reverse();
                    }
                    path.AddPolygon(pointsList, true);
                }
            }
            // Chooses the AddRegion overload by which of pen and brush exist: fill only when there
            // is no pen, outline only when there is no brush. When both colours are transparent,
            // the fill-only call receives a null brush.
            if (pen == null)
            {
                scene.AddRegion(path, brush);
            }
            else if (brush == null)
            {
                scene.AddRegion(path, pen);
            }
            else { scene.AddRegion(path, pen, brush); }
        }
    }
}
