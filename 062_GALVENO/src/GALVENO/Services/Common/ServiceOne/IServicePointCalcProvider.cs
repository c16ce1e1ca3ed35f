using System.Collections.Generic;
using GALVENO.Services.Setup;

namespace GALVENO.Services.Common.ServiceOne
{
	/// <summary>
	/// A calculation setup with the point calculators that run under it (ServicePointCalcProviderBase).
	/// </summary>
	public interface IServicePointCalcProvider
	{
		ICalculationSetup Setup { get; set; }

		IList<IServicePointCalculator> Calculators { get; set; }
	}

	/// <summary>
	/// A calculator of a service point; no member of it is called.
	/// </summary>
	public interface IServicePointCalculator
	{
	}
}
