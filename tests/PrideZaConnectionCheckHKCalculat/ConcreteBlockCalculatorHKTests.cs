using System;
using System.Collections.Generic;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionCheckHK.Calculators;
using Tests.ConnectionCheckCodePacks;
using Xunit;

namespace Tests.PrideZaConnectionCheckHKCalculat
{
	public class ConcreteBlockCalculatorHKTests
	{
		[Fact]
		public void Bearing_of_0_6_fcu_and_the_effective_area_offset()
		{
			var ctx = new ConcreteBlockCheckResDataExt();
			var calculator = new ConcreteBlockCalculatorHK(ctx);
			var stress = new ConcreteBlockStressData { NormalForceResultant = 900e3, StressArea = 0.05, SupportingArea = 0.1 };
			calculator.Initialize(new FakeConcreteBlock(1, 30e6), stress, new KeyValuePair<int, string>(2, "LC2"), new FakePlate(0.020, 275e6));
			calculator.ExecuteChecks();

			// 900 kN on 0.1 m2 = 9 MPa against 0.6 * 30 = 18 MPa
			Assert.Equal(9e6, ctx.AverageStress, 0);
			Assert.Equal(18e6, ctx.CrtBearingStrength, 0);
			Assert.Equal(0.5, ctx.MaxUnityCheck, 6);
			Assert.True(ctx.CheckStatus);
			// c = tp * sqrt(pyp / (3 * 0.6 fcu)) = 0.020 * sqrt(275 / 54) = 45.13 mm
			Assert.Equal(0.020 * Math.Sqrt(275.0 / 54.0), ctx.EffAreaOffset, 9);
			Assert.Equal(0.04513, ctx.EffAreaOffset, 5);
			Assert.Equal("C30", ctx.ConcreteGrade);
		}
	}
}
