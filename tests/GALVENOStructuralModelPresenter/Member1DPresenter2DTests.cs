using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Structure;
using GALVENO.StructuralModelPresenter.Presenter2D.ElementPresenters;
using SyneLin.Scene2DToSvg;
using Xunit;

namespace Tests.GALVENOStructuralModelPresenter
{
	public class Member1DPresenter2DTests
	{
		private static readonly XNamespace Svg = SvgElement.SvgNamespace;

		// A rectangle 0.3 wide and 0.5 high round the section's centre.
		private static ICrossSection Section()
		{
			var outline = new PolyLine2D(new Point(-0.15, -0.25));
			outline.Segments.Add(new LineSegment2D(new Point(0.15, -0.25)));
			outline.Segments.Add(new LineSegment2D(new Point(0.15, 0.25)));
			outline.Segments.Add(new LineSegment2D(new Point(-0.15, 0.25)));
			outline.Segments.Add(new LineSegment2D(new Point(-0.15, -0.25)));
			var css = new CrossSectionGeneral();
			css.Items.Add(new CssComponent(new Region2D(outline), null));
			return css;
		}

		private static string[] Lines(Scene2D scene)
		{
			var svg = new SvgElement(new Matrix(1, 0, 0, 1, 0, 0), 400, 300);
			scene.Draw(svg.MainElement);
			svg.Add(svg.MainElement);
			return XElement.Parse(svg.ToString()).Descendants(Svg + "line")
				.Select(l => string.Join(" ", new[] { "x1", "y1", "x2", "y2" }.Select(a => (string)l.Attribute(a)))).ToArray();
		}

		/// <summary>
		/// A member of one element 5 long, drawn in its frontal view: the axis along local x, and
		/// with the Shape drawing the section's height (the Y of its outline) at both ends and
		/// along the member, shifted by the element's eccentricity in z.
		/// </summary>
		[Fact]
		public void AMemberIsDrawnAsItsAxisAndItsSectionShape()
		{
			var css = Section();
			var element = new Element1D
			{
				LineSegment = new LineSegment3D(new Point3D(0, 0, 0), new Point3D(3, 4, 0)),
				CrossSectionBegin = css,
				CrossSectionEnd = css,
				EccentricityBeginZ = 0.1,
				EccentricityEndZ = 0.1,
			};
			var member = new Member1D();
			member.Geometry = new PolyLine3D();
			member.Geometry.Segments.Add(element.LineSegment);
			member.Elements1D.Add(element);
			var pen = new Scene2D.Pen(Colors.Black, 0.01);

			var axis = new Scene2D();
			axis.AddItem(new Member1DPresenter2D(member, Projection2D.Frontal, Matrix.Identity, pen, pen, pen, null, MemberDrawType.Axis));
			Assert.Equal(new[] { "0.0000 0.0000 5.0000 0.0000" }, Lines(axis));

			var shape = new Scene2D();
			var presenter = new Member1DPresenter2D(member, Projection2D.Frontal, Matrix.Identity, pen, pen, pen, null, MemberDrawType.Shape);
			shape.AddItem(presenter);
			Assert.Equal(new[]
			{
				"0.0000 0.0000 5.0000 0.0000",
				"0.0000 0.3500 0.0000 -0.1500", "5.0000 0.3500 5.0000 -0.1500",
				"0.0000 0.3500 5.0000 0.3500", "0.0000 -0.1500 5.0000 -0.1500",
			}, Lines(shape));
			Assert.Equal(new Rect(0, -0.15, 5, 0.5), (Rect)presenter.Boundary);
		}

		private static FergusonCubicPolycurve2D Straight(Point from, Point to)
		{
			var curve = new FergusonCubicPolycurve2D();
			curve.ControlPoints.Add(new FergusonControlPoint { P = from, V = to - from });
			curve.ControlPoints.Add(new FergusonControlPoint { P = to, V = from - to });
			return curve;
		}

		/// <summary>
		/// A tendon given by a plan curve (XY, rising 2 over 10) and an elevation curve (XZ, falling
		/// 1 over 10): in the XZ projection it is drawn along the elevation curve.
		/// </summary>
		[Fact]
		public void ATendonGivenByTwoCurvesIsShownInElevationByItsElevationCurve()
		{
			var tendon = new BondedTendon();
			tendon.Geometry.SourceGeometry = new TendonSourceGeometry2DCurve
			{
				InputCurveXY = Straight(new Point(0, 0), new Point(10, 2)),
				InputCurveXZ = Straight(new Point(0, 0), new Point(10, -1)),
			};
			var pen = new Scene2D.Pen(Colors.Black, 0.01);
			var presenter = new BondedTendonPresenter2D(tendon, Projection2D.XZ, Matrix.Identity, false, -1, pen, pen, pen, null);

			// Drawn without a scene, which would ask for the bounds (Rect.Transform, missing under Mono).
			var svg = new SvgElement(new Matrix(1, 0, 0, 1, 0, 0), 400, 300);
			Assert.True(presenter.Draw(svg.MainElement));
			svg.Add(svg.MainElement);
			var last = XElement.Parse(svg.ToString()).Descendants(Svg + "line").Last();
			Assert.Equal(new[] { "10.0000", "-1.0000" }, new[] { (string)last.Attribute("x2"), (string)last.Attribute("y2") });
		}
	}
}
