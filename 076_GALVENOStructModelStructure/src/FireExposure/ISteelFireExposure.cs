using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// The fire exposure of steel members of a substructure.
	/// </summary>
	[Guid("f73cb997-b667-4a15-b90b-0fe92a95dff4")]
	public interface ISteelFireExposure : IFireExposureInSubStructure
	{
		IList<IFireExposureIdentifier> Identifiers { get; }
		double SteelFireTemperature { get; }
		FireDesignCalculationMode FireDesignCalculationMode { get; }
	}
}
