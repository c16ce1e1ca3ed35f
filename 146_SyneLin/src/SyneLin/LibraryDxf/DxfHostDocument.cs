using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using static GALVENO.SceneDrw2D.Scene2D;

namespace SyneLin.LibraryDxf
{
    /// <summary>
    /// A DXF drawing a caller draws into (lines, polylines, circles, texts) and saves as a DXF
    /// file. Lengths go out through the setup's scale and output units, as in DxfOutputContext.
    /// </summary>
    public class DxfHostDocument
    {
        private const string Layer = "0";

        private readonly DxfOutputSetupData setup;
        private readonly StringBuilder entities = new StringBuilder();

        public DxfHostDocument(DxfOutputSetupData setup)
        {
            this.setup = setup;
        }

        public void DrawLine(Point begin, Point end, Pen pen)
        {
            Group(0, "LINE");
            Group(8, Layer);
            Coordinates(10, begin);
            Coordinates(11, end);
        }

        public void DrawPolyLine(IList<Point> points, Pen pen)
        {
            Group(0, "POLYLINE");
            Group(8, Layer);
            Group(66, "1");
            Coordinates(10, new Point(0, 0));
            foreach (var point in points)
            {
                Group(0, "VERTEX");
                Group(8, Layer);
                Coordinates(10, point);
            }

            Group(0, "SEQEND");
            Group(8, Layer);
        }

        public void DrawCircle(Point centre, double radius, Pen pen, Brush brush)
        {
            Group(0, "CIRCLE");
            Group(8, Layer);
            Coordinates(10, centre);
            Group(40, Number(TransLength(radius)));
        }

        /// <summary>
        /// A text of the given height at position (moved by offset), turned by rotation degrees and
        /// aligned to that point as align says.
        /// </summary>
        public void DrawText(string text, double height, Point position, double rotation, Point offset, TextAlign align, FontPattern font)
        {
            var at = new Point(position.X + offset.X, position.Y + offset.Y);
            int horizontal = (align & TextAlign.Left) != 0 ? 0 : (align & TextAlign.Right) != 0 ? 2 : 1;
            int vertical = (align & TextAlign.Baseline) != 0 ? 0 : (align & TextAlign.Bottom) != 0 ? 1 : (align & TextAlign.Top) != 0 ? 3 : 2;

            Group(0, "TEXT");
            Group(8, Layer);
            Coordinates(10, at);
            Group(40, Number(TransLength(height)));
            Group(1, text ?? string.Empty);
            Group(50, Number(rotation));
            Group(72, horizontal.ToString(CultureInfo.InvariantCulture));
            // The alignment point carries the position for any alignment other than left/baseline.
            Coordinates(11, at);
            Group(73, vertical.ToString(CultureInfo.InvariantCulture));
        }

        public void Save(string fileName)
        {
            var dxf = new StringBuilder();
            Group(dxf, 0, "SECTION");
            Group(dxf, 2, "HEADER");
            Group(dxf, 9, "$INSUNITS");
            Group(dxf, 70, ((int)setup.OutputUnits.Unit).ToString(CultureInfo.InvariantCulture));
            Group(dxf, 0, "ENDSEC");
            Group(dxf, 0, "SECTION");
            Group(dxf, 2, "ENTITIES");
            dxf.Append(entities);
            Group(dxf, 0, "ENDSEC");
            Group(dxf, 0, "EOF");
            File.WriteAllText(fileName, dxf.ToString(), Encoding.ASCII);
        }

        /// <summary>
        /// With scaling, Scale1/Scale2 is applied before the unit conversion.
        /// </summary>
        private double TransLength(double length)
        {
            return setup.OutputUnits.ConvertBack(setup.IsScale ? length * setup.Scale1 / setup.Scale2 : length);
        }

        private void Coordinates(int code, Point point)
        {
            Group(code, Number(TransLength(point.X)));
            Group(code + 10, Number(TransLength(point.Y)));
            Group(code + 20, Number(0));
        }

        private void Group(int code, string value)
        {
            Group(entities, code, value);
        }

        private static void Group(StringBuilder sb, int code, string value)
        {
            sb.Append(code.ToString(CultureInfo.InvariantCulture)).Append("\r\n").Append(value).Append("\r\n");
        }

        private static string Number(double value)
        {
            return value.ToString("0.0#########", CultureInfo.InvariantCulture);
        }
    }
}
