using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A check position (a section where a member is checked).
	/// </summary>
	[Guid("0e6c3285-b10c-442e-9f40-731135918cec")]
	public interface ICheckPosition : IModelItem
	{
	}
}
