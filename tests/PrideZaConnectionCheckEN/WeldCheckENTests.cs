using System.Collections.Generic;
using AnalysisModelCreatorConnection;
using GALVENO.Services.Setup.Steel.ECEN;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckEN;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.PrideZaConnectionCheckEN
{
	public class WeldCheckENTests
	{
		// Fillet weld a = 5 mm between two plates of steel with f_u (Pa); no welding material picked,
		// so the weld takes f_u and beta_w of the weaker plate's steel grade.
		private static IOpenWeld Weld(double plateFu, IMaterial weldingMaterial = null)
		{
			var plates = new IWeldable[2];
			for (int i = 0; i < 2; i++)
			{
				var steel = new Mock<IMatSteel>();
				steel.Setup(m => m.GetFu(It.IsAny<double>())).Returns(plateFu);
				steel.SetupGet(m => m.Name).Returns("S355");
				var plate = new Mock<IPlate>();
				plate.SetupGet(p => p.Thickness).Returns(0.010);
				plate.SetupGet(p => p.Material).Returns(steel.Object);
				plates[i] = plate.Object;
			}

			var material = new Mock<IOpenWeldMaterial>();
			material.SetupGet(m => m.WeldingMaterial).Returns(weldingMaterial);
			material.SetupGet(m => m.Fu).Returns(plateFu);
			var weld = new Mock<IOpenWeld>();
			weld.SetupGet(w => w.WeldType).Returns(WeldTypeCode.Fillet);
			weld.SetupGet(w => w.Size).Returns(0.005);
			weld.SetupGet(w => w.Material).Returns(material.Object);
			weld.SetupGet(w => w.ConnectedParts).Returns(plates);
			return weld.Object;
		}

		private static WeldCheckResDataExt Check(IOpenWeld weld)
		{
			var steelSetup = new Mock<ISteelSetupECEN>();
			steelSetup.SetupGet(s => s.GammaM2).Returns(1.25);
			steelSetup.SetupGet(s => s.GammaMu).Returns(1.1);
			// two elements of 5 x 10 mm: the first carries the larger force
			var stresses = new WeldStressValuesElements
			{
				{ 1, new WeldStressValuesElement { SigmaPerpendicular = 150e6, Taux = 200e6, Tauy = 0, ElementArea = 50e-6 } },
				{ 2, new WeldStressValuesElement { SigmaPerpendicular = -100e6, Taux = 100e6, Tauy = 0, ElementArea = 50e-6 } },
			};
			var criteria = new WeldCriteriaValuesElements
			{
				{ 1, new WeldCriteriaValuesElement { EquivalentStress = 300e6, EquivalentStrain = 0.001 } },
				{ 2, new WeldCriteriaValuesElement { EquivalentStress = 200e6, EquivalentStrain = 0.0005 } },
			};
			var result = new WeldCheckResDataExt();
			var calculator = new WeldCalculatorEN(result);
			calculator.Initialize(weld, stresses, new KeyValuePair<int, string>(1, "LC1"), steelSetup.Object, criteria, false);
			calculator.ExecuteChecks();
			return result;
		}

		[Fact]
		public void Fillet_weld_follows_EN_1993_1_8_4_5_3_2_directional_method()
		{
			var result = Check(Weld(490e6));

			// S355 (f_u = 490 MPa): beta_w = 0.9 (table 4.1)
			Assert.Equal(0.9, result.BetaW, 6);
			// f_u / (beta_w gamma_M2) = 490 / (0.9 * 1.25) = 435.6 MPa; 0.9 f_u / gamma_M2 = 352.8 MPa
			Assert.Equal(490e6 / (0.9 * 1.25), result.EquivalentStressResistance, 0);
			Assert.Equal(352.8e6, result.SigmaPerpendicularResistance, 0);
			// weld length = 2 elements of 50 mm2 / 5 mm = 20 mm
			Assert.Equal(0.020, result.Length, 9);
			// max(300 / 435.6, 150 / 352.8) = 0.689
			Assert.Equal(300e6 / (490e6 / (0.9 * 1.25)), result.MaxUnityCheck, 6);
			Assert.True(result.CheckStatus);
		}

		[Theory]
		[InlineData(360e6, 0.8)]   // S235
		[InlineData(430e6, 0.85)]  // S275
		[InlineData(510e6, 0.9)]   // S355 (thin)
		[InlineData(550e6, 1.0)]   // S420 / S460
		public void Beta_w_follows_the_steel_grade(double fu, double betaW)
		{
			Assert.Equal(betaW, Check(Weld(fu)).BetaW, 6);
		}

		[Fact]
		public void Welding_material_with_zero_beta_w_is_reported_to_the_user()
		{
			var welding = new Mock<IWeldingMaterialECEN>();
			welding.SetupGet(m => m.BetaW).Returns(0.0);
			welding.SetupGet(m => m.fu).Returns(490e6);
			welding.SetupGet(m => m.Name).Returns("E42");

			var ex = Assert.Throws<PrideZa.AppErrorHandler.IdeaInformationException>(() => Check(Weld(490e6, welding.Object)));
			Assert.Contains("E42", ex.Message);
		}
	}
}
