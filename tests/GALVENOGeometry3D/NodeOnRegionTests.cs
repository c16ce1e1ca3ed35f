using System;
using System.IO;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using Perst;
using Xunit;

namespace Tests.GALVENOGeometry3D
{
	public class NodeOnRegionTests : IDisposable
	{
		private readonly string file = Path.Combine(Path.GetTempPath(), "nr-" + Guid.NewGuid() + ".dbs");

		public void Dispose()
		{
			File.Delete(file);
		}

		[Fact]
		public void NodeOnRegionStandsOnItsRegionAndMovesWithItsPoint()
		{
			Storage db = StorageFactory.Instance.CreateStorage();
			db.Open(file, 1 << 20);
			var cs = new ContainerStorage(db);
			db.Root = cs;
			var factory = new GeomItemFactory3D(cs);

			// Slab 4 x 2 in the global XY plane, stored with its point through the factory.
			var a = factory.CreatePoint(0, 0, 0);
			var b = factory.CreatePoint(4, 0, 0);
			var c = factory.CreatePoint(4, 2, 0);
			var d = factory.CreatePoint(0, 2, 0);
			var outline = factory.CreatePolyline();
			foreach (var s in new[] { factory.CreateLineSegment(a, b), factory.CreateLineSegment(b, c), factory.CreateLineSegment(c, d), factory.CreateLineSegment(d, a) })
			{
				outline.Add(s);
			}

			var region = new Region3D(outline);
			factory.AddRegion(region);
			var point = new PointOnRegion(region, new Point3D(3, 1, 0));
			Assert.Equal(1, factory.AddPointOnRegion(point));
			Assert.Equal(4, cs.GetContainer<IPoint3D>().Count);

			var node = new NodeOnRegion(point);
			Assert.Same(point, node.Geometry);
			Assert.Equal(IntersectionResults.Inside, GeomOperation.IsPointOn(node.BasePointOnRegion.Region, node.BasePointOnRegion, 1e-6));

			// A copy is a new stored point on the same region; the node moves onto it.
			var copy = (IPointOnRegion)factory.GetCopyPointOnRegion(point);
			Assert.Equal(2, ((IModelItem)copy).Id);
			copy.X = 4;
			node.Geometry = (ElementBase)copy;
			Assert.Same(copy, node.BasePointOnRegion);
			Assert.Equal(3, point.X);
			Assert.Equal(IntersectionResults.OnBorderCurve, GeomOperation.IsPointOn(region, node.BasePointOnRegion, 1e-6));
			db.Close();
		}
	}
}
