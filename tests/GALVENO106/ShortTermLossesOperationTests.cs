using System.Collections.Generic;
using GALVENO.Common.Prestress;
using GALVENO.Geometry3D;
using GALVENO.Services.Prestress;
using Xunit;

namespace Tests.GALVENO106
{
	public class ShortTermLossesOperationTests
	{
		private static ShortTermLosses At(double x, double friction, double sigma)
		{
			return new ShortTermLosses
			{
				Point = new TendonPoint3D { Point = new Point3D(x, 0, 0), Position = x, Vector = new Vector3D(1, 0, 0) },
				Friction = friction,
				SigmaTransfer = sigma,
				ElementId = (int)x,
			};
		}

		[Fact]
		public void Losses_along_a_tendon_are_read_by_position_interpolated_between_records()
		{
			var losses = new List<IShortTermLosses> { At(0, 0, 1400), At(10, -40, 1360), At(20, -80, 1320) };

			// 2.5 m past the record at 10 m: a quarter of the way to 20 m.
			var between = ShortTermLossesOperation.GetLossesByDx(losses, 12.5);
			Assert.Single(between);
			Assert.Equal(-50, between[0].Friction, 9);
			Assert.Equal(1350, between[0].SigmaTransfer, 9);
			Assert.Equal(12.5, between[0].Point.Point.X, 9);
			Assert.Equal(20, between[0].ElementId);

			Assert.Same(losses[1], ShortTermLossesOperation.GetLossesByDx(losses, 10)[0]);
			Assert.Null(ShortTermLossesOperation.GetLossesByDx(losses, 20.5));
			Assert.Null(ShortTermLossesOperation.GetLossesByDx(losses, -1));

			// A tendon point past the last record takes the previous result, moved to its position.
			var byPoints = ShortTermLossesOperation.GetLossesByTendonPoints(losses, new List<ITendonPoint3D> { new TendonPoint3D { Position = 5 }, new TendonPoint3D { Position = 25 } });
			Assert.Equal(2, byPoints.Count);
			Assert.Equal(-20, byPoints[0].Friction, 9);
			Assert.Equal(-20, byPoints[1].Friction, 9);
			Assert.Equal(25, byPoints[1].Point.Position, 9);
			Assert.Equal(5, byPoints[0].Point.Position, 9);
		}

		[Fact]
		public void Two_records_at_one_point_give_both_sides_of_the_step()
		{
			var losses = new List<IShortTermLosses> { At(0, 0, 1400), At(10, -40, 1360), At(10, -60, 1340), At(20, -80, 1320) };

			var step = ShortTermLossesOperation.GetLossesByDx(losses, 10);
			Assert.Equal(2, step.Length);
			Assert.Equal(-40, step[0].Friction, 9);
			Assert.Equal(-60, step[1].Friction, 9);
		}

		[Fact]
		public void A_position_before_the_first_record_reads_the_first_record()
		{
			var losses = new List<IShortTermLosses> { At(2, -10, 1390), At(10, -40, 1360) };

			var before = ShortTermLossesOperation.GetLossesByDx(losses, 1);
			Assert.Single(before);
			Assert.Equal(-10, before[0].Friction, 9);
			Assert.Equal(1390, before[0].SigmaTransfer, 9);
		}
	}
}
