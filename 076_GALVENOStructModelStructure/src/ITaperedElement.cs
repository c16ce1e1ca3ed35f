using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A tapered 1D element (its cross-sections at the two ends differ).
	/// </summary>
	[Guid("f011b9f4-26a2-48ad-858b-6ec8741f09fc")]
	public interface ITaperedElement : IElement1D
	{
	}
}
