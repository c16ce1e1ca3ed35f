using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Internal forces input by user. This object is independent of member class IMember1D to provide
	/// easy management of adding an removing it. By adding of one object, you have sometimes whole set
	/// of changed (add load onto whole member).
	/// </summary>
	public interface IUserDefinedInternalForces
	{
		bool Use { get; }
		IEnumerable<IUserDefinedInternalForcesData> Data { get; }
		bool AddData(IUserDefinedInternalForcesData dat);
	}
}
