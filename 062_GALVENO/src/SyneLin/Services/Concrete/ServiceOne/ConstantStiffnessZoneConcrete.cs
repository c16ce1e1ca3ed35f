/*
 * A plain data holder that pairs a begin and end position with the stiffness combination results
 * kept for that range.
 */
using GALVENO.ServiceTypes.Concrete;
using System.Collections.Generic;
using System.Diagnostics;

namespace SyneLin.Services.Concrete.ServiceOne
{
	/// <summary>
	/// The debugger shows each instance as its begin and end positions followed by the type name.
	/// </summary>
	[DebuggerDisplay("{BeginPosition} - {EndPosition}: ConstantStiffnessZoneConcrete")]
	public class ConstantStiffnessZoneConcrete : IConstantStiffnessZoneConcrete
	{
		public double BeginPosition { get; set; }

		public double EndPosition { get; set; }

		public IList<IStiffnessCombiResult> StiffnessResults { get; set; }
	}
}
