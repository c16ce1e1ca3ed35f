using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A check member of the former kind, kept in its own container of older models.
	/// </summary>
	[Guid("bd4e7431-ae57-4756-b492-f085797e46fb")]
	public interface ICheckMemberOld : IModelItem
	{
	}
}
