using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using Xunit;

namespace Tests.GALVENO006
{
	public class LoadMergeTests
	{
		[Fact]
		public void MergedCaseSplitsLineLoadsAtBreakpointsAndScalesEachCase()
		{
			var lf = new LoadingItemFactoryEC(null);
			var line = new PolyLine3D();
			var lc1 = lf.CreateLoadCase();
			var lc2 = lf.CreateLoadCase();
			lc1.LoadsOnLine.Add(LineLoad(lf, line, 0.0, 0.5, -2));
			lc2.LoadsOnLine.Add(LineLoad(lf, line, 0.3, 1.0, -4));
			var point = new Point3D(1, 2, 3);
			lc1.LoadsInPoint.Add(PointLoad(lf, point, 10));
			lc2.LoadsInPoint.Add(PointLoad(lf, new Point3D(1, 2, 3.0005), -4));

			var merged = lc1.Merge(1.0, lc2, 1.5, lf);

			var segments = merged.LoadsOnLine.OrderBy(l => l.RelativeBeginPosition)
				.Select(l => (l.RelativeBeginPosition, l.RelativeEndPosition, l.Bimp.Z, l.Eimp.Z)).ToList();
			Assert.Equal(new[] { (0.0, 0.3, -2.0, -2.0), (0.3, 0.5, -8.0, -8.0), (0.5, 1.0, -6.0, -6.0) }, segments);
			Assert.Equal(4.0, Assert.Single(merged.LoadsInPoint).Fz, 9);
		}

		[Fact]
		public void MomentOfAnEccentricLineLoadIsScaledWithItsCase()
		{
			var lf = new LoadingItemFactoryEC(null);
			var line = new PolyLine3D();
			var lc1 = lf.CreateLoadCase();
			var lc2 = lf.CreateLoadCase();
			var load = LineLoad(lf, line, 0.0, 1.0, -4);
			load.ExY = 0.5;
			lc2.LoadsOnLine.Add(load);

			var merged = lc1.Merge(1.0, lc2, 1.5, lf);

			// the force -4 and its moment -4 * 0.5 = -2, both times 1.5
			Assert.Equal(-6.0, merged.LoadsOnLine.Single(l => l.Type != LoadType.LoadMoment).Bimp.Z, 9);
			var moment = merged.LoadsOnLine.Single(l => l.Type == LoadType.LoadMoment);
			Assert.Equal(-3.0, moment.Bimp.X, 9);
			Assert.Equal(-3.0, moment.Eimp.X, 9);
		}

		private static ILoadOnLine LineLoad(ILoadingItemFactory lf, IPolyLine3D line, double begin, double end, double z)
		{
			var load = lf.CreateLoadOnLine();
			load.GeometryPolyLine = line;
			load.RelativeBeginPosition = begin;
			load.RelativeEndPosition = end;
			load.Bimp = new LoadImpulse(0, 0, z);
			load.Eimp = new LoadImpulse(0, 0, z);
			return load;
		}

		private static ILoadInPoint PointLoad(ILoadingItemFactory lf, IPoint3D point, double fz)
		{
			var load = lf.CreateLoadInPoint();
			load.Geometry = point;
			load.Fz = fz;
			return load;
		}
	}
}
