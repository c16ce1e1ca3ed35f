/*
 * Draws a filled area, an outlined one or both, described by a Path2D, with pen and brush chosen
 * through AreaBase. An empty path draws nothing and returns false before any context is opened.
 * When Atomized is set the brush is dropped, so only the outline is drawn. If that leaves neither
 * a pen nor a brush, the context is closed and false is returned.
 */
using System.Windows;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        public class Region : AreaBase
        {
            public Path2D Path2D { get; private set; }

            public bool Atomized { get; set; }

            /// <summary>
            /// Empty path, pen and brush null, mode All, not atomized.
            /// </summary>
            public Region()
            {
                Path2D = new Path2D();
                Atomized = false;
            }

            public Region(Path2D pt, Pen pen, Brush brush)
                : base(pen, brush)
            {
                Path2D = pt;
                Atomized = false;
            }

            public Region(Path2D pt, Pen pen)
                : base(pen)
            {
                Path2D = pt;
                Atomized = false;
            }

            public Region(Path2D pt, Brush brush)
                : base(brush)
            {
                Path2D = pt;
                Atomized = false;
            }

            public override Rect2D Boundary
            {
                // Recomputed from the path on every read.
                get { return Path2D.MakeBoundary(); }
            }

            public override bool Draw(ISceneDC context)
            {
                // An empty path returns before a context is opened, so nothing needs closing.
                if (Path2D.IsEmpty)
                    return false;

                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                Pen pen;
                Brush brush;
                UpdatePenAndBrush(context, out pen, out brush);
                // Atomized suppresses the fill even in All or Fill mode; in Fill mode this leaves
                // nothing to draw.
                if (Atomized)
                    brush = null;
                // When both pen and brush are null, the method closes the context it opened and
                // returns.
                if (pen == null && brush == null)
                {
                    context.CloseSceneItemDC(idc);
                    return false;
                }
                idc.DrawRegion(Path2D, pen, brush);
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Pen and brush, or their context defaults, decide; the path plays no part.
                return base.IsDependToOutput(context, flags);
            }
        }
    }
}
