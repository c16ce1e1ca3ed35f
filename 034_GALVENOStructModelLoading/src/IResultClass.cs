using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// A result class: the load cases and combinations whose results are evaluated together.
	/// </summary>
	[Guid("1234d1ff-7433-4ec1-8dfb-86032744891c")]
	public interface IResultClass : IModelItem
	{
		IList<ISelectionItemForResults> Items { get; }
		bool EvaluateCriticalEffects { get; }
	}
}
