using PrideZa.ConnectionBasicTypes.Data;
using PrideZa.ConnectionCheck.CodeSpecificCalculations;
using PrideZa.ConnectionCheck.Detailing;
using SyneLin.WsLibCssService;
using Xunit;

namespace Tests.PrideZaConnectionCheck
{
	public class CodeSpecificFactoryTests
	{
		[Fact]
		public void Each_code_gets_its_own_calculators_and_codes_without_cone_checks_get_none()
		{
			Assert.IsType<ConeBreakoutChecksEN>(CodeSpecificFactory.CreateCodeSpecificObject<IConeBreakoutSpecificCheck>(CodeType.EN));
			Assert.IsType<ConeBreakoutChecksAISC>(CodeSpecificFactory.CreateCodeSpecificObject<IConeBreakoutSpecificCheck>(CodeType.AISC));
			Assert.IsType<BoltBearingCalculatorCISC>(CodeSpecificFactory.CreateCodeSpecificObject<IBoltBearingDistancesCalculator>(CodeType.Canada));
			Assert.IsType<PrideZa.ConnectionCheck.CodeSpecificCalculations.IS.DetailingConstraintsIS>(CodeSpecificFactory.CreateCodeSpecificObject<IDetailingConstraints>(CodeType.India));

			// IS, CHN and HKG override only the detailing limits
			Assert.Null(CodeSpecificFactory.CreateCodeSpecificObject<IConeBreakoutSpecificCheck>(CodeType.India));
			Assert.Null(CodeSpecificFactory.CreateCodeSpecificObject(CodeSpecificCalculation.BoltBearingDistanceCalculator, CodeType.HongKong));
		}
	}
}
