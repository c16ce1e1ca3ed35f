using System;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Shapes.Steel;
using GALVENO.GiCL2D;
using Xunit;
using Chars = GALVENO.Geometry2D.Characteristics.Characteristics;

namespace Tests.GALVENO144
{
	public class SectionPropertiesTests
	{
		[Fact]
		public void RectangleSectionProperties()
		{
			// b = 0.2 (x), h = 0.4 (y): A = bh, I = bh^3/12, Wel = I/(h/2), Wpl = bh^2/4,
			// It = 0.229 h b^3 (h/b = 2), Av = 5/6 A.
			Chars c = new Region2DCharacteristics().Calculate(new Rectangle2D(0.2, 0.4));
			Assert.Equal(0.08, c.A, 12);
			Assert.Equal(0.2 * 0.064 / 12, c.Ix, 12);
			Assert.Equal(0.4 * 0.008 / 12, c.Iy, 12);
			Assert.Equal(0, c.Alpha, 12);
			Assert.Equal(0.2 * 0.064 / 12 / 0.2, c.Wel1, 12);
			Assert.Equal(0.4 * 0.008 / 12 / 0.1, c.Wel2, 12);
			Assert.Equal(0.2 * 0.16 / 4, c.Wpl1, 12);
			Assert.Equal(0.4 * 0.04 / 4, c.Wpl2, 12);
			Assert.Equal(0.229 * 0.4 * 0.008, c.It, 12);
			Assert.Equal(0.08 * 5 / 6, c.Av1, 12);
			Assert.Equal(0.08 * 5 / 6, c.Av2, 12);
			Assert.Equal(0, c.x0, 12);
			Assert.Equal(1.2, c.PaintingSurface, 12);
		}

		[Fact]
		public void RolledISectionProperties()
		{
			// IPE 200: h 200, b 100, tw 5.6, tf 8.5, r 12 mm. Worked by hand:
			// A = 2 b tf + (h - 2 tf) tw + (4 - pi) r^2 = 28.48 cm2, Iy = 1943 cm4,
			// Wel = 194.3 cm3, Wpl = 220.6 cm3 (fillets included), Avz = A - 2 b tf + (tw + 2 r) tf
			// = 14.0 cm2, It = (2 b tf^3 + (h - tf) tw^3) / 3, Iw = (h - tf)^2 b^3 tf / 24.
			var ipe = new CssSteelShapeIrec(0.2, 0.1, 0.0056, 0.0085, 0.012);
			Chars c = new Region2DCharacteristics().Calculate(ipe);
			// The fillets are calculated as 5 degree chords, so the values agree to 0.1 %.
			Assert.Equal(28.4841e-4, c.A, 28.4841e-7);
			Assert.Equal(1943.1e-8, c.Ix, 1943.1e-11);
			Assert.Equal(194.31e-6, c.Wel1, 194.31e-9);
			Assert.Equal(220.64e-6, c.Wpl1, 220.64e-9);
			Assert.Equal(0.0017, c.Av1, 9);
			Assert.Equal(c.A - 0.0017 + (0.0056 + 0.024) * 0.0085, c.Av2, 12);
			Assert.Equal((2 * 0.1 * Math.Pow(0.0085, 3) + 0.1915 * Math.Pow(0.0056, 3)) / 3, c.It, 15);
			Assert.Equal(0.1915 * 0.1915 * 0.001 * 0.0085 / 24, c.Iw, 15);
			Assert.Equal(0, c.Cgx, 9);
			Assert.Equal(0, c.Cgy, 9);
		}

		[Fact]
		public void ParametricShapeIsBuiltAroundItsCentroid()
		{
			// Default beam: its 11 outline points give A = 0.22 by the shoelace rule; the shape
			// is moved so that its centroid is the origin.
			Chars c = new Region2DCharacteristics().Calculate(new BeamShapeIrevDegen(0.7, 0.35, 0.15, 0.03, 0.5, 0.15, 0.18));
			Assert.Equal(0.22, c.A, 12);
			Assert.Equal(0, c.Cgx, 12);
			Assert.Equal(0, c.Cgy, 12);
		}

		[Fact]
		public void TurnedSectionKeepsItsInertiasAboutItsCentroid()
		{
			// Unit square at y 0..1, z 1..2, about the origin: A = 1, Sz = 0.5, Sy = 1.5,
			// Iz = 1/3, Iy = 7/3, Dyz = 0.5 * 1.5. Turned by 45 degrees, its inertias about its own
			// centroid stay those of the square: 1/12 about both axes and no product.
			var square = new SectModelCalcChar { A = 1, Sy = 1.5, Sz = 0.5, Iy = 7.0 / 3, Iz = 1.0 / 3, Dyz = 0.75 };
			ISectModelCalcChar turned = square.GetRotated(Math.PI / 4);
			Assert.Equal(1.0 / 12, turned.Iz - turned.Sz * turned.Sz / turned.A, 12);
			Assert.Equal(1.0 / 12, turned.Iy - turned.Sy * turned.Sy / turned.A, 12);
			Assert.Equal(0, turned.Dyz - turned.Sy * turned.Sz / turned.A, 12);
		}

		[Fact]
		public void PolygonReaderWithOpeningAndTransformation()
		{
			// Square 0..4 with a 1 x 2 hole at (1..2, 1..3): A = 16 - 2 = 14, Sx about x = 16*2 - 2*2.
			var outline = new Rows(0, 0, 4, 0, 4, 4, 0, 4);
			var hole = new Rows(1, 1, 1, 3, 2, 3, 2, 1);
			var chars = new GALVENO.GiCL2D.Characteristics();
			chars.MakeFromPolygon(outline, hole);
			Assert.Equal(14, chars.A, 12);
			Assert.Equal(28, chars.Sx, 12);
			Assert.Equal((32 - 3) / 14.0, chars.Tx, 12);
			Assert.Equal(2, chars.Ty, 12);
			Assert.Equal((256 - 26) / 3.0, chars.Ix, 12);

			// The same outline read turned by 90 degrees keeps its area; its centroid turns with it.
			var turned = new GALVENO.GiCL2D.Characteristics();
			turned.MakeFromPolygon(new BoxTransFrom(outline, new Rotation2D(Math.PI / 2)));
			Assert.Equal(16, turned.A, 12);
			Assert.Equal(-2, turned.Tx, 12);
			Assert.Equal(2, turned.Ty, 12);
		}

		private sealed class Rows : PolygonReader
		{
			private readonly double[] xy;

			public Rows(params double[] xy)
			{
				this.xy = xy;
			}

			public override int Length => xy.Length / 2;

			public override void GetRow(int row, out double x, out double y)
			{
				x = xy[2 * row];
				y = xy[2 * row + 1];
			}
		}
	}
}
