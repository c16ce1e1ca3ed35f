/*
 * Defines the fill types used by area items: a plain colour brush, a hatching brush that also
 * carries pens and line angles, and gradient brushes holding stop lists. The base brush never
 * reports output dependence. The hatching brush does when its pen does or when its Width is not
 * positive; if its own pen is null it checks the context's default pen. Each brush has an overload
 * for 2D and one for 3D contexts, so either scene kind can query it.
 */
using System.Windows.Media;
using System.Collections.Generic;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw3D;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        /// <summary>
        /// Цвет область...
        /// </summary>
        public class Brush
        {
            /// <summary>
            /// Fixed once the brush is constructed.
            /// </summary>
            public Color Color { get; private set; }

            /// <summary>
            /// Black by default.
            /// </summary>
            public Brush()
            {
                Color = Colors.Black;
            }

            /// <summary>
            /// Конструктор области вывода...
            /// </summary>
            /// <param name="color">Цвет области вывода...</param>
            public Brush(Color color) : this()
            {
                Color = color;
            }

            /// <summary>
            /// Цвет области по умолчанию...
            /// </summary>
            public static Brush Default;

            /// <summary>
            /// Default is a single shared black brush created when the class is first used.
            /// </summary>
            static Brush()
            {
                Default = new Brush();
            }
            /// <summary>
            /// A plain colour fill never depends on the output device.
            /// </summary>
            public virtual bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                return false;
            }

            public virtual bool IsDependToOutput(IScene3DC context, DependtToOutputFlags flags)
            {
                return false;
            }
        }

        /// <summary>
        /// Color holds the background passed to the constructors; the other properties carry the
        /// hatch pens, their angles and Width.
        /// </summary>
        public class HatchingBrush : Brush
        {
            public Pen Pen { get; private set; }

            public double Angle { get; private set; }

            public double Width { get; private set; }

            public double SecondAngle { get; set; }

            public Pen SecondPen { get; private set; }

            /// <summary>
            /// Transparent background, no pens and zero Width; with Width 0 the brush reports
            /// itself as output-dependent.
            /// </summary>
            public HatchingBrush()
                : base(Colors.Transparent)
            {
                Pen = null;
                SecondPen = null;
                Angle = 0.0;
                SecondAngle = 0.0;
                Width = 0.0;
            }

            /// <summary>
            /// SecondAngle copies angle, and the angle is stored as given, without the normalising
            /// that the next constructor applies.
            /// </summary>
            public HatchingBrush(double angle, double width, Color background, Pen pen = null)
                : base(background)
            {
                Pen = pen;
                Angle = SecondAngle = angle;
                Width = width;
            }

            /// <summary>
            /// Both angles go through PureDegreesAngle and are then folded to 180 or less, so 200
            /// becomes 20.
            /// </summary>
            public HatchingBrush(double angle, double secondangle, double width, Color background, Pen pen = null, Pen secondPen = null)
                : base(background)
            {
                Pen = pen;
                SecondPen = secondPen;
                Angle = Funcs2D.PureDegreesAngle(angle);
                if (Angle > 180)
                    Angle -= 180;
                SecondAngle = Funcs2D.PureDegreesAngle(secondangle);
                if (SecondAngle > 180)
                    SecondAngle -= 180;
                Width = width;
            }

            /// <summary>
            /// Dependent if the hatch pen is (the context default pen when none is set), or if
            /// Width is zero or negative.
            /// </summary>
            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                Pen p = Pen;
                if (p == null)
                    p = context.FindDefaultPen();
                if (p.IsDependToOutput(flags))
                    return true;
                return Width <= 0.0;
            }

            /// <summary>
            /// Same rule for 3D contexts, using that context's default pen.
            /// </summary>
            public override bool IsDependToOutput(IScene3DC context, DependtToOutputFlags flags)
            {
                Pen p = Pen;
                if (p == null)
                    p = context.FindDefaultPen();
                if (p.IsDependToOutput(flags))
                    return true;
                return Width <= 0.0;
            }
        }

        /// <summary>
        /// Gradient along the line from StartPoint to EndPoint; both points start at (0,0).
        /// </summary>
        public sealed class WpfLinearGradientBrush : WpfGradientBrush
        {
            public WpfLinearGradientBrush()
            {
            }

            public System.Windows.Point EndPoint { get; set; }

            public System.Windows.Point StartPoint { get; set; }
        }

        public sealed class WpfRadialGradientBrush : WpfGradientBrush
        {
            public WpfRadialGradientBrush() { }

            /// <summary>
            /// Two stops: startColor at offset 0 and endColor at offset 1.
            /// </summary>
            public WpfRadialGradientBrush(Color startColor, Color endColor)
            {
                GradientStops.Add(new WpfGradientStop(startColor, 0.0));
                GradientStops.Add(new WpfGradientStop(endColor, 1.0));
            }

            public System.Windows.Point Center { get; set; }

            public System.Windows.Point GradientOrigin { get; set; }

            public double RadiusX { get; set; }

            public double RadiusY { get; set; }
        }


        /// <summary>
        /// Gradient base: transparent Color, Opacity 1 and an empty stop list for the caller to
        /// fill.
        /// </summary>
        public abstract class WpfGradientBrush : Brush
        {
            public WpfGradientBrush()
                : base(Colors.Transparent)
            {
                GradientStops = new List<WpfGradientStop>();
                Opacity = 1.0;
            }

            public List<WpfGradientStop> GradientStops { get; private set; }

            public double Opacity { get; set; }
        }


        /// <summary>
        /// A colour and offset pair that cannot be changed after construction.
        /// </summary>
        public sealed class WpfGradientStop
        {
            public WpfGradientStop(Color color, double offset)
            {
                Color = color;
                Offset = offset;
            }

            public Color Color { get; private set; }

            public double Offset { get; private set; }
        }
    }
}
