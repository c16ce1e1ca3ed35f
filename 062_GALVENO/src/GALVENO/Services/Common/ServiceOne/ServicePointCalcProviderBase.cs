/*
 * Plain property holder for IServicePointCalcProvider: a calculation setup and a settable list of
 * service point calculators, with no logic of its own.
 */
using System.Collections.Generic;
using GALVENO.Services;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Common.ServiceOne
{
	public class ServicePointCalcProviderBase : IServicePointCalcProvider
	{
		#region IServicePointCalcProvider Members

		public ICalculationSetup Setup { get; set; }

		public IList<IServicePointCalculator> Calculators { get; set; }

		#endregion
	}
}
