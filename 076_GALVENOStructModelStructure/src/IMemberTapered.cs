using System.Collections.Generic;
using System.Runtime.InteropServices;
using GALVENO.DataModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Tapered member is a member made of spans along member's length. Tapered member is a member made
	/// of spans along member's length.
	/// </summary>
	[Guid("a8e604e0-d96c-4fb8-9276-6cc470164b9e")]
	public interface IMemberTapered : IModelItem
	{
		IList<ISpan> Spans { get; set; }
		ISpan GetSpanAt(double relativePosition, bool firstSpan);
	}
}
