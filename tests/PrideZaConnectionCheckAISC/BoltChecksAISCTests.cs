using System;
using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.American;
using GALVENO.StructModel.CodeEditions;
using GALVENO.StructModel.Libraries.Material;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheckAISC;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.PrideZaConnectionCheckAISC
{
	public class BoltChecksAISCTests
	{
		private const double Ksi = 6.894757e6;
		private const double Ab = Math.PI * 0.020 * 0.020 / 4.0;

		// An A325 bolt, d = 20 mm, threads in the shear plane (N), through two 10 mm plates of
		// F_u = 400 MPa with a clear distance l_c = 25 mm, hole deformation a design
		// consideration; phi = 0.75, Omega = 2.00 (AISC 360 J3.6, J3.7, J3.10).
		private static BoltCheckResDataExt Check(AmericanSubcode subcode, double tension, double shear)
		{
			var steel = new Mock<ISteelSetupAISC>();
			steel.SetupGet(s => s.BoltTensileShear_Phi).Returns(0.75);
			steel.SetupGet(s => s.BoltTensileShearCombined_Phi).Returns(0.75);
			steel.SetupGet(s => s.BoltBearing_Phi).Returns(0.75);
			steel.SetupGet(s => s.BoltTensileShear_Omega).Returns(2.0);
			steel.SetupGet(s => s.BoltTensileShearCombined_Omega).Returns(2.0);
			steel.SetupGet(s => s.BoltBearing_Omega).Returns(2.0);
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.SteelSetup).Returns(steel.Object);
			setup.SetupGet(s => s.DevelopedFillers).Returns(true);
			setup.SetupGet(s => s.DeformationBoltHole).Returns(true);

			var properties = new Mock<IConnectorProperties>();
			properties.SetupGet(p => p.Diameter).Returns(0.020);
			properties.SetupGet(p => p.ConnectorGrossArea).Returns(Ab);
			properties.SetupGet(p => p.ConnectorTensileArea).Returns(245e-6);
			properties.SetupGet(p => p.GradeName).Returns("A325");
			properties.SetupGet(p => p.fu).Returns(825e6);
			properties.SetupGet(p => p.SizeFactor).Returns(1.0);
			var bolt = new Mock<IConnector>();
			bolt.SetupGet(b => b.UniqueId).Returns(1);
			bolt.SetupGet(b => b.Properties).Returns(properties.Object);

			var plates = new List<IOpenConnectorGridPart>();
			foreach (int id in new[] { 21, 22 })
			{
				var material = new Mock<IMatSteel>();
				material.SetupGet(m => m.fu).Returns(400e6);
				material.SetupGet(m => m.fy).Returns(250e6);
				var plate = new Mock<IOpenPlate>();
				plate.SetupGet(p => p.UniqueId).Returns(id);
				plate.SetupGet(p => p.Thickness).Returns(0.010);
				plate.SetupGet(p => p.Material).Returns(material.Object);
				var part = new Mock<IOpenConnectorGridPart>();
				part.SetupGet(p => p.Plate).Returns(plate.Object);
				plates.Add(part.Object);
			}

			var grid = new Mock<IOpenConnectorGrid>();
			grid.SetupGet(g => g.ShearPlaneThread).Returns(true);
			var data = new Mock<IConnectorData>();
			data.SetupGet(d => d.FillerPlates).Returns(new List<int>());

			var result = new BoltCheckResDataExt();
			var calculator = new BoltCalculatorAISC(result, setup.Object, subcode);
			calculator.Initialize(bolt.Object, plates, new KeyValuePair<int, string>(1, "LC1"),
				new BoltInternalForcesShearPlanes { new InternalForce(tension, shear, 0, 0, 0, 0) },
				new Matrix44(), grid.Object, new List<double> { 0.025, 0.025 }, data.Object);
			calculator.ExecuteChecks();
			return result;
		}

		[Fact]
		public void Bolt_strengths_and_interaction_by_LRFD_follow_AISC_360_J3()
		{
			var result = Check(AmericanSubcode.LRFD16, 60000, 50000);

			// Table J3.2, group A: F_nt = 90 ksi, F_nv = 54 ksi (threads included)
			Assert.Equal(90 * Ksi, result.Fnt, 0);
			Assert.Equal(54 * Ksi, result.Fnv, 0);
			// phi R_n = 0.75 F_n A_b: 146.2 kN in tension, 87.7 kN in shear
			Assert.Equal(0.75 * 90 * Ksi * Ab, result.BoltTensionResistance, 0);
			Assert.Equal(0.75 * 54 * Ksi * Ab, result.BoltShearResistance, 0);
			// J3.10: min(1.2 l_c t F_u, 2.4 d t F_u) = min(120, 192) kN, times phi
			Assert.Equal(0.75 * 1.2 * 0.025 * 0.010 * 400e6, result.BoltBearingResistance, 0);
			// J3.7: F'_nt = 1.3 F_nt - F_nt / (phi F_nv) f_rv, at most F_nt
			double frv = 50000 / Ab;
			double fntReduced = 1.3 * 90 * Ksi - 90 * Ksi / (0.75 * 54 * Ksi) * frv;
			Assert.Equal(CheckOutcome.CheckOk, result.InteractionCheckOutcome);
			Assert.Equal(60000 / (0.75 * fntReduced * Ab), result.InteractionTensionShear, 6);
			Assert.True(result.CheckStatus);
		}

		[Fact]
		public void ASD_divides_by_omega_and_a_small_ratio_skips_the_interaction()
		{
			// tension ratio below 0.3: no interaction check (J3.7)
			var result = Check(AmericanSubcode.ASD16, 10000, 50000);

			Assert.Equal(90 * Ksi * Ab / 2.0, result.BoltTensionResistance, 0);
			Assert.Equal(54 * Ksi * Ab / 2.0, result.BoltShearResistance, 0);
			Assert.Equal(1.2 * 0.025 * 0.010 * 400e6 / 2.0, result.BoltBearingResistance, 0);
			Assert.Equal(CheckOutcome.SkipInteraction, result.InteractionCheckOutcome);
			Assert.Equal(0, result.InteractionTensionShear);
		}
	}
}
