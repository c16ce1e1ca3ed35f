using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Operations
{
	/// <summary>
	/// Operations data kept with a design member: a list of untyped items. Stored in the container
	/// storage under the GUID of this interface.
	/// </summary>
	[Guid("6F0C2B8E-4D1A-4E57-9C3B-2A7D5E1F8B64")]
	public interface IDesignMemberOperations : IModelItem
	{
		IList<object> Data { get; set; }
	}
}
