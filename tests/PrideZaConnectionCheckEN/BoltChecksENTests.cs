using System.Collections.Generic;
using ConModeler.ConnectionPlugIn;
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckEN.Calculators;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.PrideZaConnectionCheckEN
{
	public class BoltChecksENTests
	{
		// M20 bolt (A = 314 mm2, A_s = 245 mm2, d0 = 22 mm) through two 10 mm plates of
		// f_u = 360 MPa, one shear plane through the thread; gamma_M2 = gamma_M3 = 1.25.
		private static Mock<IConnectionSetup> Setup(bool applyBearingCheck = true)
		{
			var steel = new Mock<ISteelSetupECEN>();
			steel.SetupGet(s => s.GammaM2).Returns(1.25);
			steel.SetupGet(s => s.GammaMu).Returns(1.1);
			steel.SetupGet(s => s.GammaMfi).Returns(1.0);
			var setup = new Mock<IConnectionSetup>();
			setup.SetupGet(s => s.SteelSetup).Returns(steel.As<GALVENO.DataModel.IModelItem>().Object);
			setup.SetupGet(s => s.ApplyBearingCheck).Returns(applyBearingCheck);
			setup.SetupGet(s => s.FactorPreloadBolt).Returns(0.7);
			setup.SetupGet(s => s.FrictionCoefficientPbolt).Returns(0.5);
			setup.SetupGet(s => s.GammaM3).Returns(1.25);
			return setup;
		}

		private static IConnector Bolt(string grade, double fub, double sizeFactor = 1.0)
		{
			var properties = new Mock<IConnectorProperties>();
			properties.SetupGet(p => p.Diameter).Returns(0.020);
			properties.SetupGet(p => p.BoreHole).Returns(0.022);
			properties.SetupGet(p => p.ConnectorGrossArea).Returns(314e-6);
			properties.SetupGet(p => p.ConnectorTensileArea).Returns(245e-6);
			properties.SetupGet(p => p.HeadDiameter).Returns(0.030);
			properties.SetupGet(p => p.GradeName).Returns(grade);
			properties.SetupGet(p => p.fu).Returns(fub);
			properties.SetupGet(p => p.SizeFactor).Returns(sizeFactor);
			var bolt = new Mock<IConnector>();
			bolt.SetupGet(b => b.UniqueId).Returns(1);
			bolt.SetupGet(b => b.Properties).Returns(properties.Object);
			return bolt.Object;
		}

		private static IOpenConnectorGridPart Plate(int id)
		{
			var material = new Mock<IMatSteel>();
			material.SetupGet(m => m.fu).Returns(360e6);
			var plate = new Mock<IOpenPlate>();
			plate.SetupGet(p => p.UniqueId).Returns(id);
			plate.SetupGet(p => p.Thickness).Returns(0.010);
			plate.SetupGet(p => p.Material).Returns(material.Object);
			var part = new Mock<IOpenConnectorGridPart>();
			part.SetupGet(p => p.Plate).Returns(plate.Object);
			return part.Object;
		}

		// Runs the bolt check for shear Q = 50 kN (Qy 30, Qz 40) and tension N.
		private static BoltCheckResDataExt CheckBolt(IConnectionSetup setup, IConnector bolt, double n, bool prepareForPreload = false)
		{
			var plates = new List<IOpenConnectorGridPart> { Plate(21), Plate(22) };
			var bearing = new List<BearingGeometryDataEN>();
			foreach (var part in plates)
			{
				// e1 = 40, e2 = 30, p1 = 70, p2 = 60 mm
				bearing.Add(new BearingGeometryDataEN(part.Plate) { BoltEdgeDist_e1 = 0.040, BoltEdgeDist_e2 = 0.030, BoltInterDist_p1 = 0.070, BoltInterDist_p2 = 0.060 });
			}

			var grid = new Mock<IOpenConnectorGrid>();
			grid.SetupGet(g => g.ShearPlaneThread).Returns(true);
			var forces = new BoltInternalForcesShearPlanes { new InternalForce(n, 30000, 40000, 0, 0, 0) };
			var result = new BoltCheckResDataExt();
			var calculator = new BoltCalculatorEN(result, setup);
			calculator.Initialize(bolt, plates, new KeyValuePair<int, string>(1, "LC1"), forces, new Matrix44(), grid.Object,
				bearing, false, new Mock<IConnectorData>().Object);
			if (prepareForPreload)
			{
				// as the EN check of preloaded bolts does: tension and punching of the plain bolt
				calculator.BoltTensionResistanceCheck();
				calculator.BoltPunchingResistanceCheck();
			}
			else
			{
				calculator.ExecuteChecks();
			}

			return result;
		}

		[Fact]
		public void Bolt_shear_and_bearing_follow_EN_1993_1_8_table_3_4()
		{
			var result = CheckBolt(Setup().Object, Bolt("8.8", 800e6), 20000);

			// F_v,Rd = alpha_v f_ub A_s / gamma_M2 = 0.6 * 800 * 245 / 1.25 = 94.08 kN
			Assert.Equal(0.6, result.Alpha_v_EN, 6);
			Assert.Equal(94080, result.BoltShearResistance, 0);
			// alpha_b = min(f_ub/f_u, e1/3d0, p1/3d0 - 1/4, 1) = 40/66;
			// k1 = min(2.8 e2/d0 - 1.7, 1.4 p2/d0 - 1.7, 2.5) = 2.8 * 30/22 - 1.7
			double alphaB = 40.0 / 66.0;
			double k1 = 2.8 * 30.0 / 22.0 - 1.7;
			Assert.Equal(alphaB, result.Alpha_b_EN, 6);
			Assert.Equal(k1, result.K1_EN, 6);
			// F_b,Rd = k1 alpha_b f_u d t / gamma_M2 = 73.93 kN
			Assert.Equal(k1 * alphaB * 360e6 * 0.020 * 0.010 / 1.25, result.BoltBearingResistance, 0);
			// F_t,Rd = k2 f_ub A_s / gamma_M2 = 0.9 * 800 * 245 / 1.25 = 141.12 kN
			Assert.Equal(141120, result.BoltTensionResistance, 0);
			Assert.Equal(50000 / 94080.0, result.UnityCheckShear, 6);
			// interaction F_v/F_v,Rd + F_t/(1.4 F_t,Rd)
			Assert.Equal(50000 / 94080.0 + 20000 / (1.4 * 141120), result.InteractionTensionShear, 6);
			Assert.True(result.CheckStatus);
		}

		[Theory]
		// class 10.9 with the thread in the shear plane: alpha_v = 0.5 (table 3.4)
		[InlineData("10.9", 1000e6, true, 0.5 * 1000e6 * 245e-6 / 1.25, (2.8 * 30.0 / 22.0 - 1.7) * (40.0 / 66.0) * 360e6 * 0.020 * 0.010 / 1.25)]
		// without the bearing distances: alpha_b = min(f_ub/f_u, 1) = 1 and k1 = 2.5
		[InlineData("8.8", 800e6, false, 0.6 * 800e6 * 245e-6 / 1.25, 2.5 * 360e6 * 0.020 * 0.010 / 1.25)]
		public void Shear_factor_by_class_and_bearing_without_distances(string grade, double fub, bool applyBearingCheck, double shear, double bearing)
		{
			var result = CheckBolt(Setup(applyBearingCheck).Object, Bolt(grade, fub), 20000);

			Assert.Equal(shear, result.BoltShearResistance, 0);
			Assert.Equal(bearing, result.BoltBearingResistance, 0);
		}

		[Theory]
		// F_p,C = 0.7 f_ub A_s = 171.5 kN; F_s,Rd = k_s n mu (F_p,C - 0.8 F_t,Ed) / gamma_M3
		[InlineData(1.0, 50000, 1.0 * 0.5 * (171500 - 0.8 * 50000) / 1.25)]
		// compression does not raise the slip resistance: the bolt keeps the full preload
		[InlineData(1.0, -50000, 1.0 * 0.5 * 171500 / 1.25)]
		// slotted (or oversized) holes: k_s = 0.85 (table 3.6)
		[InlineData(1.35, 50000, 0.85 * 0.5 * (171500 - 0.8 * 50000) / 1.25)]
		public void Preloaded_bolt_slip_resistance_follows_EN_1993_1_8_3_9(double sizeFactor, double tension, double slipResistance)
		{
			var setup = Setup().Object;
			var bolt = Bolt("10.9", 1000e6, sizeFactor);
			var boltResult = CheckBolt(setup, bolt, tension, prepareForPreload: true);

			var result = new PreloadedBoltCheckResDataExt();
			var calculator = new PreBoltCalculatorEN(result);
			var forces = new BoltInternalForcesShearPlanes { new InternalForce(tension, 30000, 40000, 0, 0, 0) };
			calculator.Initialize(bolt, new KeyValuePair<int, string>(1, "LC1"), forces, setup, boltResult);
			calculator.ExecuteChecks();

			Assert.Equal(171500, result.BoltPreloadingForce, 0);
			Assert.Equal(slipResistance, result.BoltShearResistance, 0);
			Assert.Equal(50000 / slipResistance, result.UnityCheckShear, 6);
		}
	}
}
