using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Holds the patterns of the existing parts of a span; the list may be null.
	/// </summary>
	public interface ISpanPattern
	{
		IList<IRebarPatternBase> ExistingPartsPattern { get; set; }
	}
}
