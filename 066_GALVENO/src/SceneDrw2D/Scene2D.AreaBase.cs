/*
 * Provides the shared pen, brush and drawing mode for closed shapes such as circles, ellipses and
 * regions. The single-argument constructors pick Line or Fill mode, and the default and
 * two-argument ones pick All. Subclasses call UpdatePenAndBrush while drawing to get the effective
 * pen and brush: nulls are resolved to the context defaults, and whichever part the mode excludes
 * is left null.
 */
namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Базовый класс для областей с контуром и заливкой
        /// </summary>
        public abstract class AreaBase : ItemBase
        {
            public Pen Pen { get; set; }

            public Brush Brush { get; set; }

            /// <summary>
            /// Decides which of outline and fill UpdatePenAndBrush hands back; it does not affect
            /// IsDependToOutput.
            /// </summary>
            public AreaDrawing AreaDrawing { get; set; }

            public AreaBase()
            {
                AreaDrawing = AreaDrawing.All;
                Pen = null;
                Brush = null;
            }

            public AreaBase(Pen pen, Brush brush)
            {
                AreaDrawing = AreaDrawing.All;
                Pen = pen;
                Brush = brush;
            }

            /// <summary>
            /// Outline only: the brush stays null and the mode becomes Line after the chained
            /// constructor set All.
            /// </summary>
            public AreaBase(Pen pen)
                : this(pen, null)
            {
                AreaDrawing = AreaDrawing.Line;
            }

            /// <summary>
            /// Fill only: the pen stays null and the mode becomes Fill.
            /// </summary>
            public AreaBase(Brush brush)
                : this(null, brush)
            {
                AreaDrawing = AreaDrawing.Fill;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Both pen and brush are checked, with context defaults substituted for nulls,
                // whatever AreaDrawing says.
                Pen p = Pen;
                if (p == null)
                    p = context.FindDefaultPen();
                if (p.IsDependToOutput(flags))
                    return true;
                Brush b = Brush;
                if (b == null)
                    b = context.FindDefaultBrush();
                return b.IsDependToOutput(context, flags);
            }

            // Выбор пера и заливки с учетом оформления области
            internal void UpdatePenAndBrush(ISceneDC context, out Pen pen, out Brush br)
            {
                pen = null;
                // Fill mode leaves pen null, so no outline is drawn.
                if (AreaDrawing != AreaDrawing.Fill)
                {
                    pen = Pen;
                    if (pen == null)
                        pen = context.FindDefaultPen();
                }
                br = null;
                // Line mode leaves br null; All resolves both.
                if (AreaDrawing != AreaDrawing.Line)
                {
                    br = Brush;
                    if (br == null)
                        br = context.FindDefaultBrush();
                }
            }
        }
    }
}
