using System;
using System.Linq;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using Xunit;

namespace Tests.GALVENO163
{
	// Columns by the tabulated data of EN 1992-1-2, 5.3.2 (method A, Table 5.2a): each entry is
	// (minimum width b_min, axis distance a, minimum number of bars; 0 where the table sets none), in metres.
	public class FireResistanceColumnTests
	{
		private static string Rows(FrResistanceType type, double muFi)
		{
			return string.Join(" ", CheckFireResistanceColumnEC2.Table52a_MoreSides(type, muFi)
				.Select(r => $"{r.Item1 * 1000:0}/{r.Item2 * 1000:0}" + (r.Item3 > 0 ? $"x{r.Item3}" : "")));
		}

		[Fact]
		public void Table52a_GivesTheWidthAndAxisDistanceOfAColumnExposedOnMoreSides()
		{
			// R90 at mu_fi = 0.5: 300/45 or 400/38; R120 at mu_fi = 0.7: 350/57 or 450/51, both with
			// at least 8 bars; R30 at mu_fi = 0.2: 200/25.
			Assert.Equal("300/45 400/38", Rows(FrResistanceType.R90, 0.5));
			Assert.Equal("350/57x8 450/51x8", Rows(FrResistanceType.R120, 0.7));
			Assert.Equal("200/25", Rows(FrResistanceType.R30, 0.2));

			// Exposed on one side: R120 155 -> 175/35, whatever the load level.
			var oneSide = CheckFireResistanceColumnEC2.Table52a_OneSide(FrResistanceType.R120);
			Assert.Equal(Tuple.Create(0.175, 0.035), oneSide);
		}

		[Fact]
		public void Table52a_LoadLevelBands_AndClassesWithoutARow()
		{
			// The column of mu_fi = 0.2 takes 0.2 itself; just above it the column of 0.5 applies.
			Assert.Equal("200/31 300/25", Rows(FrResistanceType.R90, 0.2));
			Assert.Equal("300/45 400/38", Rows(FrResistanceType.R90, 0.21));
			// Above 0.5 the column of 0.7: R90 350/53 or 450/40 with 8 bars.
			Assert.Equal("350/53 450/40x8", Rows(FrResistanceType.R90, 0.7));
			// R240 has no entry for mu_fi = 0.7 (a dash in the table): no admissible pair.
			Assert.Empty(CheckFireResistanceColumnEC2.Table52a_MoreSides(FrResistanceType.R240, 0.7));
			// A class of slabs has no row for columns.
			Assert.Throws<NotSupportedException>(() => CheckFireResistanceColumnEC2.Table52a_MoreSides(FrResistanceType.REI_60, 0.5));
			Assert.Throws<NotSupportedException>(() => CheckFireResistanceColumnEC2.Table52a_OneSide(FrResistanceType.R360));
		}
	}
}
