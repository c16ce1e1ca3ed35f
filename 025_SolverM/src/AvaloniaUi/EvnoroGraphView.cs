using System;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using SolverM.Evnoro;

namespace SolverM.AvaloniaUi
{
    /// <summary>How the launcher window was closed: by START or otherwise.</summary>
    internal enum WResult { Close, Calculate }

    /// <summary>
    /// Graph of a nonlinear calculation: displacements (left axis) and rotations (right axis)
    /// against the step, one line per series in its colour, with a legend.
    /// </summary>
    internal sealed class EvnoroGraphView : Control
    {
        private GraphSnapshot _snap = new GraphSnapshot();

        /// <summary>Caption of the x axis instead of "step".</summary>
        public string XCaptionOverride { get; set; }

        public EvnoroGraphView()
        {
            MinHeight = 120;
            ClipToBounds = true;
        }

        /// <summary>Shows the snapshot (drawn at the next frame).</summary>
        public void Render(GraphSnapshot snap)
        {
            _snap = snap ?? new GraphSnapshot();
            InvalidateVisual();
        }

        public override void Render(DrawingContext ctx)
        {
            Rect r = new Rect(Bounds.Size);
            ctx.FillRectangle(Brushes.White, r);
            const double left = 52, right = 52, top = 10, bottom = 28;
            Rect plot = new Rect(left, top, Math.Max(1, r.Width - left - right), Math.Max(1, r.Height - top - bottom));
            Pen axis = new Pen(Brushes.Gray, 1);
            ctx.DrawRectangle(null, axis, plot);
            Typeface tf = new Typeface(FontFamily.Default);
            void Text(string s, double x, double y, IBrush b)
            {
                var ft = new FormattedText(s, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, tf, 11, b);
                ctx.DrawText(ft, new Point(x, y));
            }
            Text(XCaptionOverride ?? "step", plot.X + plot.Width / 2 - 15, plot.Bottom + 8, Brushes.Gray);
            if (!_snap.HasData)
            {
                Text("no data", plot.X + 8, plot.Y + 8, Brushes.Gray);
                return;
            }
            double maxX = Math.Max(1, _snap.MaxX);
            float maxU = _snap.MaxYu > 0 ? _snap.MaxYu : Math.Max(1e-9f, _snap.Series.Where(s => s.IsDisplacement).SelectMany(s => s.Points).Select(p => p.Y).DefaultIfEmpty(1f).Max());
            float maxFi = _snap.MaxYfi > 0 ? _snap.MaxYfi : Math.Max(1e-9f, _snap.Series.Where(s => !s.IsDisplacement).SelectMany(s => s.Points).Select(p => p.Y).DefaultIfEmpty(1f).Max());
            Text(maxU.ToString("G4", CultureInfo.InvariantCulture) + " " + _snap.UnitU, 2, plot.Y, Brushes.Black);
            Text(maxFi.ToString("G4", CultureInfo.InvariantCulture) + " " + _snap.UnitFi, plot.Right + 2, plot.Y, Brushes.Black);
            Text(maxX.ToString(CultureInfo.InvariantCulture), plot.Right - 20, plot.Bottom + 8, Brushes.Black);
            double legendY = plot.Y + 4;
            foreach (GraphSeries s in _snap.Series)
            {
                uint argb = unchecked((uint)s.ColorArgb);
                IBrush brush = new SolidColorBrush(Color.FromUInt32(argb));
                Pen pen = new Pen(brush, 1.5);
                float maxY = s.IsDisplacement ? maxU : maxFi;
                Point? last = null;
                foreach (GraphPoint p in s.Points.OrderBy(p => p.X))
                {
                    Point pt = new Point(plot.X + plot.Width * p.X / maxX, plot.Bottom - plot.Height * Math.Min(1.0, p.Y / maxY));
                    if (last.HasValue) ctx.DrawLine(pen, last.Value, pt);
                    last = pt;
                }
                Text(s.Name, plot.X + 6, legendY, brush);
                legendY += 14;
            }
        }
    }
}
