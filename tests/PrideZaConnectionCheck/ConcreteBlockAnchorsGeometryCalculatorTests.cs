using System.Collections.Generic;
using GALVENO.Geometry3D;
using Moq;
using PrideZa.ConnectionCheck.GeometricCalculations.ConcreteBlockAnchorsGeometryCalculator;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.PrideZaConnectionCheck
{
	public class ConcreteBlockAnchorsGeometryCalculatorTests
	{
		[Fact]
		public void A_single_anchor_on_its_block_has_no_nearest_anchor()
		{
			// One 16 mm anchor alone on a 1 m x 1 m block: there is no other anchor to measure to.
			var outline = new PolyLine3D();
			var corners = new[] { new Point3D(0, 0, 0), new Point3D(1, 0, 0), new Point3D(1, 1, 0), new Point3D(0, 1, 0) };
			for (int i = 0; i < 4; i++)
			{
				outline.Add(new LineSegment3D(corners[i], corners[(i + 1) % 4]));
			}
			var block = new Mock<IConcreteBlock>();
			block.SetupGet(b => b.Geometry).Returns(new Region3D(outline));
			block.SetupGet(b => b.LCS).Returns(new Matrix44());
			var properties = new Mock<IConnectorProperties>();
			properties.SetupGet(p => p.Diameter).Returns(0.016);
			var anchor = new Mock<IConnector>();
			anchor.SetupGet(a => a.UniqueId).Returns(10);
			anchor.SetupGet(a => a.PositionInGrid).Returns(new System.Windows.Point(0.2, 0.5));
			anchor.SetupGet(a => a.Properties).Returns(properties.Object);
			var grid = new Mock<IOpenAnchorGrid>();
			grid.SetupGet(g => g.LCS).Returns(new Matrix44());
			grid.SetupGet(g => g.ConcreteBlock).Returns(block.Object);
			grid.SetupGet(g => g.Fasteners).Returns(new List<IConnector> { anchor.Object });

			var calculator = new ConcreteBlockAnchorsGeometryCalculator(new List<IOpenAnchorGrid> { grid.Object });

			Assert.Equal(double.PositiveInfinity, calculator.GetClearDistanceToNearestAnchor(anchor.Object));
		}
	}
}
