using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForces that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForces
	{
		bool Use { get; }
		IEnumerable<IUserDefinedInternalForcesData> Data { get; }
		bool AddData(IUserDefinedInternalForcesData dat);
	}
}
