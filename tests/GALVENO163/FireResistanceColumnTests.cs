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

		[Fact]
		public void Table52b_MethodB_ByLoadLevelAndMechanicalReinforcementRatio()
		{
			// Each entry is (b_min, a); n = N0Ed,fi / (0.7 (Ac fcd + As fyd)), omega = As fyd / (Ac fcd).
			string Rows(FrResistanceType type, double omega, double n) => string.Join(" ",
				CheckFireResistanceColumnEC2.Table52b(type, omega, n).Select(r => $"{r.Item1 * 1000:0}/{r.Item2 * 1000:0}"));

			// R60, n = 0.3, omega = 0.5: 150/35 or 200/25; n = 0.5, omega = 0.1: 300/40 or 500/25.
			Assert.Equal("150/35 200/25", Rows(FrResistanceType.R60, 0.5, 0.3));
			Assert.Equal("300/40 500/25", Rows(FrResistanceType.R60, 0.1, 0.5));
			// A load level just above a column of the table takes the next one (n = 0.31 -> 0.5).
			Assert.Equal("300/40 500/25", Rows(FrResistanceType.R60, 0.1, 0.31));
			// R30 up to n = 0.3 needs 150/25 whatever the reinforcement ratio.
			Assert.Equal("150/25", Rows(FrResistanceType.R30, 1.0, 0.3));
			// Beyond n = 0.7 the table has no column: no admissible pair.
			Assert.Empty(CheckFireResistanceColumnEC2.Table52b(FrResistanceType.R60, 0.5, 0.75));
			// R240, omega = 0.1: n = 0.15 needs 500/60 or 550/25, n = 0.3 needs 550/60 or 600/25.
			Assert.Equal("500/60 550/25", Rows(FrResistanceType.R240, 0.1, 0.15));
			Assert.Equal("550/60 600/25", Rows(FrResistanceType.R240, 0.1, 0.3));
		}

		[Fact]
		public void TableC1_GivesAxisDistancesInTheTabulatedRange()
		{
			// Annex C, R120, lambda = 60, n = 0.5 (in mm): 450/40 or 500/25.
			var rows = CheckFireResistanceColumnEC2.Table_c1(FrResistanceType.R120, 60, 0.5);
			Assert.Equal("450/40 500/25", string.Join(" ", rows.Select(r => $"{r.Item1:0}/{r.Item2:0}")));
		}
	}
}
