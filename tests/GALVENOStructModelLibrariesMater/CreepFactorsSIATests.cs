using GALVENO.StructModel.Libraries.Material.SIA;
using Xunit;

namespace Tests.GALVENOStructModelLibrariesMater
{
	/// <summary>
	/// Creep factors of SIA 262 read off the code's charts by 098.
	/// </summary>
	public class CreepFactorsSIATests
	{
		[Fact]
		public void BetafcIsReadOffTheTableByFck()
		{
			Assert.Equal(2.7, FactorsSIA.Betafc(30e6, null), 12);
			// halfway between 30 MPa (2.7) and 35 MPa (2.6)
			Assert.Equal(2.65, FactorsSIA.Betafc(32.5e6, null), 12);
		}

		[Fact]
		public void FiRHBetweenTwoNotionalSizesIsInterpolated()
		{
			// relative humidity 0.6 (the chart axis runs 0 to 1)
			var graphs = new GraphsFiRH();
			double at100 = FactorsSIA.FiRH(graphs, 30e6, 0.6, 0.1, null);
			double at300 = FactorsSIA.FiRH(graphs, 30e6, 0.6, 0.3, null);

			Assert.True(at100 > at300);
			Assert.Equal((at100 + at300) / 2, FactorsSIA.FiRH(graphs, 30e6, 0.6, 0.2, null), 12);
		}
	}
}
