using System.Collections.Generic;
using GALVENO.Analysis;

namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// The zones of a member along which its section stiffnesses stay constant.
	/// </summary>
	public interface IConstantStiffnessZones : IEnumerable<IConstantStiffnessZone>
	{
	}

	/// <summary>
	/// One zone of constant stiffness, from its begin to its end position along the member
	/// (absolute positions; the last zone ends at the member's length).
	/// </summary>
	public interface IConstantStiffnessZone
	{
		double Begin { get; }

		double End { get; }

		/// <summary>
		/// The section stiffnesses that hold over the zone.
		/// </summary>
		ISectStiffnesses Stiffnesses { get; }
	}
}
