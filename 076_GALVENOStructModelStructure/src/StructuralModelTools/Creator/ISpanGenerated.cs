using System.Runtime.InteropServices;
using GALVENO.DataModel;
using GALVENO.StructModel.Structure;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// A span generated from the members of the model (not entered by the user).
	/// </summary>
	[Guid("debb9e71-2431-458d-8f9a-9932e4663de3")]
	public interface ISpanGenerated : ISpan, IModelItem
	{
	}
}
