using GALVENO.Common;
using GALVENO.Services.Concrete.ServicePoint.Results;
using Xunit;

namespace Tests.GALVENOServicesConcrete
{
	public class ULSResponseResultTests
	{
		[Fact]
		public void Resultant_force_sums_the_concrete_and_rebar_parts_once()
		{
			var response = new ResULSCheckResponseOneCombi
			{
				ConcreteCompressionForce = new InternalForce(-100.0, 10.0, 0.0),
				ConcreteTensionForce = new InternalForce(5.0, 1.0, 0.0),
				RebarCompressionForce = new InternalForce(-20.0, 2.0, 0.0),
				RebarTensionForce = new InternalForce(80.0, 6.0, 0.0),
				// the totals are the sums of the concrete and rebar parts
				TotalCompressionForce = new InternalForce(-120.0, 12.0, 0.0),
				TotalTensionForce = new InternalForce(85.0, 7.0, 0.0),
			};

			InternalForce resultant = response.ResultantForce;
			Assert.Equal(-35.0, resultant.N, 9);
			Assert.Equal(19.0, resultant.My, 9);
		}
	}
}
