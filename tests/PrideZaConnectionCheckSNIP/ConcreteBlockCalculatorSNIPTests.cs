using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckSNIP;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckSNIP
{
	public class ConcreteBlockCalculatorSNIPTests
	{
		// Local compression: N <= psi * phi_b * (Rb / 1.3) * A_loc, psi = 0.75,
		// phi_b = 0.8 * sqrt(A_max / A_loc) kept within 1 .. 2.5; Rb = 26 MPa gives 20 MPa.
		[Theory]
		[InlineData(0.36, 1.6, 2.16e6)] // sqrt(4) = 2: phi_b = 1.6; 0.75 * 1.6 * 20 MPa * 0.09 m2
		[InlineData(0.09, 1.0, 1.35e6)] // 0.8 * 1 = 0.8 is raised to 1
		[InlineData(9.00, 2.5, 3.375e6)] // 0.8 * 10 = 8 is cut to 2.5
		public void Local_compression_under_the_base_plate(double supportingArea, double phiB, double resistance)
		{
			var ctx = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorSNIP(ctx);
			var stress = new ConcreteBlockStressData { NormalForceResultant = 1.08e6, StressArea = 0.09, SupportingArea = supportingArea };
			calculator.Initialize(new FakeConcreteBlock(7, 26e6), stress, new KeyValuePair<int, string>(1, "LC1"), new FakeSteelSetup());
			calculator.ExecuteChecks();

			Assert.Equal(phiB, ctx.PhiB_SNIP, 9);
			Assert.Equal(resistance, ctx.CrtBearingStrength, 0);
			Assert.Equal(1.08e6 / resistance, ctx.MaxUnityCheck, 9);
			Assert.Equal(resistance >= 1.08e6, ctx.CheckStatus);
		}
	}
}
