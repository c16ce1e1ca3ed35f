using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.PresentationStrategy.Point;
using Tests.GALVENO033;
using Xunit;

namespace Tests.GALVENOPresentationStrategy
{
	public class CrossStrategyTests
	{
		/// <summary>
		/// A cross of size 2 at (1, 2, 3), turned a quarter about the global x axis and then about the
		/// global y axis: its two diagonals lie in the plane y = 2, each 1 from the centre along both
		/// turned axes; a cross of size 0 draws nothing.
		/// </summary>
		[Fact]
		public void ACrossIsTwoDiagonalsTurnedAboutTheGlobalAxes()
		{
			var blue = Color.FromArgb(255, 0, 0, 200);
			ICrossDrawStrategyData Cross(double size) => InterfaceFake<ICrossDrawStrategyData>.Create(
				InterfaceFake<ICrossDrawStrategyData>.Value("Point", new Point3D(1, 2, 3)),
				InterfaceFake<ICrossDrawStrategyData>.Value("Size", size),
				InterfaceFake<ICrossDrawStrategyData>.Value("ScaleXYZ", 1.0),
				InterfaceFake<ICrossDrawStrategyData>.Value("RotationX", global::System.Math.PI / 2),
				InterfaceFake<ICrossDrawStrategyData>.Value("RotationY", global::System.Math.PI / 2),
				InterfaceFake<ICrossDrawStrategyData>.Value("Color", blue));

			var drawn = new CrossStrategy().BuildDrawElement(Cross(2));

			var lines = drawn.Entities.Cast<ILine>().ToArray();
			(double, double, double) R(IPoint3D p) => (global::System.Math.Round(p.X, 9), global::System.Math.Round(p.Y, 9), global::System.Math.Round(p.Z, 9));
			Assert.Equal(new[] { ((2.0, 2.0, 4.0), (0.0, 2.0, 2.0)), ((2.0, 2.0, 2.0), (0.0, 2.0, 4.0)) },
				lines.Select(l => (R(l.StartPoint), R(l.EndPoint))).ToArray());
			Assert.All(lines, l => Assert.Equal((LinePattern.Continues, blue, (object)drawn), (l.LineStyle, l.Color, l.EntityData)));

			Assert.Empty(new CrossStrategy().BuildDrawElement(Cross(0)).Entities);
		}
	}
}
