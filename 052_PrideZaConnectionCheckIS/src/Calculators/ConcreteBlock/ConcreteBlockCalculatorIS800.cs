using PrideZa.ConnectionBasicTypes;
using GALVENO.Services.Setup.Steel.IND;

namespace PrideZa.ConnectionCheckIS.Calculators.ConcreteBlock
{
	/// <summary>
	/// Concrete bearing to IS 800:2007, 7.4.1: the bearing pressure under the base plate is
	/// limited to 0.6 fck.
	/// </summary>
	public class ConcreteBlockCalculatorIS800 : IConcreteBlockCalculatorIS
	{
		public void GetFactors(ConcreteBlockCheckResDataExt ctx, ISteelSetupIND steelSetup)
		{
			ctx.GammaM0_IS = steelSetup.GammaM0;
		}

		public void CalculateConcreteBlockAverageStress(ConcreteBlockCheckResDataExt ctx)
		{
			// Aeff2 is the loaded (stress) area.
			ctx.AverageStress = ctx.Nsd / ctx.Aeff2;
		}

		public void CalculateConcreteBlockCompressiveResistance(ConcreteBlockCheckResDataExt ctx)
		{
			ctx.CrtBearingStrength = 0.6 * ctx.Fck;
		}
	}
}
