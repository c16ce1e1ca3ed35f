/*
 * Builds a two-cell section mirrored about x = 0 from inherited outer and inner dimension
 * properties and the JO and JI flags. GeometryChanged reads every dimension afresh and replaces
 * Outline and Openings. The inner void becomes either two mirrored hollows or one hollow spanning
 * the axis, depending on BIn4. The region is then passed to ShapeOperations.ShiftOrigin, and
 * nothing happens while IsEditing is true. The private AddPoint appends one line segment,
 * multiplying x by kx (every call passes 1 or -1) so one set of half-widths serves both sides. It
 * can also drop optional points whose x is zero.
 */
namespace GALVENO.Geometry2D
{
    using System.Collections.Generic;
    using System.Reflection;
    using System.Xml.Serialization;

    using BasicTypes;
    using Common;
    using DataModel;

    /// <summary>
    /// Represents a two-cell shaped region.
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class CellTwo : CellBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CellTwo" /> class.
        /// </summary>
        public CellTwo(IList<double> hdimOut, IList<double> bdimOut, IList<double> hdimIn, IList<double> bdimIn, IList<bool> pointsOut, IList<bool> pointsIn)
            : base(hdimOut, bdimOut, hdimIn, bdimIn, pointsOut, pointsIn)
        {
            BIn4Visibility = true;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CellTwo" /> class.
        /// </summary>
        public CellTwo()
        {
            BIn4Visibility = true;
        }

        public CellTwo(bool initialize)
            : base(initialize)
        {
            // Unlike the other two constructors, this one sets BIn4Visibility to false.
            BIn4Visibility = false;
        }

        protected override FormType GetFormType()
        {
            return FormType.CellTwo;
        }

        protected override void GeometryChanged()
        {
            if (IsEditing)
                return;

            // variable
            double h11 = this.HOut1;
            double h21 = this.HOut2;
            // A JO flag that is off turns its optional offsets into 0. The second break point
            // falls back to the first, so it lands on the previous point; for example, with JO1
            // and JO2 both off, b111 = b112 = 0 and h221 = h222 = 0.
            double h221 = this.JO1 ? this.HOut21 : 0;
            double h222 = this.JO2 ? this.HOut22 : h221;
            double h31 = this.HOut3;
            double h311 = this.JO3 ? this.HOut31 : 0;
            double b11 = this.BOut1;
            double b111 = this.JO1 ? this.BOut11 : 0;
            double b112 = this.JO2 ? this.BOut12 : b111;
            double b21 = this.BOut2;
            double b211 = this.JO3 ? this.BOut21 : 0;
            double b31 = this.BOut3;

            Outline = new PolyLine2D();
            IList<ISegment2D> segments = this.Outline.Segments;
            // The outline starts at the top-left corner and runs down the left side with kx = -1,
            // across the bottom through (0,0), then up the right side with kx = 1. For example,
            // with all JO flags off and b11 = 0.1, b21 = 0.2 and b31 = 0.3, the left-side x values
            // are -0.6, -0.5 and -0.3.
            this.Outline.StartPoint = new System.Windows.Point(-b11 - b21 - b31, h11 + h21 + h31);
            this.AddPoint(segments, -1, b11 + b21 + b31, h21 + h31);
            this.AddPoint(segments, -1, b11 + b21 + b31 - b111, h21 + h31 - h221);
            this.AddPoint(segments, -1, b11 + b21 + b31 - b112, h21 + h31 - h222);
            this.AddPoint(segments, -1, b21 + b31, h31);
            this.AddPoint(segments, -1, b31 + b211, h311);
            this.AddPoint(segments, -1, b31, 0);

            this.AddPoint(segments, 1, 0, 0);
            this.AddPoint(segments, 1, b31, 0);
            this.AddPoint(segments, 1, b31 + b211, h311);
            this.AddPoint(segments, 1, b21 + b31, h31);
            this.AddPoint(segments, 1, b11 + b21 + b31 - b112, h21 + h31 - h222);
            this.AddPoint(segments, 1, b11 + b21 + b31 - b111, h21 + h31 - h221);
            this.AddPoint(segments, 1, b11 + b21 + b31, h21 + h31);
            this.AddPoint(segments, 1, b11 + b21 + b31, h11 + h21 + h31);
            // The last point lies on the axis at height HIn1 + HIn2 + HIn3 + HIn4 + HIn5, after
            // which Close is called on the outline.
            this.AddPoint(segments, 1, 0, this.HIn1 + this.HIn2 + this.HIn3 + this.HIn4 + this.HIn5);
            this.Outline.Close();

            // variable
            double hIn2 = this.HIn2;
            // The JI flags work like the JO flags: off means 0, and a second value falls back to
            // the first. The exception is bIn21, which falls back to bIn1; with hIn31 then 0, its
            // point repeats the bIn1 point.
            double hIn21 = this.JI1 ? this.HIn21 : 0;
            double hIn22 = this.JI2 ? this.HIn22 : hIn21;
            double hIn3 = this.HIn3;
            double hIn31 = this.JI3 ? this.HIn31 : 0;
            double hIn4 = this.HIn4;
            double hIn41 = this.JI5 ? this.HIn41 : 0;
            double hIn42 = this.JI4 ? this.HIn42 : hIn41;
            double hIn5 = this.HIn5;
            double bIn1 = this.BIn1;
            double bIn11 = this.JI1 ? this.BIn11 : 0;
            double bIn12 = this.JI2 ? this.BIn12 : bIn11;
            double bIn21 = this.JI3 ? this.BIn21 : bIn1;
            double bIn3 = this.BIn3;
            double bIn31 = this.JI5 ? this.BIn31 : 0;
            double bIn32 = this.JI4 ? this.BIn32 : bIn31;
            double bIn4 = this.BIn4;

            // Openings are cleared so hollows from an earlier build do not remain beside the new
            // ones.
            this.Openings.Clear();
            // When bIn4 is at least 0.001, two hollows mirrored about x = 0 are built, each
            // starting and ending on the line x = ±bIn4 between y = hIn5 and the top. Otherwise
            // one hollow is built.
            if (Extension.IsGreaterOrEqual(bIn4, 0.001))
            {
                var opeening = new PolyLine2D();
                opeening.StartPoint = new System.Windows.Point(-bIn4, hIn2 + hIn3 + hIn4 + hIn5);
                // With checkx true, a point whose flag left its x at 0 adds no segment, so a
                // switched-off chamfer disappears instead of adding a point on the axis.
                this.AddPoint(opeening.Segments, -1, bIn11, hIn2 + hIn3 + hIn4 + hIn5 - hIn21, true);
                this.AddPoint(opeening.Segments, -1, bIn12, hIn2 + hIn3 + hIn4 + hIn5 - hIn22, true);
                this.AddPoint(opeening.Segments, -1, bIn1, hIn3 + hIn4 + hIn5);
                this.AddPoint(opeening.Segments, -1, bIn21, hIn3 + hIn4 + hIn5 - hIn31, true);
                this.AddPoint(opeening.Segments, -1, bIn3, hIn4 + hIn5);
                this.AddPoint(opeening.Segments, -1, bIn32, hIn5 + hIn42, true);
                this.AddPoint(opeening.Segments, -1, bIn31, hIn5 + hIn41, true);
                this.AddPoint(opeening.Segments, -1, bIn4, hIn5);
                opeening.Close();
                this.AddOpening(opeening);

                opeening = new PolyLine2D();
                opeening.StartPoint = new System.Windows.Point(bIn4, hIn2 + hIn3 + hIn4 + hIn5);
                this.AddPoint(opeening.Segments, 1, bIn11, hIn2 + hIn3 + hIn4 + hIn5 - hIn21, true);
                this.AddPoint(opeening.Segments, 1, bIn12, hIn2 + hIn3 + hIn4 + hIn5 - hIn22, true);
                this.AddPoint(opeening.Segments, 1, bIn1, hIn3 + hIn4 + hIn5);
                this.AddPoint(opeening.Segments, 1, bIn21, hIn3 + hIn4 + hIn5 - hIn31, true);
                this.AddPoint(opeening.Segments, 1, bIn3, hIn4 + hIn5);
                this.AddPoint(opeening.Segments, 1, bIn32, hIn5 + hIn42, true);
                this.AddPoint(opeening.Segments, 1, bIn31, hIn5 + hIn41, true);
                this.AddPoint(opeening.Segments, 1, bIn4, hIn5);
                opeening.Close();
                this.AddOpening(opeening);
            }
            else
            {
                // The single hollow starts on the axis at the top and goes down the right half. It
                // meets the axis at y = hIn5, then climbs the left half through the same points in
                // reverse order.
                PolyLine2D opening = new PolyLine2D();
                opening.StartPoint = new System.Windows.Point(0, hIn2 + hIn3 + hIn4 + hIn5);
                AddPoint(opening.Segments, 1, bIn11, hIn2 + hIn3 + hIn4 + hIn5 - hIn21, true);
                AddPoint(opening.Segments, 1, bIn12, hIn2 + hIn3 + hIn4 + hIn5 - hIn22, true);
                AddPoint(opening.Segments, 1, bIn1, hIn3 + hIn4 + hIn5);
                AddPoint(opening.Segments, 1, bIn21, hIn3 + hIn4 + hIn5 - hIn31, true);
                AddPoint(opening.Segments, 1, bIn3, hIn4 + hIn5);
                AddPoint(opening.Segments, 1, bIn32, hIn5 + hIn42, true);
                AddPoint(opening.Segments, 1, bIn31, hIn5 + hIn41, true);
                AddPoint(opening.Segments, 1, 0, hIn5);
                AddPoint(opening.Segments, -1, bIn31, hIn5 + hIn41, true);
                AddPoint(opening.Segments, -1, bIn32, hIn5 + hIn42, true);
                AddPoint(opening.Segments, -1, bIn3, hIn4 + hIn5);
                AddPoint(opening.Segments, -1, bIn21, hIn3 + hIn4 + hIn5 - hIn31, true);
                AddPoint(opening.Segments, -1, bIn1, hIn3 + hIn4 + hIn5);
                AddPoint(opening.Segments, -1, bIn12, hIn2 + hIn3 + hIn4 + hIn5 - hIn22, true);
                AddPoint(opening.Segments, -1, bIn11, hIn2 + hIn3 + hIn4 + hIn5 - hIn21, true);

                opening.Close();
                this.AddOpening(opening);
            }

            // ShiftOrigin takes a list of regions, so this region is passed as the only element.
            List<IRegion2D> allRegions = new List<IRegion2D>();
            allRegions.Add(this);

            ShapeOperations.ShiftOrigin(allRegions);
        }

        /// <summary>
        /// For example, kx = -1, x = 0.3 and y = 0.2 add a segment ending at (-0.3, 0.2). With
        /// checkx true and x equal to 0, nothing is added.
        /// </summary>
        private void AddPoint(IList<ISegment2D> segments, double kx, double x, double y, bool checkx = false)
        {
            if (checkx && x.IsEqual(0))
            {
                return;
            }

            var point = new LineSegment2D();
            point.EndPoint = new System.Windows.Point(x * kx, y);
            segments.Add(point);
        }

        protected override void CreateGeometry()
        {
            GeometryChanged();
        }
    }
}
