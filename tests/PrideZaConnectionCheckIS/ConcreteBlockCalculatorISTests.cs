using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheckIS.Calculators;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckIS
{
	public class ConcreteBlockCalculatorISTests
	{
		// 600 kN on the loaded area A2 = 0.1 m2 (6 MPa); A1 = 0.225 m2 supports it; fck = 25 MPa.
		[Theory]
		[InlineData(CrtCompCheckIS.IS800_Cl_7_4, 15e6, 0.4)]          // IS 800, 7.4.1: 0.6 fck
		[InlineData(CrtCompCheckIS.IS456_Cl_34_4, 16.875e6, 0.355556)] // IS 456, 34.4: 0.45 fck * sqrt(2.25), under 0.9 fck
		[InlineData(CrtCompCheckIS.ConfinedConcrete, 15e6, 0.4)]      // any other choice: as IS 800
		public void Bearing_by_the_clause_chosen(CrtCompCheckIS clause, double bearingStrength, double unityCheck)
		{
			var ctx = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorIS(ctx);
			var stress = new ConcreteBlockStressData { NormalForceResultant = 600e3, StressArea = 0.1, SupportingArea = 0.225 };
			calculator.Initialize(new FakeConcreteBlock(5, 25e6), stress, new KeyValuePair<int, string>(1, "LC1"), new FakeSteelSetup { GammaM0 = 1.1 }, new FakePlate(0.025, 250e6), clause);
			calculator.ExecuteChecks();

			Assert.Equal(6e6, ctx.AverageStress, 0);
			Assert.Equal(bearingStrength, ctx.CrtBearingStrength, 0);
			Assert.Equal(unityCheck, ctx.MaxUnityCheck, 5);
			Assert.True(ctx.CheckStatus);
			Assert.Equal(1.1, ctx.GammaM0_IS);
		}

		// Without a base plate fy is 0 and the bearing check still runs.
		[Fact]
		public void Bearing_checked_without_a_base_plate()
		{
			var ctx = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorIS(ctx);
			var stress = new ConcreteBlockStressData { NormalForceResultant = 600e3, StressArea = 0.1, SupportingArea = 0.225 };
			calculator.Initialize(new FakeConcreteBlock(5, 25e6), stress, new KeyValuePair<int, string>(1, "LC1"), new FakeSteelSetup { GammaM0 = 1.1 }, null, CrtCompCheckIS.IS800_Cl_7_4);
			calculator.ExecuteChecks();

			Assert.Equal(0, ctx.BasePlateFy);
			Assert.Equal(0.4, ctx.MaxUnityCheck, 5);
		}
	}
}
