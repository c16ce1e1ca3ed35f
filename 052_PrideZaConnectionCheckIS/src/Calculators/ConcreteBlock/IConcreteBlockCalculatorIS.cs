using PrideZa.ConnectionBasicTypes;
using GALVENO.Services.Setup.Steel.IND;

namespace PrideZa.ConnectionCheckIS.Calculators.ConcreteBlock
{
	/// <summary>
	/// The steps of the concrete bearing check that depend on the clause chosen in the setup
	/// (CrtCompCheckIS); ConcreteBlockCalculatorIS runs them in this order.
	/// </summary>
	public interface IConcreteBlockCalculatorIS
	{
		void GetFactors(ConcreteBlockCheckResDataExt ctx, ISteelSetupIND steelSetup);

		void CalculateConcreteBlockAverageStress(ConcreteBlockCheckResDataExt ctx);

		void CalculateConcreteBlockCompressiveResistance(ConcreteBlockCheckResDataExt ctx);
	}
}
