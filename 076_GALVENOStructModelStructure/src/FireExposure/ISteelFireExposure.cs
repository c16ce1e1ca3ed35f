using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// The members of SteelFireExposure that its callers use through the interface.
	/// </summary>
	[Guid("f73cb997-b667-4a15-b90b-0fe92a95dff4")]
	public interface ISteelFireExposure : IFireExposureInSubStructure
	{
		IList<IFireExposureIdentifier> Identifiers { get; }
		double SteelFireTemperature { get; }
		FireDesignCalculationMode FireDesignCalculationMode { get; }
	}
}
