using System.Collections.Generic;
using AnalysisModelCreatorConnection;
using ConModeler.ConnectionPlugIn;
using GALVENO.Services.Setup.Steel.AUS;
using Moq;
using SyneLin.ConnectionCalculator;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.AnalysisModelCreator
{
	public class CodeBridgeAUSTests
	{
		// M20 8.8 bolt (fuf = 830 MPa, Ao = 314 mm2, As = 245 mm2, hole 22 mm), phi = 0.8 (AS 4100).
		private static CodeBridgeAUS Bridge()
		{
			var steel = new Mock<ISteelSetupAUS>();
			steel.SetupGet(s => s.Bolt_Fib).Returns(0.8);
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.SteelSetup).Returns(steel.As<GALVENO.DataModel.IModelItem>().Object);
			return new CodeBridgeAUS(setup.Object);
		}

		private static IPlate Plate(int id, double thickness)
		{
			var plate = new Mock<IPlate>();
			plate.SetupGet(p => p.UniqueId).Returns(id);
			plate.SetupGet(p => p.Thickness).Returns(thickness);
			return plate.Object;
		}

		private static BoltData Bolt(double fillerThickness, double sizeFactor = 1.0)
		{
			var connector = new Mock<IConnector>();
			connector.SetupGet(c => c.UniqueId).Returns(7);
			var plates = new List<IPlate> { Plate(1, 0.02), Plate(2, fillerThickness), Plate(3, 0.02) };
			return new BoltData
			{
				Fub = 830e6, GrossArea = 314e-6, TensionArea = 245e-6, Diameter = 0.020, BoreHole = 0.022, SizeFactor = sizeFactor,
				Connector = connector.Object,
				AllConnectedPlatesConnector = new Dictionary<int, IList<IPlate>> { { 7, plates } },
				FillerPlatesIDs = new List<int> { 2 },
			};
		}

		[Fact]
		public void BoltShearIsReducedByFillerPlatesThickerThan6mm()
		{
			var bridge = Bridge();
			double plain = 0.62 * 0.8 * 830e6 * 314e-6;

			Assert.Equal(plain, bridge.BoltShearResistance(false, Bolt(0.006)), 6);
			Assert.Equal(plain * (1 - 15.4 * 0.004), bridge.BoltShearResistance(false, Bolt(0.010)), 6);
			Assert.Equal(plain * 0.7844, bridge.BoltShearResistance(false, Bolt(0.030)), 6);
		}

		[Fact]
		public void PreloadFollowsTheTableAndTheHoleSize()
		{
			var bridge = Bridge();

			// AS 4100 15.4.1.6: M20 of a bolt below 1040 MPa: 145 kN; 15.4.1.7: oversize holes
			Assert.Equal(145e3, bridge.BoltPreloadForce(Bolt(0.0), 0.35), 6);
			Assert.Equal(0.85 * 145e3, bridge.BoltPreloadForce(Bolt(0.0, 1.25), 0.35), 6);
			Assert.Equal(0.7 * 145e3, bridge.BoltPreloadForce(Bolt(0.0, 1.5), 0.35), 6);

			var preloaded = Bolt(0.0);
			preloaded.IsPreloadedBolt = true;
			preloaded.FactorPreloadedBolt = 0.7;
			Assert.Equal(0.7 * 145e3, bridge.BoltTensionResistance(preloaded), 6);
			Assert.Equal(0.8 * 830e6 * 245e-6, bridge.BoltTensionResistance(Bolt(0.0)), 6);
		}
	}
}
