using Moq;
using PrideZa.ConnectionCheck.CodeSpecificCalculations.AISC;
using PrideZa.ConnectionCheck.Detailing;
using Xunit;

namespace Tests.PrideZaConnectionCheck
{
	public class DetailingConstraintsAISCTests
	{
		[Fact]
		public void Lap_joint_edge_thinner_than_a_quarter_inch_allows_a_leg_of_its_full_thickness()
		{
			// AISC 360 J2.2b: along an edge of material less than 1/4 in thick the fillet leg may
			// equal the thickness; a 7/32 in (5.56 mm) edge allows a 7/32 in leg.
			double thickness = 7.0 / 32 * 0.0254;
			var weld = new Mock<IWeldDetailingData>();
			weld.SetupGet(w => w.ThicknessOfPlateConnectedByEdge).Returns(thickness);

			Assert.Equal(thickness, new DetailingConstraintsAISC().GetFilletWeldMaxLegSizeConsideringLapJoint(weld.Object), 9);
		}
	}
}
