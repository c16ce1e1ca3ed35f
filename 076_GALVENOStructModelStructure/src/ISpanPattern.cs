using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The members of SpanPattern that its callers use through the interface.
	/// </summary>
	public interface ISpanPattern
	{
		IList<IRebarPatternBase> ExistingPartsPattern { get; set; }
	}
}
