using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Loading
{
	/// <summary>
	/// Point input as a list of position items, each holding values for several forces.
	/// </summary>
	[Guid("fd340125-8213-45b3-9542-ff7997e35013")]
	public interface IUserDefinedInternalForcesDataPositionItem : IUserDefinedInternalForcesDataItem
	{
		IEnumerable<IUserDefinedInternalForcesDataOnePositionItem> Values { get; }
		bool AddValue(IUserDefinedInternalForcesDataOnePositionItem value);
		void Clear();
		bool RemoveValue(IUserDefinedInternalForcesDataOnePositionItem value);
	}
}
