using System;
using System.IO;
using System.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using Perst;
using Xunit;

namespace Tests.GALVENOStructModelStructure
{
	public class TendonGeometryTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "tendon-" + Guid.NewGuid() + ".dbs");
		private StructModelFED model;

		private sealed class Repository : IRepository
		{
			private readonly Storage db = StorageFactory.Instance.CreateStorage();

			public Repository(string file, bool create = true)
			{
				db.Open(file, 1 << 20);
				if (create)
				{
					db.Root = new ContainerStorage(db);
				}
			}

			public IContainerStorage ContStorage => (IContainerStorage)db.Root;
			public bool IsOpened() => db.IsOpened();
			public void Commit() => ContStorage.Commit();
			public void Close() => db.Close();
			public void Modify(object obj) => ((IPersistent)obj).Modify();
		}

		public void Dispose()
		{
			model?.Dispose();
			File.Delete(file);
		}

		private IMember1D Member(IPoint3D from, IPoint3D to)
		{
			var factory = model.StructureItemFactory;
			IElement1D element = factory.CreateElement1D();
			element.LineSegment = model.GeomItemFactory.CreateLineSegment(from, to);
			IMember1D member = ((StructureItemFactory)factory).CreateMember1D();
			member.Geometry = model.GeomItemFactory.CreatePolyline();
			member.Geometry.Segments.Add(element.LineSegment);
			member.Elements1D.Add(element);
			return member;
		}

		/// <summary>
		/// A bonded tendon through a beam of two members (level, then rising 6 in 8 over 10),
		/// given as a polygon 0.2, 0.5 and 0.2 below the axis at 0, 10 and 20 along it. Its final
		/// geometry follows the members: one piece along each, the second turned with the
		/// rising member (local z there is (-0.8, 0, 0.6)).
		/// </summary>
		[Fact]
		public void ABondedTendonGivenByAPolygonFollowsTheMembersItRunsThrough()
		{
			model = new StructModelFED(new Repository(file));
			model.SetDesignCode(CountryCode.Europe, null);
			var geom = model.GeomItemFactory;
			IPoint3D a = geom.CreatePoint(0, 0, 0), b = geom.CreatePoint(10, 0, 0), c = geom.CreatePoint(16, 0, 8);
			IMember1D level = Member(a, b), rising = Member(b, c);

			var factory = (StructureItemFactory)model.StructureItemFactory;
			IBondedTendon tendon = factory.CreateBondedTendon(model.PrestressFactory);
			var tendonGeometry = (TendonGeometryItemFactory)factory.CreateTendonGeometryItemFactory();
			var reference = (ITendonReferenceGeometryMember1D)tendonGeometry.CreateReferenceGeometry();
			reference.Members.Add(rising);
			reference.Members.Add(level);
			var source = (ITendonSourceGeometry2DPolygons)tendonGeometry.CreateSourceGeometry2DPolygons();
			tendon.Geometry.ReferenceGeometry = reference;
			tendon.Geometry.SourceGeometry = source;

			Assert.True(source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.2), new Point3D(10, 0, -0.5), new Point3D(20, 0, -0.2) }, VerticalDistanceFrom.TopSurface));

			Assert.Equal(new[] { level, rising }, reference.SortedMembers);
			Assert.True(tendon.Geometry.IsValid);
			var pieces = tendon.Geometry.FinalGeometry;
			Assert.Equal(2, pieces.Count);
			Assert.Equal(new[] { (0.0, 0.0, -0.2), (10.0, 0.0, -0.5) }, Points(pieces[0]));
			Assert.Equal(new[] { (10.0, 0.0, -0.5), (16.16, 0.0, 7.88) }, Points(pieces[1]));

			// A changed point of the polygon gives a new final geometry.
			source.CreateFromPolygon(new IPoint3D[] { new Point3D(0, 0, -0.2), new Point3D(10, 0, -0.5), new Point3D(20, 0, -0.5) }, VerticalDistanceFrom.TopSurface);
			Assert.Equal((16.4, 0.0, 7.7), Points(tendon.Geometry.FinalGeometry[1]).Last());

			// The tendon is saved with the model and opened again.
			model.Commit();
			model.Dispose();
			model = new StructModelFED(new Repository(file, false));
			model.SetDesignCode(CountryCode.Europe, null);
			IBondedTendon stored = model.ContainerStorage.GetContainer<IBondedTendon>().GetElements().Values.Single();
			Assert.Equal((16.4, 0.0, 7.7), Points(stored.Geometry.FinalGeometry[1]).Last());
		}

		/// <summary>
		/// A tendon given by spans over a member 10 long: in elevation one span of type 2 from 0.1
		/// down to 0.5 at mid-span and up to 0.1 (two parabolas with their vertex at mid-span,
		/// z = -0.5 + 0.016 (x - 5)^2), in plan a straight span on the axis. The parabolas turn by
		/// atan(0.16) = 9.1 degrees, so each is cut in two (5 degree steps): points at 0, 2.5, 5,
		/// 7.5 and 10.
		/// </summary>
		[Fact]
		public void ATendonGivenBySpansIsCutIntoPiecesOfFiveDegrees()
		{
			model = new StructModelFED(new Repository(file));
			model.SetDesignCode(CountryCode.Europe, null);
			IMember1D member = Member(model.GeomItemFactory.CreatePoint(0, 0, 0), model.GeomItemFactory.CreatePoint(10, 0, 0));
			var factory = (StructureItemFactory)model.StructureItemFactory;
			IBondedTendon tendon = factory.CreateBondedTendon(model.PrestressFactory);
			var tendonGeometry = (TendonGeometryItemFactory)factory.CreateTendonGeometryItemFactory();
			var reference = (ITendonReferenceGeometryMember1D)tendonGeometry.CreateReferenceGeometry();
			reference.Members.Add(member);
			var source = (ITendonSourceGeometry2DSpans)tendonGeometry.CreateSourceGeometry2DSpans();

			ITendonSourceGeometrySpanPointBase Point(SourceGeometrySpanPointType type, double below)
			{
				var point = tendonGeometry.CreateSourceGeometrySpanPoint(type);
				point.VerticalDistanceValue = below;
				return point;
			}

			var plan = tendonGeometry.CreateSourceGeometrySpan(SourceGeometrySpanType.T1);
			plan.StartPoint = Point(SourceGeometrySpanPointType.Basic, 0);
			plan.EndPoint = Point(SourceGeometrySpanPointType.Basic, 0);
			var elevation = tendonGeometry.CreateSourceGeometrySpan(SourceGeometrySpanType.T2);
			elevation.StartPoint = Point(SourceGeometrySpanPointType.Basic, 0.1);
			((ITendonSourceGeometrySpanType2)elevation).MidPoint = Point(SourceGeometrySpanPointType.HorizontalLength, 0.5);
			elevation.EndPoint = Point(SourceGeometrySpanPointType.Basic, 0.1);
			source.SpansXY.Add(plan);
			source.SpansXZ.Add(elevation);
			tendon.Geometry.SourceGeometry = source;
			tendon.Geometry.ReferenceGeometry = reference;

			Assert.True(tendon.Geometry.IsValid);
			Assert.Equal(new[] { (0.0, 0.0, -0.1), (2.5, 0.0, -0.4), (5.0, 0.0, -0.5), (7.5, 0.0, -0.4), (10.0, 0.0, -0.1) }, Points(tendon.Geometry.FinalGeometry.Single()));
		}

		/// <summary>
		/// A tendon given its reference geometry (a member) but no source geometry yet is not valid.
		/// </summary>
		[Fact]
		public void ATendonWithoutSourceGeometryIsNotValid()
		{
			model = new StructModelFED(new Repository(file));
			model.SetDesignCode(CountryCode.Europe, null);
			IMember1D member = Member(model.GeomItemFactory.CreatePoint(0, 0, 0), model.GeomItemFactory.CreatePoint(10, 0, 0));
			var factory = (StructureItemFactory)model.StructureItemFactory;
			IBondedTendon tendon = factory.CreateBondedTendon(model.PrestressFactory);
			var reference = (ITendonReferenceGeometryMember1D)((TendonGeometryItemFactory)factory.CreateTendonGeometryItemFactory()).CreateReferenceGeometry();
			reference.Members.Add(member);
			tendon.Geometry.ReferenceGeometry = reference;

			Assert.False(tendon.Geometry.IsValid);
		}

		private static (double, double, double)[] Points(IPolyLine3D polyline)
		{
			return new[] { polyline[0].StartPoint }.Concat(polyline.Segments.Select(s => s.EndPoint))
				.Select(p => (Math.Round(p.X, 9), Math.Round(p.Y, 9), Math.Round(p.Z, 9))).ToArray();
		}
	}
}
