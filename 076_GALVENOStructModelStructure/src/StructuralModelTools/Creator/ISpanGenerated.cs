using System.Runtime.InteropServices;
using GALVENO.StructModel.Structure;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// The members of SpanGenerated that its callers use through the interface.
	/// </summary>
	[Guid("debb9e71-2431-458d-8f9a-9932e4663de3")]
	public interface ISpanGenerated : ISpan, IModelItem
	{
	}
}
