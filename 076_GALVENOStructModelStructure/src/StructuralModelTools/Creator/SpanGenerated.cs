using GALVENO.StructModel.Structure;

namespace StructuralModelTools.Creator
{
	/// <summary>
	/// Span generated while splitting a tapered member into span elements
	/// </summary>
	public class SpanGenerated : Span, ISpanGenerated
	{
	}
}
