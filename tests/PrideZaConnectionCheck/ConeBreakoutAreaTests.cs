using System.Collections.Generic;
using System.Linq;
using GALVENO.Analysis;
using GALVENO.Geometry3D;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheck.GeometricCalculations.ConeBreakoutAreas;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaConnectionCheck
{
	public class ConeBreakoutAreaTests
	{
		// A concrete block (top face z = 0; 1 m x 1 m unless narrower) with anchors 0.2 m long at
		// the given points of the grid (grid LCS = block LCS = global), all in tension in load case 1.
		private static (ConeBreakoutAreasCalculatorWrapper wrapper, IList<IConnector> anchors) Setup(CodeType code, params (double x, double y)[] positions)
		{
			return Setup(code, 1.0, positions);
		}

		private static (ConeBreakoutAreasCalculatorWrapper wrapper, IList<IConnector> anchors) Setup(CodeType code, double width, params (double x, double y)[] positions)
		{
			var outline = new PolyLine3D();
			var corners = new[] { new Point3D(0, 0, 0), new Point3D(width, 0, 0), new Point3D(width, 1, 0), new Point3D(0, 1, 0) };
			for (int i = 0; i < 4; i++)
			{
				outline.Add(new LineSegment3D(corners[i], corners[(i + 1) % 4]));
			}

			var block = new Mock<IConcreteBlock>();
			block.SetupGet(b => b.Geometry).Returns(new Region3D(outline));
			block.SetupGet(b => b.LCS).Returns(new Matrix44());
			block.SetupGet(b => b.UniqueId).Returns(1);
			var plate = new Mock<IOpenPlate>();
			plate.SetupGet(p => p.UniqueId).Returns(2);
			var properties = new Mock<IConnectorProperties>();
			properties.SetupGet(p => p.Diameter).Returns(0.016);

			var forces = new BoltInternalForces();
			var anchors = new List<IConnector>();
			int id = 10;
			foreach (var (x, y) in positions)
			{
				var anchor = new Mock<IConnector>();
				anchor.SetupGet(a => a.UniqueId).Returns(id);
				anchor.SetupGet(a => a.PositionInGrid).Returns(new System.Windows.Point(x, y));
				anchor.SetupGet(a => a.Length).Returns(0.2);
				anchor.SetupGet(a => a.Properties).Returns(properties.Object);
				anchors.Add(anchor.Object);
				forces.BoltsForces[id++] = new BoltInternalForcesShearPlanes { new GALVENO.Common.InternalForce(10000, 0, 0, 0, 0, 0) };
			}

			IOpenAnchorGrid Grid(IList<IConnector> fasteners)
			{
				var grid = new Mock<IOpenAnchorGrid>();
				grid.SetupGet(g => g.Id).Returns(1);
				grid.SetupGet(g => g.LCS).Returns(new Matrix44());
				grid.SetupGet(g => g.ConcreteBlock).Returns(block.Object);
				grid.SetupGet(g => g.BasePlate).Returns(plate.Object);
				grid.SetupGet(g => g.Fasteners).Returns(fasteners);
				grid.SetupGet(g => g.FastenerProperties).Returns(properties.Object);
				grid.SetupGet(g => g.ConnectedParts).Returns(new List<IOpenConnectorGridPart>());
				grid.SetupGet(g => g.AnchorTypeData).Returns(AnchorType.Straight);
				grid.Setup(g => g.CloneOpenAnchorGrid()).Returns(() => Grid(new List<IConnector>(fasteners)));
				return grid.Object;
			}

			var loadData = new ConnectorLoadData
			{
				LoadCases = new Dictionary<int, string> { { 1, "LC1" } },
				BoltInternalForcesLoadCases = new Dictionary<int, BoltInternalForces> { { 1, forces } },
			};
			var lcs = anchors.ToDictionary(a => a.UniqueId, a => (IMatrix44)new Matrix44());
			return (new ConeBreakoutAreasCalculatorWrapper(new List<IOpenAnchorGrid> { Grid(anchors) }, loadData, lcs, code), anchors);
		}

		[Theory]
		[InlineData(CodeType.AISC)]
		[InlineData(CodeType.EN)]
		public void Projected_cone_area_of_two_anchors_near_an_edge_is_cut_by_the_edge(CodeType code)
		{
			// s = 0.15 m < 3 h_ef, c1 = 0.15 m < 1.5 h_ef, h_ef = 0.2 m (the anchor length: the third
			// nearest edge, 0.5 m, gives c_a,max / 1.5 > 0.2): A_c,N = (c1 + s + 1.5 h_ef) * 3 h_ef = 0.36 m2.
			var (wrapper, anchors) = Setup(code, (0.15, 0.5), (0.30, 0.5));
			wrapper.ExecuteCalculations();

			var data = wrapper.GetAnchorGeometryData(anchors[0], 1);

			Assert.Equal(0.2, data.Heff, 9);
			Assert.Equal(0.36, data.Anc, 9);
			Assert.Equal(0.36, data.DefaultAnc, 9);
			Assert.Equal(new[] { 10, 11 }, data.ListOfAncAnchorIDs.OrderBy(i => i));
		}

		[Fact]
		public void Anchors_further_apart_than_3_hef_have_cones_of_their_own()
		{
			// s = 0.7 m > 3 h_ef = 0.6 m: each anchor its own cone, A_c,N = (0.15 + 0.3) * 0.6 = 0.27 m2.
			var (wrapper, anchors) = Setup(CodeType.AISC, (0.15, 0.5), (0.85, 0.5));
			wrapper.ExecuteCalculations();

			var data = wrapper.GetAnchorGeometryData(anchors[0], 1);

			Assert.Equal(0.27, data.Anc, 9);
			Assert.Equal(new[] { 10 }, data.ListOfAncAnchorIDs);
		}

		[Fact]
		public void Each_anchor_keeps_its_own_geometry_data_after_the_next_query()
		{
			// Two anchors with cones of their own: the data of the first anchor must still list
			// only that anchor after the second anchor has been queried.
			var (wrapper, anchors) = Setup(CodeType.AISC, (0.15, 0.5), (0.85, 0.5));
			wrapper.ExecuteCalculations();

			var first = wrapper.GetAnchorGeometryData(anchors[0], 1);
			var second = wrapper.GetAnchorGeometryData(anchors[1], 1);

			Assert.Equal(new[] { 10 }, first.ListOfAncAnchorIDs);
			Assert.Equal(new[] { 11 }, second.ListOfAncAnchorIDs);
		}

		[Fact]
		public void Anchors_of_every_batch_on_a_block_get_blow_out_data()
		{
			// Two anchors 0.05 m from the left edge, of different lengths, so each forms its own
			// batch; both sit within half their length of that edge.
			var (wrapper, anchors) = Setup(CodeType.EN, (0.05, 0.3), (0.05, 0.7));
			Mock.Get(anchors[1]).SetupGet(a => a.Length).Returns(0.3);
			wrapper.ExecuteCalculations();

			var first = wrapper.GetAnchorGeometryData(anchors[0], 1);
			var second = wrapper.GetAnchorGeometryData(anchors[1], 1);

			Assert.Contains(first.BlowOutAnchorsData.Values, d => d.ListOfBlowOutAnchorIDs.Contains(10));
			Assert.Contains(second.BlowOutAnchorsData.Values, d => d.ListOfBlowOutAnchorIDs.Contains(11));
		}

		[Fact]
		public void Anchor_near_three_edges_takes_the_reduced_hef()
		{
			// A 0.3 m wide block, the anchor 0.1 m from its end: edges at 0.1, 0.15, 0.15 (and 0.9) m,
			// so h'_ef = c_a,max / 1.5 = 0.1 m < 0.2 m and A_Nc = 0.3 * (0.1 + 1.5 h'_ef) = 0.075 m2.
			var (wrapper, anchors) = Setup(CodeType.AISC, 0.3, (0.15, 0.1));
			wrapper.ExecuteCalculations();

			var data = wrapper.GetAnchorGeometryData(anchors[0], 1);

			Assert.Equal(0.1, data.Heff, 9);
			Assert.Equal(0.075, data.Anc, 9);
		}
	}
}
