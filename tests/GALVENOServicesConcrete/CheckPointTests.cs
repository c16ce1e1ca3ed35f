using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Results;
using Xunit;

namespace Tests.GALVENOServicesConcrete
{
	public class CheckPointTests
	{
		[Fact]
		public void Tensile_strength_check_rates_the_stress_against_the_coefficient()
		{
			var limits = new LimitatedValues(1, 10, coeffTensileStress: -2.0);

			var tension = new ConcreteResultCheckTensileStrengthIsZero { Stress = 1.0 };
			tension.UpdateResults(limits);
			Assert.Equal(1.5, tension.CheckValue, 9);
			Assert.Equal(CheckResult.Failed, tension.Result);

			var compression = new ConcreteResultCheckTensileStrengthIsZero { Stress = -1.0 };
			compression.UpdateResults(limits);
			Assert.Equal(0.5, compression.CheckValue, 9);
			Assert.Equal(CheckResult.Passed, compression.Result);

			// A ratio above the display maximum is capped for the diagrams.
			var large = new ConcreteResultCheckTensileStrengthIsZero { Stress = 48.0 };
			large.UpdateResults(limits);
			Assert.Equal(10.0, large.CheckValue, 9);

			// Without a coefficient the point is reported at the limit and passes.
			var none = new ConcreteResultCheckTensileStrengthIsZero { Stress = 5.0 };
			none.UpdateResults(new LimitatedValues(1, 10));
			Assert.Equal(1.0, none.CheckValue, 9);
			Assert.Equal(CheckResult.Passed, none.Result);
		}
	}
}
