using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckAUS;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckAUS
{
	public class ConcreteBlockCalculatorAUSTests
	{
		// AS 3600, 12.6: phi * 0.9 f'c * sqrt(A2 / A1), at most phi * 1.8 f'c; A1 the loaded area.
		[Theory]
		[InlineData(0.16, 38.4e6, 0.482253)] // sqrt(0.16 / 0.09) = 4/3: 0.9 * 32 * 4/3 = 38.4 MPa
		[InlineData(1.00, 57.6e6, 0.321502)] // sqrt(11.1) = 3.33 would give 96 MPa: capped at 1.8 * 32
		public void Bearing_under_the_base_plate(double supportingArea, double fckExt, double unityCheck)
		{
			var ctx = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorAUS(ctx);
			var stress = new ConcreteBlockStressData { NormalForceResultant = 1e6, StressArea = 0.09, SupportingArea = supportingArea };
			calculator.Initialize(new FakeConcreteBlock(3, 32e6), stress, new KeyValuePair<int, string>(1, "LC1"), new FakeSteelSetup { CrtBearing = 0.6 });
			calculator.ExecuteChecks();

			Assert.Equal(fckExt, ctx.FckExt, 0);
			Assert.Equal(0.6 * fckExt, ctx.CrtBearingStrength, 0);
			Assert.Equal(1e6 / 0.09, ctx.AverageStress, 0);
			Assert.Equal(unityCheck, ctx.MaxUnityCheck, 5);
			Assert.True(ctx.CheckStatus);
			Assert.Equal(3, ctx.Id);
		}
	}
}
