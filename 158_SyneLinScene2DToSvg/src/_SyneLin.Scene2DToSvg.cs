/*
 * Turns 2D scene drawing calls into SVG elements. SvgHostItem is an XElement that implements the
 * scene's drawing-context interface. Each Draw call builds a child element (line, polyline, path,
 * circle or text), writing coordinates with four decimals in invariant culture. Lines and
 * polylines go through the abstract AddEntity, while text, circles and regions are appended
 * directly with Add. SetPenAndBrushStyle turns a pen and brush into one inline style attribute,
 * and the draw methods grow a bounding rectangle as they go. Arrowheads and aligned text read
 * attributes back from children already added, so the order of drawing calls changes their output.
 */
using GALVENO;
using GALVENO.BasicTypes;
using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.Scene2D;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using Brush = GALVENO.SceneDrw2D.Scene2D.Brush;
using Pen = GALVENO.SceneDrw2D.Scene2D.Pen;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Color = System.Windows.Media.Color;
using FontStyle = System.Windows.FontStyle;

namespace SyneLin.Scene2DToSvg
{
	/// <summary>
	/// Drawing context that is itself an SVG element, so drawn shapes become its children.
	/// Subclasses decide through AddEntity where lines and polylines end up.
	/// </summary>
	public abstract class SvgHostItem : XElement, ISceneItemDC
    {
        /// <summary>
        /// Grows through Rect.Union with each drawn point, circle extreme or text edge, and is
        /// exposed to subclasses as ActualBounds.
        /// </summary>
        private Rect actualBounds;
        protected ISceneItem myItem;

        internal SvgHostItem Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        /// <summary>
        /// Multiplier for text height and for positive lengths in DependLength; it stays 1 unless a
        /// subclass changes it.
        /// </summary>
        protected double OutScale = 1;
        /// <summary>
        /// Source of every stroke width: SetPenAndBrushStyle replaces the pen thickness with the
        /// absolute value of this number.
        /// </summary>
        protected double lineScale;
        /// <summary>
        /// Parent host that DependLength falls back to when this item has no viewport details.
        /// </summary>
        private SvgHostItem owner;

        private ISceneViewportDetails viewPortDetails;

        public SvgHostItem(XName name, SvgHostItem owner, double lineScale)
            : base(name)
        {
            this.lineScale = lineScale;
            Owner = owner;
        }

        public ISceneViewportDetails ViewPortDetails
        {
            get { return viewPortDetails; }
            set { viewPortDetails = value; }
        }

        public ISceneItem SceneItem
        {
            get { return myItem; }
            set { myItem = value; }
        }

        protected Rect ActualBounds => actualBounds;

        public void BeginGroupe(object tag)
        {
            throw new NotImplementedException();
        }

        public void EndGroupe()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Measures with GDI+ on a throwaway 1x1 bitmap, with txthight passed as the font size in
        /// points. Only the family of the FontPattern is used, so its style flags do not affect the
        /// size.
        /// </summary>
        public Size TextSize(string txt, double txthight, FontPattern font)
        {
            SizeF t;
            using (var fontObj = new Font(font.FontFamily, (float)txthight))
            using (var img = new Bitmap(1, 1))
            using (var gr = Graphics.FromImage(img))
                t = gr.MeasureString(txt, fontObj);
            return new Size(t.Width, t.Height);
        }

        /// <summary>
        /// Builds a segment of length 2*halfLength centred on center, with rotation in degrees. For
        /// center (0,0), halfLength 1 and rotation 90, dx is about 0 and dy is 1, giving a line
        /// from (0,-1) to (0,1).
        /// </summary>
        public void DrawLine(Point center, double halfLength, Pen pen, double rotation)
        {
            // Pens with zero alpha produce no element and do not touch the bounds.
            if (pen.Color.A == 0) return;

            var radRotation = rotation * Math.PI / 180;
            double dx = halfLength * Math.Cos(radRotation);
            double dy = halfLength * Math.Sin(radRotation);

            Point start = new Point(center.X - dx, center.Y - dy);
            Point end = new Point(center.X + dx, center.Y + dy);

            var line = new SvgLine();
            SetPenAndBrushStyle(lineScale, pen, null, line);
            line.SetAttributeValue(XName.Get("x1"), start.X.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("y1"), start.Y.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("x2"), end.X.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("y2"), end.Y.ToString("F4", CultureInfo.InvariantCulture));

            AddEntity(line);

            actualBounds.Union(new Point(start.X, start.Y));
            actualBounds.Union(new Point(end.X, end.Y));
        }

        /// <summary>
        /// Same output as the centred overload, but it takes both endpoints directly.
        /// </summary>
        public void DrawLine(Point begin, Point end, Pen pen)
        {
            if (pen.Color.A == 0) return;

            var line = new SvgLine();
            SetPenAndBrushStyle(lineScale, pen, null, line);
            line.SetAttributeValue(XName.Get("x1"), begin.X.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("y1"), begin.Y.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("x2"), end.X.ToString("F4", CultureInfo.InvariantCulture));
            line.SetAttributeValue(XName.Get("y2"), end.Y.ToString("F4", CultureInfo.InvariantCulture));
                
            AddEntity(line);

            actualBounds.Union(begin);
            actualBounds.Union(end);
        }

        #region Not Used
        public void DrawEllipse(Point pos, Size size, double rot, Pen pen, Brush brush)
        {
          
        }
        #endregion Not Used

        /// <summary>
        /// Moves a non-centred text anchor using the first child element of this host, which is
        /// usually the first line drawn into it. Alignments other than Bottom, Right and Left leave
        /// the position unchanged.
        /// </summary>
        private void TransformPoint(ref Point position, TextAlign align)
        {
            var firsElement = FirstNode as XElement;
            var lastElement = LastNode as XElement;
            // Attributes were written with invariant "F4", so parsing with a "." decimal separator
            // reads them back regardless of the thread culture.
            var culture = new NumberFormatInfo {NumberDecimalSeparator = "."};
            switch (align)
            {
                case TextAlign.Bottom:
                    // Bottom alignment resets the position to (0,-0.625) only when the host has no
                    // child elements yet. Otherwise the caller's position is kept.
                    if (firsElement == null && lastElement == null)
                    {
                        position.X = 0;
                        position.Y = -0.625;
                    }
                    break;
                case TextAlign.Right:
                    if (firsElement?.Attribute("x2") != null)
                        position.X = Convert.ToDouble(firsElement.Attribute("x2").Value, culture);
                    break;
                case TextAlign.Left:
                    // Left alignment takes x1 of the first child and shifts it by 0.0015. Right
                    // alignment uses x2 unchanged.
                    if (firsElement?.Attribute("x1") != null)
                        position.X = Convert.ToDouble(firsElement.Attribute("x1").Value, culture) - 0.0015;
                    break;
                    
            }
        }

        /// <summary>
        /// Emits an SVG text whose glyphs are sized by a scale transform rather than by font-size.
        /// The transform translates to position, rotates by the given degrees and scales by
        /// (height, -height), which mirrors the text vertically.
        /// </summary>
        public void DrawText(string text, double height, Point position, double rotation, Point offset,
            TextAlign align, FontPattern font)
        {
            height *= OutScale;
            var txt = new SvgText();

            txt.Add(text);
            // The font-size attribute has only two values: 1.25 when the scaled height exceeds
            // 0.1, otherwise 1.5. For example, a height of 0.2 with OutScale 1 gives 1.25.
            txt.SetAttributeValue(XName.Get("font-size"), height.CompareTo(0.1) > 0 ? 1.25 : 1.5);
            
            if (align == TextAlign.Center)
            {
                txt.SetAttributeValue(XName.Get("text-anchor"), "middle");
            }
            else
            {
                // Every alignment except Center is anchored at the text end, including Left. Only
                // the anchor point moves, through TransformPoint.
                txt.SetAttributeValue(XName.Get("text-anchor"), "end");
                TransformPoint(ref position, align);
            }
            txt.SetAttributeValue(XName.Get("transform"), string.Format("translate({0}, {1}) rotate({2} 0 0) scale({3}, {4})", position.X.ToString("F4", CultureInfo.InvariantCulture),
                position.Y.ToString("F4", CultureInfo.InvariantCulture), rotation.ToString("F4", CultureInfo.InvariantCulture), height.ToString("F4", CultureInfo.InvariantCulture),(-1*height).ToString("F4", CultureInfo.InvariantCulture)));
            Add(txt);

            // Only the vertical extent at the anchor x is added to the bounds; text width is not
            // measured here.
            actualBounds.Union(new Point(position.X, position.Y + height / 2));
            actualBounds.Union(new Point(position.X, position.Y - height / 2));
        }

        /// <summary>
        /// Handles only DimStroke and ArrowTriangle; any other shape draws nothing. An arrow takes
        /// its direction from the line added just before it, so it must be drawn right after that
        /// line.
        /// </summary>
        public void DrawCommonShape(CommonShape shape, Size size, Point position, double rotation, Color color)
        {
            if (shape == CommonShape.DimStroke)
            {
                // A fixed short tick, drawn through the centred DrawLine at 45 degrees more than
                // the requested rotation.
                double halfLength = 0.0025;
                DrawLine(position, halfLength, new Pen(), rotation + 45);
                return;
            }

            if (shape != CommonShape.ArrowTriangle)
                return;

            var lastEntity = LastNode as SvgEntity;
            if (lastEntity == null)
                return;

            bool afterMark = false;
            // Arrows are tagged with the text "Mark". When the last child is an arrow, the line
            // before it is used and the direction is reversed. This lets a second arrow on the
            // same line point back toward its start.
            if (lastEntity.Value == "Mark")
            {
                lastEntity = lastEntity.PreviousNode as SvgEntity;
                if (lastEntity == null)
                    return;
                afterMark = true;
            }

            Point lineStart = new Point();
            Point lineEnd = new Point();
            // Reads the endpoints of the previous line. Attributes that are not present leave that
            // coordinate at 0.
            foreach (var attribute in lastEntity.Attributes())
            {
                switch (attribute.Name.ToString())
                {
                    case "x1":
                        lineStart.X = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                        break;
                    case "y1":
                        lineStart.Y = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                        break;
                    case "x2":
                        lineEnd.X = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                        break;
                    case "y2":
                        lineEnd.Y = double.Parse(attribute.Value, CultureInfo.InvariantCulture);
                        break;
                }
            }

            // Worked case: a line from (0,0) to (10,0) with position (10,0) and size.Width 1 gives
            // direction (1,0). The tip is then at (10.7,0), and the wings sit 0.2 either side of
            // the tip along the perpendicular.
            Vector direction = afterMark ? lineStart - lineEnd : lineEnd - lineStart;
            direction.Normalize();
            Point tip = position + direction * (size.Width * 0.7);
            Vector normal = WindowsExtension.Perpendicular(direction);
            normal.Normalize();
            // The wings are offset from the tip rounded to three decimals, while the tip vertex
            // itself is written unrounded.
            Point roundedTip = new Point(Math.Round(tip.X, 3), Math.Round(tip.Y, 3));
            Point leftWing = roundedTip - normal * (size.Width * 0.2);
            Point rightWing = roundedTip + normal * (size.Width * 0.2);

            var arrow = new SvgPolyLine();
            StringBuilder sb = new StringBuilder();
            // The outline starts and ends at position, visiting leftWing, tip and rightWing in
            // between, so the polyline is closed.
            sb.AppendFormat("{0}, {1} ", position.X.ToString("F4", CultureInfo.InvariantCulture), position.Y.ToString("F4", CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}, {1} ", leftWing.X.ToString("F4", CultureInfo.InvariantCulture), leftWing.Y.ToString("F4", CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}, {1} ", tip.X.ToString("F4", CultureInfo.InvariantCulture), tip.Y.ToString("F4", CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}, {1} ", rightWing.X.ToString("F4", CultureInfo.InvariantCulture), rightWing.Y.ToString("F4", CultureInfo.InvariantCulture));
            sb.AppendFormat("{0}, {1} ", position.X.ToString("F4", CultureInfo.InvariantCulture), position.Y.ToString("F4", CultureInfo.InvariantCulture));

            arrow.SetAttributeValue(XName.Get("points"), sb.ToString());
            arrow.SetAttributeValue(XName.Get("fill"), string.Format("rgb({0},{1},{2})", color.R, color.G, color.B));
            arrow.SetAttributeValue(XName.Get("class"), "polylineFill");
            // The tag that a later ArrowTriangle call checks to find and reverse around this
            // arrow.
            arrow.Value = "Mark";

            AddEntity(arrow);
        }

        public void DrawImage(Raster raster, Rect rectangle)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Writes points as "x, y" pairs separated by single spaces and adds each point to the
        /// bounds. An empty list yields an empty points attribute.
        /// </summary>
        public void DrawPolyLine(IList<Point> points, Pen pen)
        {
            if (pen.Color.A == 0) return;
            var polyline = new SvgPolyLine();

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < points.Count; ++i)
            {
                if (i > 0)
                    sb.Append(" ");
                Point point = points[i];
                sb.AppendFormat("{0}, {1}", point.X.ToString("F4", CultureInfo.InvariantCulture), point.Y.ToString("F4",CultureInfo.InvariantCulture));
                actualBounds.Union(point);
            }

            polyline.SetAttributeValue(XName.Get("points"), sb.ToString());
            SetPenAndBrushStyle(lineScale, pen, null, polyline);

            AddEntity(polyline);
        }

        
        public void DrawArc(Arc2D Arc, Pen pen)
        {
            if (pen.Color.A == 0)
                return;
            throw new NotImplementedException();
        }
        /// <summary>
        /// Draws the circle even for a zero-alpha pen. It is appended with Add rather than
        /// AddEntity, and the bounds grow by the four axis extremes at distance r.
        /// </summary>
        public void DrawCircle(Point centre, double r, Pen pen, Brush brush)
        {
            var circle = new SvgCircle();
            circle.SetAttributeValue(XName.Get("cx"), centre.X.ToString("F4", CultureInfo.InvariantCulture));
            circle.SetAttributeValue(XName.Get("cy"), centre.Y.ToString("F4", CultureInfo.InvariantCulture));
            circle.SetAttributeValue(XName.Get("r"), r.ToString("F4", CultureInfo.InvariantCulture));

            SetPenAndBrushStyle(lineScale, pen, brush, circle);
            Add(circle);

            actualBounds.Union(new Point(centre.X - r, centre.Y));
            actualBounds.Union(new Point(centre.X + r, centre.Y));
            actualBounds.Union(new Point(centre.X, centre.Y - r));
            actualBounds.Union(new Point(centre.X, centre.Y + r));
        }
        /// <summary>
        /// Only the Plus shape produces output: two lines of length height crossing at position.
        /// The pen is created with width 0, but SetPenAndBrushStyle later replaces that width with
        /// lineScale.
        /// </summary>
        public void DrawMark(Point position, MarkShape shape, double height, Color pencolor, Color fillcolor)
        {
            if (shape == MarkShape.Plus)
            {
                Pen pen = new Pen(pencolor, 0);
                DrawLine(new Point(position.X - height / 2, position.Y), new Point(position.X + height / 2, position.Y), pen);
                DrawLine(new Point(position.X, position.Y - height / 2), new Point(position.X, position.Y + height / 2), pen);
            }
        }
        /// <summary>
        /// Each filament of the path becomes its own SVG path element. Only the first filament
        /// keeps the caller's brush; later ones get a transparent brush.
        /// </summary>
        public void DrawRegion(Path2D path, Pen pen, Brush brush)
        {
            bool isFirst = true;
            foreach (var filament in path)
            {
                var pnPath = new SvgPath();
                StringBuilder pathDataStr = new StringBuilder();

                if (!isFirst)
                {
                    brush = new Brush(Colors.Transparent);
                }

                SetPenAndBrushStyle(lineScale, pen, brush, pnPath);

                pathDataStr.Append('M');
                pathDataStr.Append(filament.Begin.X.ToString("F4", CultureInfo.InvariantCulture));
                pathDataStr.Append(' ');
                pathDataStr.Append(filament.Begin.Y.ToString("F4", CultureInfo.InvariantCulture));
                actualBounds.Union(filament.Begin);

                // Tracks the current end point because an arc segment stores only its middle and
                // end, and the SVG arc needs its start to recover the radius and direction.
                Point prePoint = new Point(filament.Begin.X, filament.Begin.Y);
                foreach (var segment in filament)
                {
                    var line = segment as Path2D.LineSegment;
                    if (line != null)
                    {
                        actualBounds.Union(line.End);
                        
                        pathDataStr.Append(" L");
                        pathDataStr.Append(line.End.X.ToString("F4", CultureInfo.InvariantCulture));
                        pathDataStr.Append(' ');
                        pathDataStr.Append(line.End.Y.ToString("F4", CultureInfo.InvariantCulture));

                        prePoint = new Point(line.End.X, line.End.Y);
                    }
                    else
                    {
                        var arc = segment as Path2D.ArcSegment;
                        if (arc != null)
                        {
                            actualBounds.Union(arc.End);
                            // Rebuilds the circle through start, middle and end to get its radius,
                            // sweep direction and angles.
                            var svgArc = new Arc2D(prePoint, arc.Middle, new Point(arc.End.X, arc.End.Y));
                            double a = 0, b = 0;
                            svgArc.GetAngles(out a, out b);
                            // The second angle from GetAngles is converted from radians to
                            // degrees. It sets the large-arc flag to 1 when its magnitude is at
                            // least 180, so a half circle of pi radians gives flag 1.
                            b = b*180/Math.PI;//degree
                            //M startX startY A radiusXAxis,radiusYAxis degreeRotation flagForLargeArc flagForSweep endPointX,endPointY
                            pathDataStr.AppendFormat(" A {0},{0} {1} {2} {3} {4},{5}", svgArc.Radius.ToString("F4", CultureInfo.InvariantCulture), 0, Math.Abs(b) >= 180 ? "1" : "0", svgArc.Clockwise ? "0" : "1", arc.End.X.ToString("F4", CultureInfo.InvariantCulture), arc.End.Y.ToString("F4", CultureInfo.InvariantCulture));
                            prePoint = new Point(arc.End.X, arc.End.Y);
                        }
                    }
                }

                pnPath.SetAttributeValue(XName.Get("d"),pathDataStr);
                Add(pnPath);
                isFirst = false;
            }
        }
        public void DrawQuadraticBezier(Point begin, Point control, Point end, Pen pen)
        {
            throw new NotImplementedException();
        }

        public void DrawBezier(Point p0, Point p1, Vector v0, Vector v1, Pen pen)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Positive lengths are absolute and only scaled by OutScale; a length of 2 with OutScale 1
        /// stays 2. Zero or negative lengths go to the viewport when it is set. Otherwise they go
        /// up the Owner chain, which must reach an item with ViewPortDetails.
        /// </summary>
        public virtual double DependLength(double val)
        {
            if (val > 0)
                return val * OutScale;

            if (ViewPortDetails != null)
                return ViewPortDetails.ViewportDependentLength(val);

            return Owner.DependLength(val);
        }
        
        public void DrawRegion(List<Path2D.Polyline> listOfPolylines, Pen pen, Brush brush)
        {
            throw new NotImplementedException();
        }

        public void DrawLines(List<Tuple<Point, Point>> linesCoordinates, Pen pen)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Converts FontPattern flags to WPF style and weight; italic and bold are tested
        /// independently. The size is capped at 32767, so a height of 50000 becomes 32767.
        /// </summary>
        internal static FormattedText NewFormattedText(string val, double height,
            FontPattern font, System.Windows.Media.SolidColorBrush sld)
        {
            Typeface typeface;

            FontStyle fontStyle = FontStyles.Normal;
            if ((font.Style & Scene2D.FontStyle.Italic) == Scene2D.FontStyle.Italic)
                fontStyle = FontStyles.Italic;

            FontWeight fontWeight = FontWeights.Normal;
            if ((font.Style & Scene2D.FontStyle.Bold) == Scene2D.FontStyle.Bold)
                fontWeight = FontWeights.Bold;

            typeface = new Typeface(new System.Windows.Media.FontFamily(font.FontFamily), fontStyle, fontWeight, FontStretches.Normal);

            return new FormattedText(val, Thread.CurrentThread.CurrentCulture, System.Windows.FlowDirection.LeftToRight, typeface, Math.Min(height, 32767), sld, OSHelper.PixelsPerDip);
        }

        /// <summary>
        /// Writes a single style attribute and nothing else. When both pen and brush are null it
        /// returns without writing anything. Only the R, G and B of each colour are written; alpha
        /// is not part of the style string.
        /// </summary>
        internal static void SetPenAndBrushStyle(double lineScale, Pen pen, Brush brush, XElement element)
        {
            if (brush == null && pen == null)
            {
                return;
            }
            if (pen != null)
            {
                // Overwrites the pen's thickness with the absolute lineScale before formatting, so
                // the width requested by callers does not reach the output.
                pen.Thickness = GetThickness(lineScale);
            }

            string style;
            string patternStr = string.Empty;
            if (pen?.Pattern != null)
            {
                // Dash lengths are written as absolute values, so a pattern of {2, -1} becomes
                // "stroke-dasharray:2,1;".
                string number = string.Join(",", pen.Pattern.Select(number1 => Math.Abs(number1).ToString(CultureInfo.InvariantCulture)));
                patternStr = "stroke-dasharray:" + number + ";";
            }
            if (pen != null && brush != null)
            {
                string penWidth = pen.Thickness.ToString("F6", CultureInfo.InvariantCulture);
                style = string.Format("stroke-width:{0}; stroke:rgb({1},{2},{3}); fill:rgb({4},{5},{6}); {7}", penWidth, pen.Color.R, pen.Color.G, pen.Color.B, brush.Color.R, brush.Color.G, brush.Color.B, patternStr);
            }
            else if (pen == null && brush != null)
            {
                //нет абриса, есть заливка
                style = string.Format("fill:rgb({0},{1},{2}) {3}", brush.Color.R, brush.Color.G, brush.Color.B, patternStr);
            }
            else
            {
                //есть абрис, нет заливки
                string penWidth = pen.Thickness.ToString("F6", CultureInfo.InvariantCulture);
                // A pen with no brush strokes only, so the shape is left unfilled.
                style = string.Format("stroke-width:{0}; stroke:rgb({1},{2},{3}); fill:none; {4}", penWidth, pen.Color.R, pen.Color.G, pen.Color.B, patternStr);
            }

            element.SetAttributeValue(XName.Get("style"), style);
        }

        /// <summary>
        /// Compares the Y coordinate where the first segment ends with the polyline start. When
        /// they differ, the brush is replaced by a transparent one.
        /// </summary>
        private static void ReviseBrushColorForOpening(ref Brush brush, Path2D.Polyline polyline)
        {
            var last = polyline.Segments.First().End.Y;
            if (!last.Equals(polyline.Begin.Y))
                brush = new Brush(Colors.Transparent);
        }

        /// <summary>
        /// Returns the magnitude of lineScale: when IsLesser reports it below zero, the sign is
        /// flipped, so -0.5 yields 0.5.
        /// </summary>
        private static double GetThickness(double lineScale)
        {
            if (lineScale.IsLesser(0d)) lineScale *= -1;
            return lineScale;
        }

        /// <summary>
        /// Called by the line and polyline drawing methods; the implementing class chooses where
        /// the finished element is attached.
        /// </summary>
        protected abstract void AddEntity(SvgEntity entity);
    }
    /// <summary>
    /// SVG line element in the SVG namespace. DrawLine fills its x1, y1, x2 and y2 attributes.
    /// </summary>
    public class SvgLine : SvgEntity
    {
        public Point Start;
        public Point End;
       

        public SvgLine(): base(XName.Get("line", "http://www.w3.org/2000/svg"))
        {

        }
    }
    /// <summary>
    /// Holds the SVG document being produced, along with coordinate helpers.
    /// </summary>
    public class SvgOutputContext
    {
        public SvgOutputContext()
        {
            Document = new SvgDocument();
        }
        public SvgDocument Document
        {
            get;set;
        }
        public Point TransPoint(Point from)
        {
            Point to=new Point();
            TransPoint(ref to, ref from);
            return to;
        }
        /// <summary>
        /// Because TransLength returns its input unchanged, the output point always equals the
        /// input point.
        /// </summary>
        public void TransPoint(ref Point ret, ref Point from)
        {
            ret.X = TransLength(from.X);
            ret.Y = TransLength(from.Y);
        }
        public double TransLength(double from)
        {
            return from;
        }
        public void SetPenProperties(SvgEntity ent, Pen pen)
        {
        }
    }
    public class SvgPath : SvgEntity
    {   
        /// <summary>
        /// SVG path element whose d attribute DrawRegion fills with move, line and arc commands.
        /// </summary>
        public SvgPath() : base(XName.Get("path", "http://www.w3.org/2000/svg"))
        { }
    }
    public class SvgPolyLine : SvgEntity
    {
        /// <summary>
        /// SVG polyline element, used both for stroked polylines and for filled arrowheads.
        /// </summary>
        public SvgPolyLine() : base(XName.Get("polyline", "http://www.w3.org/2000/svg"))
        {
            
        }
    }
}
