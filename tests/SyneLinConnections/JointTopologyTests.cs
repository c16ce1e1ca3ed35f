using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using Moq;
using SyneLin.BimToConnections;
using SyneLin.Connections.Topology;
using Xunit;
using WM = System.Windows.Media.Media3D;

namespace Tests.SyneLinConnections
{
	public class JointTopologyTests
	{
		// A member meeting the node at the origin: its line towards the node, its LCS (X along the
		// member) and its position of the node on its reference line (0 or 1: it ends there).
		private static IConnectedBeamPosition Member(int id, string name, WM.Point3D start, WM.Vector3D dir, Vector3D axisY, double position)
		{
			var m = new Mock<IConnectedBeamPosition>();
			m.SetupGet(b => b.Id).Returns(id);
			m.SetupGet(b => b.ConnectedBeamName).Returns(name);
			m.SetupGet(b => b.ConnectionPoint).Returns(new Point3D(0, 0, 0));
			m.SetupGet(b => b.PositionOnRefLine).Returns(position);
			m.Setup(b => b.GetToConnectionDir()).Returns(new StraightLine(start, dir));
			m.SetupGet(b => b.LCS).Returns(new Matrix44(dir.ToVector3D(), axisY));
			return m.Object;
		}

		[Fact]
		public void The_members_of_a_node_are_grouped_by_planes_through_the_column_numbered_and_coded()
		{
			// a column running through the node, two beams ending at it along X (both sides) and one along Y
			var column = Member(10, "C", new WM.Point3D(0, 0, -1), new WM.Vector3D(0, 0, 1), new Vector3D(0, 1, 0), 0.5);
			var beamX = Member(11, "B1", new WM.Point3D(2, 0, 0), new WM.Vector3D(-1, 0, 0), new Vector3D(0, 1, 0), 1.0);
			var beamY = Member(12, "B2", new WM.Point3D(0, 2, 0), new WM.Vector3D(0, -1, 0), new Vector3D(1, 0, 0), 1.0);
			var beamMinusX = Member(13, "B3", new WM.Point3D(-2, 0, 0), new WM.Vector3D(1, 0, 0), new Vector3D(0, 1, 0), 1.0);

			var data = new TopologyData(new List<IConnectedBeamPosition> { column, beamX, beamY, beamMinusX }, column);
			IConnectionTopology topology = new ConnectionTopologyFactory().GetTopology(data);

			Assert.Same(column, topology.MainMember.RelatedBeam);
			Assert.True(topology.MainMember.IsContinuous);

			// two planes through the column: X-Z (roll 0) with both X beams, Y-Z (roll 90°) with the Y beam
			Assert.Equal(2, topology.MembersInPlanes.Count);
			var xz = topology.MembersInPlanes[0];
			var yz = topology.MembersInPlanes[1];
			Assert.Equal(0, xz.Angle, 9);
			Assert.Equal(Math.PI / 2, yz.Angle, 9);
			Assert.Equal(new[] { "B3", "B1" }, xz.MembersInHalfPlane2.Select(m => m.TopoMemberName));
			Assert.Equal(new[] { "B2" }, yz.MembersInHalfPlane2.Select(m => m.TopoMemberName));
			Assert.Empty(xz.MembersInHalfPlane1);

			// numbered from the column on, plane by plane; sorted by the members' ids on request
			Assert.Equal(new[] { 1, 2, 3, 4 }, topology.GetOrderedMembers(false).Select(m => m.TopologicalId));
			Assert.Equal(new[] { "C", "B1", "B2", "B3" }, topology.GetOrderedMembers(true).Select(m => m.TopoMemberName));

			// the code: 6 bits a plane (3 for each half-plane's count), the top bit for a column running through
			Assert.Equal((1UL << 63) + 2UL + (1UL << 6), topology.TopologyCode);
		}

		[Fact]
		public void A_node_without_a_main_member_is_empty_and_members_on_the_main_axis_share_one_plane()
		{
			var lower = Member(1, "C1", new WM.Point3D(0, 0, -1), new WM.Vector3D(0, 0, 1), new Vector3D(0, 1, 0), 1.0);
			var upper = Member(2, "C2", new WM.Point3D(0, 0, 1), new WM.Vector3D(0, 0, -1), new Vector3D(0, 1, 0), 0.0);

			var empty = new ConnectionTopologyFactory().GetTopology(new TopologyData(new List<IConnectedBeamPosition> { lower, upper }, null));
			Assert.Null(empty.MainMember);
			Assert.Empty(empty.MembersInPlanes);
			Assert.Equal(0UL, empty.TopologyCode);

			// two column pieces ending at the node: no plane of their own, one plane through the main member's Y axis
			var topology = new ConnectionTopologyFactory().GetTopology(new TopologyData(new List<IConnectedBeamPosition> { lower, upper }, lower));
			Assert.False(topology.MainMember.IsContinuous);
			var plane = Assert.Single(topology.MembersInPlanes);
			var member = Assert.Single(plane.MembersInHalfPlane1);
			Assert.Same(upper, member.RelatedBeam);
			Assert.Equal(0, member.Angle, 9);
			Assert.Equal(2, member.TopologicalId);
			Assert.Equal(8UL, topology.TopologyCode);
		}
	}
}
