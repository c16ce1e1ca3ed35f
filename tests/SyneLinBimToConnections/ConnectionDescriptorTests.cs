using System;
using System.IO;
using System.Linq;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.SteelStructure;
using StructuralModelTools.Creator;
using SyneLin.IdeaProject;
using SyneLin.BimToConnections.Service;
using Xunit;
using Om = SyneLin.OpenModel;

namespace Tests.SyneLinBimToConnections
{
	// The model is made through the product library (shared storages), as in the 177 tests.
	[Collection("Material library")]
	public class ConnectionDescriptorTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "b2c-" + Guid.NewGuid());
		private StructModelFED model;

		public void Dispose()
		{
			model?.Dispose();
			Directory.Delete(dir, true);
		}

		private static Om.ReferenceElement Ref(Om.OpenElementId item) => new Om.ReferenceElement(item);

		/// <summary>
		/// A steel column (member 40, nodes 10 to 11, 3 m up) and a beam (member 41, from the top
		/// of the column 4 m along X), both IPE 300; a design member for each, and the connection
		/// point 7 on node 11 with both, the column bearing. With throughColumn the column goes on
		/// 3 m up to node 13 (a second element of member 40) and runs through the joint.
		/// </summary>
		private IServiceInputParam Frame(bool throughColumn = false)
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			om.MatSteel.Add(steel);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			om.CrossSection.Add(ipe);
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10, Name = "N0" });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 11, Name = "N1", Z = 3 });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 12, Name = "N2", X = 4, Z = 3 });
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[i]), EndPoint = Ref(om.Point3D[i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Name = "E" + i, Segment = Ref(segment), CrossSectionBegin = Ref(ipe) };
				om.Element1D.Add(element);
				om.Member1D.Add(new Om.Model.Member1D { Id = 40 + i, Name = i == 0 ? "C" : "B", Member1DType = i == 0 ? Om.Model.Member1DType.Column : Om.Model.Member1DType.Beam, Elements1D = { Ref(element) } });
			}

			if (throughColumn)
			{
				om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 13, Name = "N3", Z = 6 });
				var segment = new Om.Geometry3D.LineSegment3D { Id = 22, StartPoint = Ref(om.Point3D[1]), EndPoint = Ref(om.Point3D[3]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 32, Name = "E2", Segment = Ref(segment), CrossSectionBegin = Ref(ipe) };
				om.Element1D.Add(element);
				om.Member1D[0].Elements1D.Add(Ref(element));
			}

			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			new StructuralModelCreator().Create(model, om, out _);
			var storage = model.ContainerStorage;

			var factory = new CheckMemberFactory(storage);
			var connection = model.StructureItemFactory.CreateConnection(7);
			connection.Node = storage.GetContainer<GALVENO.Geometry3D.IPoint3D>().GetValue(11);
			foreach (int id in new[] { 40, 41 })
			{
				IDesignMember dm = factory.CreateDesignMember(id);
				dm.Name = id == 40 ? "C" : "B";
				dm.AddMember(storage.GetContainer<IMember1D>().GetValue(id), storage);
				connection.ConnectedMembers.Add(new ConnectedMember(connection) { DesignMember = dm, BearingMember = id == 40, IsContinuous = throughColumn && id == 40 });
			}

			return new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = dir };
		}

		/// <summary>
		/// A column (member 40, one element from node 10 up 6 m to node 13) that runs on past the
		/// joint without a node there, and a steel IPE 300 beam (member 41) from node 11 at 3 m
		/// on the column's line 4 m along X; the connection point 7 on node 11 with both, the
		/// column continuous and bearing. The column is an IPE 300 of steel, or with concrete a
		/// 0.3 m square of concrete.
		/// </summary>
		private IServiceInputParam ColumnPastTheJoint(bool concrete)
		{
			var om = new Om.OpenModel();
			var steel = new Om.Material.MatSteelEc2 { Id = 70, Name = "S 235", E = 210e9, fy = 235e6, fy40 = 215e6 };
			om.MatSteel.Add(steel);
			var ipe = new Om.CrossSection.CrossSectionParameter { Id = 80, Name = "IPE300", Material = Ref(steel) };
			Om.CrossSection.CrossSectionFactory.FillRolledI(ipe, 0.15, 0.3, 0.0071, 0.0107, 0.015, 0, 0);
			om.CrossSection.Add(ipe);
			var columnCss = ipe;
			if (concrete)
			{
				var c30 = new Om.Material.MatConcreteEc2 { Id = 71, Name = "C30/37", E = 33e9, Fck = 30e6 };
				om.MatConcrete.Add(c30);
				columnCss = new Om.CrossSection.CrossSectionParameter { Id = 81, Name = "R300", Material = Ref(c30) };
				Om.CrossSection.CrossSectionFactory.FillRectangle(columnCss, 0.3, 0.3);
				om.CrossSection.Add(columnCss);
			}

			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 10, Name = "N0" });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 13, Name = "N3", Z = 6 });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 11, Name = "N1", Z = 3 });
			om.Point3D.Add(new Om.Geometry3D.Point3D { Id = 12, Name = "N2", X = 4, Z = 3 });
			for (int i = 0; i < 2; i++)
			{
				var segment = new Om.Geometry3D.LineSegment3D { Id = 20 + i, StartPoint = Ref(om.Point3D[2 * i]), EndPoint = Ref(om.Point3D[2 * i + 1]) };
				om.LineSegment3D.Add(segment);
				var element = new Om.Model.Element1D { Id = 30 + i, Name = "E" + i, Segment = Ref(segment), CrossSectionBegin = Ref(i == 0 ? columnCss : ipe) };
				om.Element1D.Add(element);
				om.Member1D.Add(new Om.Model.Member1D { Id = 40 + i, Name = i == 0 ? "C" : "B", Member1DType = i == 0 ? Om.Model.Member1DType.Column : Om.Model.Member1DType.Beam, Elements1D = { Ref(element) } });
			}

			model = (StructModelFED)new PerstStructModelFactory().Create(dir, null, false).StructuralModel;
			new StructuralModelCreator().Create(model, om, out _);
			var storage = model.ContainerStorage;

			var factory = new CheckMemberFactory(storage);
			var connection = model.StructureItemFactory.CreateConnection(7);
			connection.Node = storage.GetContainer<GALVENO.Geometry3D.IPoint3D>().GetValue(11);
			foreach (int id in new[] { 40, 41 })
			{
				IDesignMember dm = factory.CreateDesignMember(id);
				dm.Name = id == 40 ? "C" : "B";
				dm.AddMember(storage.GetContainer<IMember1D>().GetValue(id), storage);
				connection.ConnectedMembers.Add(new ConnectedMember(connection) { DesignMember = dm, BearingMember = id == 40, IsContinuous = id == 40 });
			}

			return new ServiceInputData { StructuralModel = model, StructModelWorkingDirectory = dir };
		}

		[Fact]
		public void TwoMembersMeetingAtANodeGiveTheConnectionsDescriptorTopologyAndForcePositions()
		{
			var provider = new ConDescriptorProviderSM(Frame());

			Assert.True(provider.GetConnectionDescriptor(7, out var descriptor, out var name));
			// an unnamed connection point is named after its node
			Assert.Equal("11", name);
			Assert.Equal(new[] { 40, 41 }, descriptor.DesignMembers.Select(m => m.DesignMemberId));
			// The column ends at the node (its reversed end), the beam starts there.
			var column = descriptor.DesignMembers[0];
			var beam = descriptor.DesignMembers[1];
			Assert.True(column.IsReverseOrientation);
			Assert.False(beam.IsReverseOrientation);
			Assert.True(column.IsBearingMember);
			Assert.Equal(11, ((IModelItem)column.ConnectionPoint).Id);

			var topology = descriptor.GetTopology();
			Assert.Same(column, topology.MainMember.RelatedBeam);
			var ordered = topology.GetOrderedMembers(true).ToList();
			Assert.Equal(new[] { 40, 41 }, ordered.Select(m => m.RelatedBeam.Id));

			// The forces of each ended member are read at its far end from the joint.
			var positions = new LoadEffectPositions(ordered);
			var columnIdent = positions.GetMemberIdents(ordered[0]).Single();
			var beamIdent = positions.GetMemberIdents(ordered[1]).Single();
			Assert.Equal(40, columnIdent.Member.Id);
			Assert.Equal(41, beamIdent.Member.Id);
			Assert.NotEqual(columnIdent.IsEnd, beamIdent.IsEnd);
		}

		[Fact]
		public void ColumnRunningThroughTheNodeIsContinuousAndReadOnBothSides()
		{
			new ConDescriptorProviderSM(Frame(throughColumn: true)).GetConnectionDescriptor(7, out var descriptor, out _);

			var column = descriptor.DesignMembers.Single(m => m.DesignMemberId == 40);
			Assert.True(column.IsContinuos);
			// the element ending at the node, with the one going on after it
			var element = column.Members.Single();
			Assert.True(element.IsInside);
			Assert.Equal(32, element.ElementAfterNode.Id);
			Assert.Equal(0.5, column.PositionOnRefLine);

			var ordered = descriptor.GetTopology().GetOrderedMembers(true).ToList();
			Assert.True(ordered.Single(m => m.RelatedBeam.Id == 40).IsContinuous);
			// the continuous column's forces are read below and above the joint
			var idents = new LoadEffectPositions(ordered).GetMemberIdents(ordered.Single(m => m.RelatedBeam.Id == 40)).ToList();
			Assert.Equal(new[] { 30, 32 }, idents.Select(i => i.Element.Id).OrderBy(i => i));
		}

		[Fact]
		public void PointsAndMembersGoneFromTheModelAreDroppedAndAnUnknownConnectionThrows()
		{
			var input = Frame();
			var storage = model.ContainerStorage;
			// the beam's design member deleted, and a point on a node that is in no container
			storage.GetContainer<IDesignMember>().Remove(storage.GetContainer<IDesignMember>().GetValue(41));
			var lost = model.StructureItemFactory.CreateConnection(8);
			lost.Node = new GALVENO.Geometry3D.Point3D(1, 1, 1) { Id = 99 };

			var provider = new ConDescriptorProviderSM(input);

			Assert.Equal(new[] { 7 }, storage.GetContainer<IConnectionPoint>().GetElements().Keys);
			Assert.Equal(new[] { 40 }, storage.GetContainer<IConnectionPoint>().GetValue(7).ConnectedMembers.Select(m => m.DesignMember.Id));
			Assert.Throws<InvalidOperationException>(() => provider.GetConnectionDescriptor(8, out _, out _));
		}

		[Fact]
		public void EccentricMemberGetsItsAxisAlongTheLineOfItsEccentricEnds()
		{
			var input = Frame();
			// the column's top 0.1 m off its axis (local y): its axis runs from its foot to there
			var element = model.ContainerStorage.GetContainer<IElement1D>().GetValue(30);
			element.EccentricityEndY = 0.1;
			var lcs = element.GetLcsOnPositionNoRotation(1);
			var foot = lcs.TransformToGCS(new GALVENO.Geometry3D.Point3D(-3, 0, 0));
			var top = lcs.TransformToGCS(new GALVENO.Geometry3D.Point3D(0, 0.1, 0));
			var axis = new GALVENO.Geometry3D.Vector3D(top.X - foot.X, top.Y - foot.Y, top.Z - foot.Z).Normalize;

			new ConDescriptorProviderSM(input).GetConnectionDescriptor(7, out var descriptor, out _);

			var x = descriptor.DesignMembers.Single(m => m.DesignMemberId == 40).LCS.AxisX;
			Assert.Equal(axis.DirectionX, x.DirectionX, 9);
			Assert.Equal(axis.DirectionY, x.DirectionY, 9);
			Assert.Equal(axis.DirectionZ, x.DirectionZ, 9);
		}

		[Fact]
		public void ContinuousColumnWithoutANodeAtTheJointIsPlacedWhereTheJointLiesOnIt()
		{
			new ConDescriptorProviderSM(ColumnPastTheJoint(concrete: false)).GetConnectionDescriptor(7, out var descriptor, out _);

			// the joint lies on the column's element, 3 m up, nearer than either of its nodes
			var element = descriptor.DesignMembers.Single(m => m.DesignMemberId == 40).Members.Single();
			Assert.True(element.IsInside);
			Assert.Equal(0, element.Node.X, 9);
			Assert.Equal(0, element.Node.Y, 9);
			Assert.Equal(3, element.Node.Z, 9);
		}

		[Fact]
		public void ConcreteContinuousColumnWithoutANodeAtTheJointLeavesNoMemberOut()
		{
			new ConDescriptorProviderSM(ColumnPastTheJoint(concrete: true)).GetConnectionDescriptor(7, out var descriptor, out _);

			// the column is kept, marked as not steel, and the beam after it is still read
			Assert.Equal(new[] { 40, 41 }, descriptor.DesignMembers.Select(m => m.DesignMemberId));
			Assert.False(descriptor.DesignMembers[0].Members.Single().IsSteel);
			Assert.True(descriptor.DesignMembers[1].Members.Single().IsSteel);
		}
	}
}
