using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure.FireExposure
{
	/// <summary>
	/// Fire exposure settings for a concrete member: the members it applies to, moisture, temperature
	/// and which section edges are exposed.
	/// </summary>
	[Guid("0bdc2ba3-a1f7-4253-b247-d1da75081866")]
	public interface IConcreteFireExposure : IFireExposureInSubStructure
	{
		IList<IFireExposureIdentifier> Identifiers { get; }
		double ConcreteMoisture { get; }
		double MemberTemperature { get; }
	}
}
