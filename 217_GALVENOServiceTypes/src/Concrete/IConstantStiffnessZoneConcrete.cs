using System.Collections.Generic;

namespace GALVENO.ServiceTypes.Concrete
{
	/// <summary>
	/// Zone of a concrete member between two positions along it in which the stiffnesses are
	/// constant.
	/// </summary>
	public interface IConstantStiffnessZoneConcrete
	{
		double BeginPosition { get; set; }

		double EndPosition { get; set; }

		IList<IStiffnessCombiResult> StiffnessResults { get; set; }
	}
}
