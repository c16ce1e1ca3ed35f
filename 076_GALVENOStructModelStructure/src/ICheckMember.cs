using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A check member: a part of the structure checked as one, carrying its check data as
	/// attributes.
	/// </summary>
	[Guid("2f974176-07f2-4001-be8d-9227f4089e9d")]
	public interface ICheckMember : IModelItem, IMemberAttributes
	{
	}
}
