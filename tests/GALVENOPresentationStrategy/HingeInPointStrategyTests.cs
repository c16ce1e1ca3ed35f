using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.GraphlorlaNex.Strategy.PointStrategy;
using GALVENO.PresentationStrategy.Point;
using GALVENO.StructModel.Structure;
using Tests.GALVENO033;
using Xunit;

namespace Tests.GALVENOPresentationStrategy
{
	public class HingeInPointStrategyTests
	{
		/// <summary>
		/// A hinge at the begin of a member at (1, 2, 0), free in x and in rotation about z: the
		/// symbol stands 0.08 along the member; the slide is two lines 0.2 long along x, 0.04 apart
		/// across local z; the rotation a circle of radius 0.08 in the xy plane. Fixed directions
		/// draw nothing; every entity gets weight 2, the hinge's colour and its draw entity.
		/// </summary>
		[Fact]
		public void AHingeIsDrawnAsSlideLinesAndRotationCircles()
		{
			var red = Color.FromArgb(255, 200, 0, 0);
			var data = InterfaceFake<IHingeInPointDrawStrategyData>.Create(
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("Point", new Point3D(1, 2, 0)),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("LocalX", new Vector3D(2, 0, 0)),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("LocalY", new Vector3D(0, 1, 0)),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("IsBegin", true),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("X", HingeTypeInDirrection.Hinge),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("Rz", HingeTypeInDirrection.Hinge),
				InterfaceFake<IHingeInPointDrawStrategyData>.Value("Color", red));

			var drawn = new HingeInPointStrategy().BuildDrawElement(data);

			var lines = drawn.Entities.OfType<ILine>().Select(l => (l.StartPoint.X, l.StartPoint.Y, l.StartPoint.Z, l.EndPoint.X, l.EndPoint.Z))
				.Select(t => (System.Math.Round(t.Item1, 6), t.Item2, System.Math.Round(t.Item3, 6), System.Math.Round(t.Item4, 6), System.Math.Round(t.Item5, 6))).ToArray();
			Assert.Equal(new[] { (0.98, 2.0, -0.02, 1.18, -0.02), (0.98, 2.0, 0.02, 1.18, 0.02) }, lines);
			var circle = drawn.Entities.OfType<ICircle>().Single();
			Assert.Equal((1.08, 2.0, 0.0, 0.08), (circle.Center.X, circle.Center.Y, circle.Center.Z, circle.Radius));
			Assert.Equal(3, drawn.Entities.Count);
			Assert.All(drawn.Entities, e => Assert.Equal((2f, red, (object)drawn), (e.LineWeight, e.Color, e.EntityData)));
		}
	}
}
