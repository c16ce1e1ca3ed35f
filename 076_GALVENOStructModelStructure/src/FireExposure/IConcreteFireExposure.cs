using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// The members of ConcreteFireExposure that its callers use through the interface.
	/// </summary>
	[Guid("0bdc2ba3-a1f7-4253-b247-d1da75081866")]
	public interface IConcreteFireExposure : IFireExposureInSubStructure
	{
		IList<IFireExposureIdentifier> Identifiers { get; }
		double ConcreteMoisture { get; }
		double MemberTemperature { get; }
	}
}
