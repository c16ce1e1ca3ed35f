using System;
using PrideZa.ConnectionBasicTypes;
using GALVENO.Services.Setup.Steel.IND;

namespace PrideZa.ConnectionCheckIS.Calculators.ConcreteBlock
{
	/// <summary>
	/// Concrete bearing to IS 456:2000, 34.4: 0.45 fck on the loaded area A2, raised by
	/// sqrt(A1 / A2) for the wider supporting area A1, but to no more than twice that (0.9 fck).
	/// </summary>
	public class ConcreteBlockCalculatorIS456 : IConcreteBlockCalculatorIS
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
			// Aeff is the supporting area A1, Aeff2 the loaded area A2.
			ctx.FckExt1 = 0.45 * ctx.Fck * Math.Sqrt(ctx.Aeff / ctx.Aeff2);
			ctx.FckExt2 = 0.9 * ctx.Fck;
			ctx.FckExt = Math.Min(ctx.FckExt1, ctx.FckExt2);
			ctx.CrtBearingStrength = ctx.FckExt;
		}
	}
}
