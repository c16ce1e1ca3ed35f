using System.Linq;
using System.Windows.Media;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex.Strategy.PolylineStrategy;
using Xunit;

namespace Tests.GALVENOGraphlorlaNex
{
	public class DiagramDataTests
	{
		/// <summary>
		/// The diagram of f(x) = x*x - 4 on 0..4: nodes on the x axis, each value drawn along z. The
		/// drawn points lie on the graph, the diagram's range follows its nodes, the root x = 2 is
		/// found between the nodes around it, and the colour regions (below zero, above it) cover
		/// the range in order.
		/// </summary>
		[Fact]
		public void TheDiagramOfAFunctionAlongItsAxis()
		{
			var diagram = new DiagramData(-4);
			var axisZ = new Vector3D(0, 0, 1);
			for (int x = 0; x <= 4; x++)
			{
				diagram.AddDiagramNode(new DiagramNode(new Point3D(x, 0, 0), axisZ, x * x - 4));
			}

			Assert.Equal(new[] { (0.0, -4.0), (1, -3), (2, 0), (3, 5), (4, 12) },
				diagram.Nodes.Select(n => (n.Point.X, n.Point.Z)).ToArray());
			Assert.Equal((-4.0, 12.0), (diagram.MinValue, diagram.MaxValue));

			var nodes = diagram.Nodes.ToList();
			DiagramNode root = DiagramNode.GetLinearNode(nodes[1], nodes[3], 0);
			Assert.Equal(1.75, root.Origin.X, 9);
			Assert.Equal(0.0, root.Point.Z, 9);

			Assert.False(diagram.IsValid());
			diagram.AddDiagramRegion(Colors.Black, 0);
			diagram.AddDiagramRegion(Colors.Transparent, 12);
			Assert.True(diagram.IsValid());
			var regions = diagram.Regions.ToList();
			Assert.Equal((-4.0, 0.0), (regions[0].Min, regions[0].Max));
			Assert.True(regions[1].IsInRegion(5));
			Assert.False(regions[1].IsInRegion(0));
			Assert.True(regions[1].IsOnRegion(0));

			// a region ending below where it starts breaks the diagram
			diagram.AddDiagramRegion(Colors.Black, 10);
			Assert.False(diagram.IsValid());
		}
	}
}
