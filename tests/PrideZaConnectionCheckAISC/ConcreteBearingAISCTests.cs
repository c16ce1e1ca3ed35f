using System.Collections.Generic;
using GALVENO.Services.Setup.Steel.American;
using GALVENO.StructModel.CodeEditions;
using GALVENO.StructModel.Libraries.Material;
using Moq;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckAISC;
using SyneLin.Connections.Model;
using Xunit;

namespace Tests.PrideZaConnectionCheckAISC
{
	public class ConcreteBearingAISCTests
	{
		[Theory]
		// f_p = 0.85 f'c sqrt(A2/A1) <= 1.7 f'c (J8); LRFD phi_c = 0.65, ASD Omega_c = 2.31
		[InlineData(AmericanSubcode.LRFD16, 0.65 * 0.85 * 25e6 * 1.5)]
		[InlineData(AmericanSubcode.ASD16, 0.85 * 25e6 * 1.5 / 2.31)]
		public void Concrete_bearing_under_a_base_plate_follows_AISC_360_J8(AmericanSubcode subcode, double bearingStress)
		{
			var concrete = new Mock<IMatConcrete>();
			concrete.SetupGet(c => c.Fc).Returns(25e6);
			var block = new Mock<IConcreteBlock>();
			block.SetupGet(b => b.UniqueId).Returns(1);
			block.SetupGet(b => b.Material).Returns(concrete.Object);
			// A1 = 0.04 m2 under 500 kN, A2 = 0.09 m2: sqrt(A2/A1) = 1.5
			var stress = new ConcreteBlockStressData { NormalForceResultant = 500000, StressArea = 0.04, SupportingArea = 0.09 };

			var result = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorAISC(result, subcode);
			calculator.Initialize(block.Object, stress, new KeyValuePair<int, string>(1, "LC1"), new Mock<ISteelSetupAISC>().Object);
			calculator.ExecuteChecks();

			Assert.Equal(bearingStress, result.FckFactored, 3);
			Assert.Equal(500000 / 0.04 / bearingStress, result.UnityCheckStress, 9);
			Assert.Equal(result.UnityCheckStress <= 1, result.CheckStatus);
		}
	}
}
