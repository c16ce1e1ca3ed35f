using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// The members of UserDefinedInternalForcesData that its callers use through the interface.
	/// </summary>
	public interface IUserDefinedInternalForcesData
	{
		UserDefinedInternalForcesDataAction Action { get; set; }
		string Description { get; set; }
		IEnumerable<IModelItem> Members { get; }
		IEnumerable<IUserDefinedInternalForcesDataItem> Items { get; }
		bool AddItem(IUserDefinedInternalForcesDataItem item);
	}
}
