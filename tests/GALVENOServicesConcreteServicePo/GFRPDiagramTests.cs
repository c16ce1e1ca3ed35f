using GALVENO.Analysis;
using GALVENO.Services.Concrete.IntDiagram;
using GALVENO.Services.Concrete.ServicePoint.Results.GFRP;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete.GFRP;
using Xunit;

namespace Tests.GALVENOServicesConcreteServicePo
{
	public class GFRPDiagramTests
	{
		private class SetupGFRP : IConcSetupGFRP
		{
			public double GammaC { get; set; }
			public double GammaF { get; set; }
			public double Alphacc { get; set; }
			public Setup4Values<bool, double, double, double> MinLongReinfDist { get; set; }
			public Setup3Values<bool, double, double> MinAnchLenShear { get; set; }
			public double? MinDiameterOfMandrel(double stirrupDiameter) { return null; }
			public double? MaxShearReinfDistBeam(double d, double alpha) { return null; }
		}

		[Fact]
		public void Capacity_results_are_built_once_for_the_first_setup()
		{
			var result = new ResULSDiagramCapacityOneCombiGFRP(CombinationType.ULS, IntDiagCheckMethodFlags.Response, null);
			Assert.Null(result.TheResult);

			var first = new SetupGFRP();
			Assert.Same(result, result.UpdateResults(first));
			var built = result.TheResult;
			Assert.NotNull(built);
			Assert.Same(first, result.Setup);

			result.UpdateResults(new SetupGFRP());
			Assert.Same(built, result.TheResult);
			Assert.Same(first, result.Setup);
		}
	}
}
