using System.Collections.Generic;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Input of internal forces defined by user attributed LC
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
